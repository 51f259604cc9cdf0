/*
 * Plays through whole waves and game overs. DestroyTheWave kills every tank each frame until the
 * wave's kills reach LvlCompilt. The tests then step fixed numbers of frames to follow the banner,
 * coin reward, next-wave countdown, game over panel, bonus life and restart, so these counts move
 * with the game's delays. Kill records are read back from per-level PlayerPrefs keys.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class WaveTests : GameTest
{
    static void DestroyTheWave()
    {
        // The 2000-frame cap ends the loop even if the target is never reached, so the test cannot
        // hang.
        for (int i = 0; i < 2000 && LevelManager.TanksKillsOnWave < LevelManager.LvlCompilt; i++)
        {
            Host.Frame();
            foreach (EnemyController enemy in Object.FindObjectsOfType<EnemyController>()) enemy.Kill();
        }
    }

    [Fact]
    public void AWaveEndsWhenItsTanksAreDestroyedPaysItsNumberInCoinsAndTheNextOneSpawns()
    {
        Round(8);
        DestroyTheWave();
        Host.Frames(5);
        Assert.Equal("WAVE 1 COPLETE\nYOU EARN 1 COIN", Text("WaveText"));
        Assert.NotNull(GameObject.Find("WaveBanner"));
        // Coins go from 50 to 51, because wave 1 pays one coin.
        Assert.Equal(51, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(1, WaveController.coinsearn);

        // The banner is gone after 100 frames. After 195 more, wave 2 is announced, and the text
        // clears 100 frames later. Ten frames on, timer is back at 400 and TanksLeft has dropped
        // below LvlCompilt.
        Host.Frames(100);
        Assert.Null(GameObject.Find("WaveBanner"));
        Host.Frames(195);
        Assert.Equal("NEW WAVE", Text("WaveText"));
        Assert.Equal("2", Text("Wave"));
        Host.Frames(100);
        Assert.Equal("", Text("WaveText"));
        Host.Frames(10);
        Assert.Equal(400, WaveController.timer);
        Assert.True(LevelManager.TanksLeft < LevelManager.LvlCompilt);
    }

    [Fact]
    public void TheCustomLevelPaysNoCoinsForAWave()
    {
        // In round 10 the wave text has no reward line and coins stay at 50.
        Round(10);
        DestroyTheWave();
        Host.Frames(5);
        Assert.Equal("WAVE 1 COPLETE", Text("WaveText"));
        Assert.Equal(50, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(0, WaveController.coinsearn);
    }

    [Fact]
    public void GameOverShowsTheResultKeepsTheRecordGivesABonusLifeForAnAdAndRestarts()
    {
        PlayerPrefs.SetInt("ClassicLevels", 3);
        Open(5, 2);
        // Level3 is picked from the list in scene 5, so its record goes to TankKillLevel3. Two
        // kills and then removing the player end the round, and 51 frames later the panel shows
        // the result.
        Click("Level3");
        Host.Frames(2);
        LevelManager lm = ClearBoard();
        Enemy().Kill();
        Host.Frame();
        Enemy().Kill();
        Object.Destroy(Find<PlayerController>().gameObject);
        Host.Frames(3);
        Assert.True(lm.gameOver);
        Host.Frames(51);
        Assert.Equal("Wave STAY: 0\nTANKS Kills: 2\nCOINS EARN: 0", Text("Score"));
        Assert.Equal(2, PlayerPrefs.GetInt("TankKillLevel3"));
        Assert.Null(GameObject.Find("Board"));

        // The bonus life clears gameOver, removes the panel and rebuilds the board and player.
        // Kills carry on, so one more kill gives 3 at the next game over.
        Click("BonusLife");
        Host.Frames(2);
        Assert.False(lm.gameOver);
        Assert.Null(GameObject.Find("GameOver"));
        Assert.NotNull(GameObject.Find("Board"));
        Assert.NotNull(Find<PlayerController>());

        Enemy().Kill();
        lm.GameOver();
        Host.Frames(51);
        Assert.Equal("Wave STAY: 0\nTANKS Kills: 3\nCOINS EARN: 0", Text("Score"));
        Assert.Equal(3, PlayerPrefs.GetInt("TotaltankKill"));
        Assert.Empty(GameObject.FindGameObjectsWithTag("Enemy"));
        // Restart loads scene 8 again with kills reset to 0.
        Click("Restart");
        Host.Frames(2);
        Assert.Equal(8, Application.loadedLevel);
        Assert.Equal(0, LevelManager.TanksKills);
        Assert.False(Find<LevelManager>().gameOver);
    }

    [Fact]
    public void ABonusLifeInACustomLevelBringsBackTheLevelDrawnInTheEditor()
    {
        // The saved level holds 195 slash-separated cells: fifteen 0s, one 9, then 179 0s.
        PlayerPrefs.SetString("Levels1", string.Concat(Enumerable.Repeat("0/", 15)) + "9/" + string.Concat(Enumerable.Repeat("0/", 179)));
        Open(7);
        Click("Play1");
        Host.Frames(3);
        Object.Destroy(Find<PlayerController>().gameObject);
        Host.Frames(54);
        // Game over removes BigMetal, and the bonus life must rebuild it from the saved level.
        Assert.Null(GameObject.Find("BigMetal(Clone)"));

        Click("BonusLife");
        Host.Frames(2);
        Assert.NotNull(GameObject.Find("BigMetal(Clone)"));
    }

    [Fact]
    public void GameOverRaisesAClassicOrNewLevelsKillRecordOnlyWhenBeaten()
    {
        PlayerPrefs.SetInt("TankKillLevel4", 3);
        PlayerPrefs.SetInt("TankKillNewLevel4", 1);
        // Scene 5 is the classic list and scene 6 the new-levels list. Each pass ends a level 4
        // round with 2 kills, which beats the new-level record of 1 but not the classic record of
        // 3.
        foreach (int list in new[] { 5, 6 })
        {
            Open(list);
            PlayerPrefs.SetInt("LevelToLoad", 4);
            LevelManager lm = Round(8);
            LevelManager.TanksKills = 2;
            lm.GameOver();
            Host.Frames(52);
        }
        Assert.Equal(3, PlayerPrefs.GetInt("TankKillLevel4"));
        Assert.Equal(2, PlayerPrefs.GetInt("TankKillNewLevel4"));
    }
}
