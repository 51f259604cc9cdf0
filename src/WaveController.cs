using UnityEngine;

/// <summary>
/// Counts the waves of a round. A wave is the LvlCompilt tanks that LevelManager spawns; once all of
/// them are destroyed, timer counts physics steps for UiController's banners, pays the wave's coins
/// and starts the next wave at step 300.
/// </summary>
public class WaveController : MonoBehaviour {

    public static int wavenum;
    public static int timer;
    public static int coinsearn;

    void Awake()
    {
        wavenum = 1;
        timer = 0;
        coinsearn = 0;
    }

    void FixedUpdate()
    {
        // The timer rests at 0, and at 400 once a wave's banners are over, until the next wave is
        // complete.
        if (timer == 0 || timer == 400)
        {
            if (LevelManager.TanksKillsOnWave < LevelManager.LvlCompilt) return;
            timer = 0;
            // Wave n earns n coins; scene 10 pays none.
            if (Application.loadedLevel != 10)
            {
                coinsearn += wavenum;
                PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + wavenum);
            }
        }

        timer++;

        if (timer == 300)
        {
            wavenum++;
            LevelManager.TanksKillsOnWave = 0;
            LevelManager.TanksSpawned = 0;
            LevelManager.TanksLeft = LevelManager.LvlCompilt;
        }
    }
}
