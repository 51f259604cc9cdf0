/*
 * Plays single rounds and checks driving, shooting, shell damage to tiles and tanks, pick-ups,
 * stock powerups, pause and random level generation. Most tests start with Round(8), put objects
 * in place with Place and step frames so Update and physics have run before they assert.
 * NoMoreEnemies keeps new tanks from disturbing placed shells and tiles. Fire presses the fire key
 * once and waits for the shell to land.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class RoundTests : GameTest
{
    static void NoMoreEnemies()
    {
        // Sets the spawn counter to its limit and removes every spawner, so no tank appears during
        // the test.
        LevelManager.TanksSpawned = LevelManager.LvlCompilt;
        foreach (EnemySpawner spawner in Object.FindObjectsOfType<EnemySpawner>()) Object.Destroy(spawner.gameObject);
    }

    static void Fire()
    {
        // Releasing first makes every call a fresh press even if space is still held from the last
        // Fire. The 40 frames give the shell time to travel and hit.
        Game.Do("let space");
        Game.Do("hold space");
        Host.Frames(40);
    }

    static GameObject Place(GameObject prefab, float x, float y, float turn = 0)
    {
        // turn is in degrees about z, as Quaternion.Euler takes it, and everything lies on the z =
        // 0 plane.
        return Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.Euler(0, 0, turn));
    }

    [Fact]
    public void ThePlayerDrivesByKeysAndTouchAndShootsAnEnemyDown()
    {
        Round(8);
        PlayerController player = Find<PlayerController>();
        Game.Do("hold up");
        Host.Frames(80);
        Game.Do("let up");
        // Eighty frames of holding up must carry the player above y = -9.
        Assert.True(player.transform.position.y > -9);
        Assert.Equal("", Game.Do("press TouchRight"));
        Host.Frames(10);
        Game.Do("release TouchRight");
        // After a ten-frame touch on the right control, direction must read 6 and the player must
        // have moved right past x = -4.
        Assert.Equal(6, player.direction);
        Assert.True(player.transform.position.x > -4);

        EnemyController enemy = Enemy();
        // After the right turn the player faces +x, so an enemy five units that way is in the
        // shell's path. Killing this type 1 tank must count one kill and 100 points.
        enemy.type = 1;
        enemy.Paralyse();
        enemy.Stop();
        enemy.transform.position = player.transform.position + new Vector3(5, 0, 0);
        Fire();
        // A destroyed Unity object compares equal to null through Unity's overloaded operator, so
        // == null is used here rather than Assert.Null.
        Assert.True(enemy == null);
        Assert.Equal(1, LevelManager.TanksKills);
        Assert.Equal(100f, LevelManager.score);
    }

    [Fact]
    public void EnemiesDriveTurnAndShootAtOnceWhenThePlayerIsAhead()
    {
        Round(8);
        EnemyController enemy = Enemy();
        Vector3 start = enemy.transform.position;
        Host.Frames(50);
        // The cast to Vector2 compares only x and y.
        Assert.True((Vector2)start != enemy.transform.position);
        // A w different from identity's w shows the tank has rotated within the 50 frames.
        Assert.NotEqual(Quaternion.identity.w, enemy.transform.rotation.w);

        enemy.Paralyse();
        enemy.transform.position = Find<PlayerController>().transform.position + new Vector3(0, 5, 0);
        // Five units above the player and turned 180 degrees, the paralysed enemy faces him, and
        // one frame must be enough to set maxShooting.
        enemy.transform.rotation = Quaternion.Euler(0, 0, 180);
        Host.Frame();
        Assert.True(enemy.maxShooting);
    }

    [Fact]
    public void ALightShellBreaksTheBricksItMeetsAndStopsOnMetalWhileAHeavyOneBreaksBoth()
    {
        LevelManager lm = Round(8);
        NoMoreEnemies();
        PlayerController player = Find<PlayerController>();
        var tiles = GameObject.Find("BoardManager").GetComponent<Completed.BoardManager>().floorTiles;
        // Both tiles come from the board's floorTiles and sit in the player's column, bricks at y
        // = -8 and metal beyond at y = -4, so shells meet the bricks first.
        GameObject bricks = Place(tiles[7], -4, -8), metal = Place(tiles[10], -4, -4);

        Fire();
        // The first light shell takes two pieces off the bricks and the second clears them. The
        // third reaches metal, which still has four pieces.
        Assert.Equal(2, bricks.transform.childCount);
        Fire();
        Assert.Equal(0, bricks.transform.childCount);
        Fire();
        Assert.Equal(4, metal.transform.childCount);

        // With three stars, one shot takes two pieces off the metal and the next clears it. A
        // brick tile placed beyond at y = 0 is then destroyed whole by the third shot.
        player.stars = 3;
        Fire();
        Assert.Equal(2, metal.transform.childCount);
        Fire();
        bricks = Place(tiles[7], -4, 0);
        Fire();
        Assert.Equal(0, metal.transform.childCount);
        Assert.True(bricks == null);
    }

    [Fact]
    public void AnEnemyShellDestroysThePlayerUnlessHeHasThreeStarsOrIsInvincible()
    {
        LevelManager lm = Round(8);
        NoMoreEnemies();
        GameObject shell = lm.enemy.GetComponent<EnemySpawner>().enemy.GetComponent<EnemyController>().bulletSlow;
        PlayerController player = Find<PlayerController>();
        // The slow shell comes from the spawner's enemy prefab and is turned to point at the
        // player. The first one, right after the round starts, must not destroy him.
        Place(shell, -4, -9, 180);
        Host.Frames(30);
        Assert.True(player != null);

        // After 150 more frames only the three stars save him, and the hit sets stars to 0.
        Host.Frames(150);
        player.stars = 3;
        Place(shell, -4, -9, 180);
        Host.Frames(30);
        Assert.True(player != null);
        Assert.Equal(0, player.stars);

        // The third shell destroys him: lifes ends at -1, the round is over and the ads button for
        // game over is shown.
        Place(shell, -4, -9, 180);
        Host.Frames(30);
        Assert.True(player == null);
        Assert.Equal(-1, LevelManager.lifes);
        Assert.True(lm.gameOver);
        Assert.True(lm.gameoverButonAds.activeSelf);
    }

    [Fact]
    public void AShellThatReachesTheBaseEndsTheRound()
    {
        LevelManager lm = Round(8);
        // A fast shell at (0, -11.5) reaches the base in one frame. This game over leaves the ads
        // button hidden.
        Place(lm.enemy.GetComponent<EnemySpawner>().enemy.GetComponent<EnemyController>().bulletFast, 0, -11.5f, 180);
        Host.Frame();
        Assert.True(lm.gameOver);
        Assert.True(lm.deadEagle.GetComponent<SpriteRenderer>().enabled);
        Assert.False(lm.gameoverButonAds.activeSelf);
    }

    [Fact]
    public void APickUpAppliesWhenThePlayerDrivesOverIt()
    {
        LevelManager lm = Round(8);
        PlayerController player = Find<PlayerController>();
        // Both pick-ups are placed where the player stands, so two frames of contact apply them:
        // one life, three stars and a score of 1000. Neither is left afterwards.
        Place(lm.powerups[5], -4, -12);
        Place(lm.powerups[6], -4, -12);
        Host.Frames(2);
        Assert.Equal(1, LevelManager.lifes);
        Assert.Equal(3, player.stars);
        Assert.Equal(1000f, LevelManager.score);
        Assert.Null(Find<Powerup>());
    }

    [Fact]
    public void ATypeFourTankTakesThreeHitsAndTheFourthDestroysIt()
    {
        Round(8);
        EnemyController enemy = Enemy();
        enemy.type = 4;
        // With hits at 3, the first three Hit calls only count it down to 0. The fourth destroys
        // the type 4 tank and scores 400.
        enemy.hits = 3;
        for (int i = 0; i < 3; i++) enemy.Hit();
        Host.Frame();
        Assert.True(enemy != null);
        Assert.Equal(0, enemy.hits);
        enemy.Hit();
        Host.Frame();
        Assert.True(enemy == null);
        Assert.Equal(400f, LevelManager.score);
    }

    [Fact]
    public void ARandomLevelKeepsTheBaseAndSpawnPointsClear()
    {
        Open(4);
        Transform board = GameObject.Find("Board").transform;
        Assert.Equal(195, board.childCount);
        var cells = Enumerable.Range(0, board.childCount).Select(board.GetChild).ToList();
        // && binds before ||, so this picks the base area, y ≤ -10 with x from -4 to 6, and
        // top-row cells at y = 12 where x % 14 == 2. In C# a negative x gives a negative
        // remainder, so only x such as 2 and 16 match. All of these must be Clear.
        Assert.All(cells.Where(c => c.position.y <= -10 && c.position.x >= -4 && c.position.x <= 6 || c.position.y == 12 && c.position.x % 14 == 2),
            c => Assert.Equal("Clear(Clone)", c.name));
        // More than five distinct tile names shows the rest of the board varies.
        Assert.True(cells.Select(c => c.name).Distinct().Count() > 5);
    }

    [Fact]
    public void APowerupFromStockSpendsOneAndGivesItsPickUpsEffect()
    {
        LevelManager lm = Round(8);
        Enemy();
        // Using Bomba lowers the stock from 5 to 4, removes the spawned enemy and sets the counter
        // text to X4.
        Click("Bomba");
        Host.Frames(2);
        Assert.Equal(4, PlayerPrefs.GetInt("Bomba"));
        Assert.Null(Find<EnemyController>());
        Assert.Equal("X4", Text("BombaText"));

        Click("Lopata");
        Click("LifePowerUp");
        Host.Frames(2);
        // Lopata must leave eight objects tagged metal, and LifePowerUp raises lifes to 1.
        Assert.Equal(8, GameObject.FindGameObjectsWithTag("metal").Length);
        Assert.Equal(1, LevelManager.lifes);

        // With the Timer stock at 0, one frame later its button is off.
        PlayerPrefs.SetInt("Timer", 0);
        Host.Frame();
        Assert.False(Button("Timer").interactable);
    }

    [Fact]
    public void PauseStopsTimeAndSoundAndHidesTheControls()
    {
        Round(8);
        EnemyController enemy = Enemy();
        // GameObject.Find returns only active objects, so the two null results show both UI roots
        // were deactivated by the pause.
        Assert.Equal("", Game.Do("toggle Pause"));
        Vector3 at = enemy.transform.position;
        Host.Frames(20);
        Assert.Equal(at.y, enemy.transform.position.y);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
        Assert.Null(GameObject.Find("UI_Game"));
        Assert.Null(GameObject.Find("UI_Control"));

        // A second toggle restores timeScale 1 and the control UI.
        Game.Do("toggle Pause");
        Assert.Equal(1, Time.timeScale);
        Assert.NotNull(GameObject.Find("UI_Control"));
    }
}
