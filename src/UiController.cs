/*
 * Refreshes the in-game HUD on every physics step from static game state. It also shows timed wave
 * messages over a background panel, driven by WaveController.timer.
 */
using UnityEngine;
using UnityEngine.UI;

public class UiController : MonoBehaviour {
    public Text Wave;
    public Text TanksKills;
    public Text TanksLeft;
    public Text Lifes;
	public Text WaveText;
    public Text CoinsText;
    public GameObject Background;
    bool BackgroundEnable;

    // Use this for initialization
    void Start () {

	
	}
	
	void FixedUpdate () {

        TanksKills.text = LevelManager.TanksKills.ToString();
        TanksLeft.text = LevelManager.TanksLeft.ToString();
        Wave.text = WaveController.wavenum.ToString();
        CoinsText.text = GameManager.Coins.ToString();

        // A negative life count is not displayed, and the label keeps its last value.
        if (LevelManager.lifes >= 0)
        { 
            Lifes.text = LevelManager.lifes.ToString();
        }

        // Messages change only when the timer equals these exact values. At 5 the wave intro
        // appears until 105 clears it, and at 300 a second message appears until 400 clears it. In
        // between, BackgroundEnable keeps its last setting.
        if (WaveController.timer == 5)
        {
			WaveText.text = TextLibrary.load[28] + " " + WaveController.wavenum.ToString() + " " + TextLibrary.load[30] + "\n" + TextLibrary.load [31] + WaveController.wavenum.ToString () + " " + TextLibrary.load [34];
            BackgroundEnable = true;

            // Scene 10 replaces the intro with only its first part, leaving out the second line.
            if (Application.loadedLevel == 10)
            {
                WaveText.text = TextLibrary.load [28] + " " + WaveController.wavenum.ToString () + " " + TextLibrary.load [30];
            }
        }
        else if (WaveController.timer == 105)
        {
            WaveText.text = string.Empty;
            BackgroundEnable = false;
        }

        else if (WaveController.timer == 300)
        {
            BackgroundEnable = true;
			WaveText.text = TextLibrary.load[29];
        }
        else if (WaveController.timer == 400)
        {
            WaveText.text = string.Empty;
            BackgroundEnable = false;
        }

        if (BackgroundEnable)
        {
            Background.SetActive(true);
        }
        else
        {
            Background.SetActive(false);
        }
    }
}
