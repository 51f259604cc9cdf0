/*
 * Runs one battle round. It respawns the player while lives remain, feeds enemies in through spawn
 * points until LvlCompilt tanks have come, and ends the round through GameOver. EnemyController
 * reads enemy tuning through the Get methods, and score and kill counts are static so enemies
 * change them directly. Defence swaps the brick walls for metal for a while, and a finished
 * rewarded ad revives the round through addLife.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class LevelManager : MonoBehaviour {

    public Transform[] wallPosition;
    public Transform playerResp;
    public Transform[] enemyResps;
    private GameObject[] walls;
    public GameObject brick;
    public GameObject metal;
    public GameObject player;
    public GameObject enemy;
    public GameObject eagle;
    public GameObject deadEagle;
    public GameObject splash;
    public GameObject gameoverScreen;
    public GameObject gameoverButonAds;
    /// <summary>
    /// Number of enemy tanks spawned per round; Awake resets it to 5.
    /// </summary>
    public static int LvlCompilt = 5;
    public static int TanksKillsOnWave;
    public static int TanksLeft;
    public static int TanksKills;
    public static int TanksSpawned;
    public int TanksLeft1;
    public int TanksKills1;
    public float enemyShotChance;
    public float enemyMoveSpeed;
    public float step;
    /// <summary>
    /// Limit on live enemies plus pending spawners; 2.5 allows at most 3, since counts 0, 1 and 2
    /// are below it.
    /// </summary>
    public static float spawnsCount;    
    private float timePassed;
    public float diffCoeff;
    public bool gameOver;
    public static bool gameOverPub;
    public float gameoverTime;
    private float gameoverCounter;
    public GameObject[] powerups;
    public float spawnDelay;
    private float spawnDelayCounter;
    public static int lifes;
    public float defTime;
    private float defCounter;
    private bool defence;
    public static float score;
    private GameObject Board;

    /// <summary>
    /// Statics keep their values across scene loads, so the counters are reset here for each round.
    /// </summary>
    void Awake()
    {
        TanksKills = 0;
        TanksKillsOnWave = 0;
        TanksLeft = LvlCompilt = 5;
        spawnsCount = 2.5f;
        TanksSpawned = 0;
    }

    void Start ()
    {
        Board = GameObject.Find("Board");
        // walls has 8 slots, so wallPosition may hold at most 8 points.
        walls = new GameObject[8];
        for (int i=0;i<wallPosition.Length; i++)
        {
            walls[i] = Instantiate(brick, wallPosition[i].position, wallPosition[i].rotation) as GameObject;
            walls[i].transform.parent = transform;
        }
        gameoverCounter = gameoverTime;
        score = PlayerPrefs.GetFloat("Score");
    }
	
	void Update ()
    {
        gameOverPub = gameOver;
        TanksLeft1 = TanksLeft;
        TanksKills1 = TanksKillsOnWave;
        if (lifes < 0 && gameOver == false) { GameOver();FindObjectOfType<PlayerController>().gameObject.SetActive(false); }
        // While the round runs, a missing player costs one life and a new one spawns at
        // playerResp; once gameOver is set, this stops.
        if (FindObjectOfType<PlayerController>()== null && gameOver == false) { lifes--; Instantiate(player, playerResp.position, playerResp.rotation); }
        if (gameOver) { gameoverCounter = gameoverCounter - Time.deltaTime; };
        // Once the countdown passes zero this runs every frame, showing the screen and saving the
        // score again.
        if (gameoverCounter < 0){gameoverScreen.SetActive(true);Prefs();}
        spawnDelayCounter = spawnDelayCounter - Time.deltaTime;
        if (spawnDelayCounter < 0 && FindObjectsOfType<EnemyController>().Length + FindObjectsOfType<EnemySpawner>().Length < spawnsCount && TanksSpawned != LvlCompilt && gameOver == false)
            {
            // Integer Random.Range excludes 3, so only the first three enemyResps are used;
            // spawning stops when TanksSpawned reaches LvlCompilt.
            Instantiate(enemy, enemyResps[UnityEngine.Random.Range(0,3)].position, playerResp.rotation);
            spawnDelayCounter = spawnDelay;
            TanksSpawned++;
            TanksLeft--;
        }
        if (defence) { defCounter = defCounter - Time.deltaTime; }
        // When defTime runs out, the metal walls are replaced by new bricks.
        if (defence && defCounter <= 0)
        {
            defence = false;
            for (int i = 0; i < walls.Length; i++)
            {
                Destroy(walls[i].gameObject);
            }
            for (int i = 0; i < wallPosition.Length; i++)
            {
                walls[i] = Instantiate(brick, wallPosition[i].position, wallPosition[i].rotation) as GameObject;
                walls[i].transform.parent = transform;
            }
        }
    }

    public void Prefs()
    {
        PlayerPrefs.SetFloat("Score", score);
    }

    public void RestartLevel()
    {
        Application.LoadLevel(Application.loadedLevel);
    }
    
    private void AdjustDifficulty()
    {
        enemyMoveSpeed = enemyMoveSpeed + Time.deltaTime/300;
        enemyShotChance = enemyShotChance + Time.deltaTime/60;
        spawnsCount = spawnsCount + Time.deltaTime / 60;
        timePassed = timePassed + Time.deltaTime;
        Debug.Log(" ms - " + enemyMoveSpeed + " sc - " + enemyShotChance + " sp - " + spawnsCount);
    }

    public void Defence()
    {
        defence = true;
        defCounter = defTime;
        for (int i=0; i<walls.Length; i++)
        {
            Destroy(walls[i].gameObject);
        }
        for (int i = 0; i < wallPosition.Length; i++)
        {
            walls[i] = Instantiate(metal, wallPosition[i].position, wallPosition[i].rotation) as GameObject;
            walls[i].transform.parent = transform;
        }
    }

    public void SpawnPowerup()
    {
        // The integer range gives a whole-unit position from -12 to 12 on each axis.
        Vector3 position = new Vector3(UnityEngine.Random.Range(-12,13), UnityEngine.Random.Range(-12, 13), 0);
        Instantiate(powerups[UnityEngine.Random.Range(0, powerups.Length)], position,transform.rotation);
        SoundHandler.PlaySound(SoundHandler.powerup);

    }

    public void GameOver()
    {
        SoundHandler.Music.Pause();
        SoundHandler.stop.Pause();
        SoundHandler.move.Pause();
        eagle.GetComponent<SpriteRenderer>().enabled = false;
        deadEagle.GetComponent<SpriteRenderer>().enabled = true;
        Instantiate(splash, eagle.transform.position, eagle.transform.rotation);
        SoundHandler.PlaySound(SoundHandler.playerBang);
        gameOver = true;
        if (lifes < 0)
        {
            // The ad button that can buy a revive is offered only when the player is out of lives.
            gameoverButonAds.SetActive(true);
        }else gameoverButonAds.SetActive(false);
    }

    public void adsShow()
    {
        ShowOptions options = new ShowOptions();
        // HandleShowResult receives the outcome, and only a finished video revives.
        options.resultCallback = HandleShowResult;
        Advertisement.Show(null, options);
    }

    public void addLife()
    {
            gameoverCounter = gameoverTime;
            // A revive grants exactly one life and restarts the game-over countdown.
            lifes = 1;
            gameoverScreen.SetActive(false);
            for (int i = 0; i < GameOverScreen.enem.Length; i++)
            {
                GameOverScreen.enem[i].SetActive(true);
            }
        Board.SetActive(true);
            SoundHandler.Music.Play();
            // GameOverScreen froze time and muted audio; the revived round runs and sounds again.
            Time.timeScale = 1;
            AudioListener.volume = 1;
            eagle.GetComponent<SpriteRenderer>().enabled = true;
            deadEagle.GetComponent<SpriteRenderer>().enabled = false;
            gameOver = false;
        }

void HandleShowResult(ShowResult result)
{
    switch (result)
    {
        case ShowResult.Finished:
            Debug.Log("Video completed. User rewarded " + lifes + " credits.");
            addLife();
            break;
        case ShowResult.Skipped:
            Debug.LogWarning("Video was skipped.");
            break;
        case ShowResult.Failed:
            Debug.LogError("Video failed to show.");
                break;
        }
    }

    public static void addScore(float amount)
    {
        score += amount;
    }

    public int GetMoveSpeed()
    {
        // Truncates toward zero, e.g. 2.9 becomes 2, so enemies see the speed in whole steps.
        return (int)enemyMoveSpeed;
    }

    public int GetShotChance()
    {
        return (int)enemyShotChance;
    }

    public float GetStep()
    {
        return step;
    }
}
