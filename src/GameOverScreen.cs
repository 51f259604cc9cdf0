/*
 * Runs when the game-over screen is enabled. It fills in the score summary, adds this run's kills
 * to a lifetime total and updates the best kill count for the level. Then it freezes and mutes the
 * game, deactivates enemies and destroys their shells.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOverScreen : MonoBehaviour {

    public Text ScoreText;
    public static GameObject[] enem;
    private GameObject[] enemBullets;
    private int killsRecorded;

    // Runs each time the screen is shown, so a game over after a revive shows and records again.
    void OnEnable()
    {
        if (Application.loadedLevel == 10)
        {
            // Scene 10 shows only waves and kills, while other scenes also show the coins earned.
            // The wave counter is shown minus one, so wavenum 5 reads as 4.
            ScoreText.text = TextLibrary.load[59] + (WaveController.wavenum - 1) + "\n" + TextLibrary.load[60] + LevelManager.TanksKills;

        }
        else
        {
            ScoreText.text = TextLibrary.load[59] + (WaveController.wavenum - 1) + "\n" + TextLibrary.load[60] + LevelManager.TanksKills + "\n" + TextLibrary.load[61] + WaveController.coinsearn;

        }

        // Only the kills since the last showing are added, so a revive does not count them twice.
        PlayerPrefs.SetInt("TotaltankKill", PlayerPrefs.GetInt("TotaltankKill") + LevelManager.TanksKills - killsRecorded);
        killsRecorded = LevelManager.TanksKills;


        // The best-kill key depends on which level mode is loaded: TankKillNewLevel or
        // TankKillLevel, plus the level number. A new value is stored only when it beats the old
        // one, so with 12 stored, 15 kills saves 15 and 10 kills changes nothing.
        if (Levels.newlevelload == 1 && ClassicLevels.classiclevelload == 0)
        {
            if (PlayerPrefs.GetInt("TankKillNewLevel" + PlayerPrefs.GetInt("LevelToLoad")) < LevelManager.TanksKills)
            {
                PlayerPrefs.SetInt("TankKillNewLevel" + PlayerPrefs.GetInt("LevelToLoad"), LevelManager.TanksKills);
            }
        }

        else if (Levels.newlevelload == 0 && ClassicLevels.classiclevelload == 1)
        {
            if (PlayerPrefs.GetInt("TankKillLevel" + PlayerPrefs.GetInt("LevelToLoad")) < LevelManager.TanksKills)
            {
                PlayerPrefs.SetInt("TankKillLevel" + PlayerPrefs.GetInt("LevelToLoad"), LevelManager.TanksKills);
            }
        }

        Time.timeScale = 0;
        AudioListener.volume = 0;

        GameObject.Find("Board").SetActive(false);

        // Enemies are deactivated and kept in the public static array, while enemy shells are
        // destroyed outright.
        enem = GameObject.FindGameObjectsWithTag("Enemy");
        enemBullets = GameObject.FindGameObjectsWithTag("EnemyBullet");
        
        for (int i = 0; i < enem.Length; i++)
        {
            enem[i].SetActive(false);
        }

        for (int i = 0; i < enemBullets.Length; i++)
        {
            Destroy(enemBullets[i]);
        }
    }
}
