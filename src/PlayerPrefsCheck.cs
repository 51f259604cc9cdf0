/*
 * Seeds PlayerPrefs with starting values on Awake: each upgrade, coin, powerup stock, level, audio
 * and per-level kill key is written only when it is absent, so existing saved progress is never
 * overwritten and later reads find these defaults instead of the library's zero.
 */
using UnityEngine;

public class PlayerPrefsCheck : MonoBehaviour {

    // Use this for initialization
	void Awake ()
    {
        if(!PlayerPrefs.HasKey("PowerupChance"))
        {
            PlayerPrefs.SetInt("PowerupChance", 1);
        }
        // Tank LifePoints  ---------------------------------------------------

        if (!PlayerPrefs.HasKey("Lifes"))
        {
            PlayerPrefs.SetInt("Lifes", 1);
        }

        // Move Speed  ---------------------------------------------------
        if (!PlayerPrefs.HasKey("MoveSpeed"))
        {
            PlayerPrefs.SetInt("MoveSpeed", 1);
        }

        // Tank Shot Power  ---------------------------------------------------
        if (!PlayerPrefs.HasKey("Stars"))
        {
            // Stars defaults to 1, which PlayerController turns into 0 stars in play.
            PlayerPrefs.SetInt("Stars", 1);

        }
        // Player Money  ---------------------------------------------------
        if (!PlayerPrefs.HasKey("Coins"))
        {
            // A new player starts with 50 coins and a stock of 5 for each of the five powerup keys
            // below.
            PlayerPrefs.SetInt("Coins", 50);
        }

        // Powerup:Lopata  ---------------------------------------------------
        if (!PlayerPrefs.HasKey("Lopata"))
        {
            PlayerPrefs.SetInt("Lopata", 5);
        }
        // Powerup: Kaska  ---------------------------------------------------
        if (!PlayerPrefs.HasKey("Kaska"))
        {
            PlayerPrefs.SetInt("Kaska", 5);
        }
        // Powerup: Bomba  ---------------------------------------------------
        if (!PlayerPrefs.HasKey("Bomba"))
        {
            PlayerPrefs.SetInt("Bomba", 5);
        }
        // Powerup: Timer  ---------------------------------------------------
        if (!PlayerPrefs.HasKey("Timer"))
        {
            PlayerPrefs.SetInt("Timer", 5);
        }
        // Powerup: LifePowerUp  ---------------------------------------------------
        if (!PlayerPrefs.HasKey("LifePowerUp"))
        {
            PlayerPrefs.SetInt("LifePowerUp", 5);
        }
        // Level: ClassicLevels  -----------------------------
        if (!PlayerPrefs.HasKey("ClassicLevels"))
        {
            PlayerPrefs.SetInt("ClassicLevels", 1);
        }
        // Level: NewLevels  -----------------------------
        if (!PlayerPrefs.HasKey("NewLevels"))
        {
            PlayerPrefs.SetInt("NewLevels", 1);
        }
        if (!PlayerPrefs.HasKey("SoundEffects"))
        {
            // The two audio settings are stored as floats, not ints, both starting at 1, so they
            // must be read with GetFloat.
            PlayerPrefs.SetFloat("SoundEffects", 1f);
        }

        if (!PlayerPrefs.HasKey("Music"))
        {
            PlayerPrefs.SetFloat("Music", 1f);
        }
        // Creates TankKillLevel1 through TankKillLevel15, as i runs from 1 to 15, each a float
        // starting at 0.
        for (int i = 1; i < 16; i++)
        {
            if (!PlayerPrefs.HasKey("TankKillLevel" + i.ToString()))
            {
                PlayerPrefs.SetFloat("TankKillLevel" + i.ToString(), 0f);
            }
            
        }
    }
}
