/*
 * Holds static shop prices plus the player's item counts and settings read from PlayerPrefs, so
 * other scripts can read them directly. Awake loads the settings once, while Update re-reads the
 * item counts every frame, so changes written to PlayerPrefs appear here on the next frame.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {

    public static int[] Price = { 5, 10, 25, 50, 75, 100, 200, 500, 1000, 2000, 0 };
    public static int[] StarPrice = { 100, 200, 500, 1000, 100, 250, 500 };
    public static int UnlockLevelPrice = 20;
    public static int KaskaPrice = 25;
    public static int TimerPrice = 25;
    public static int LopataPrice = 50;
    public static int BombaPrice = 100;
    public static int LifePrice = 250;
    public static int AdsShowPrice = 25;

    public static int Coins;
    public static int Kaska;
    public static int Timer;
    public static int Lopata;
    public static int Bomba;
    public static int LifePowerUp;
    public static float SoundEffects;
    public static float Music;
    public static float PowerupChance;



    private void Awake()
    {
        // Each stored level adds 3 to a base of 10, e.g. level 5 gives 25.
        PowerupChance = (PlayerPrefs.GetInt("PowerupChance")*3)+10;
        LevelManager.lifes = PlayerPrefs.GetInt("Lifes");
        SoundEffects = PlayerPrefs.GetFloat("SoundEffects");
        Music = PlayerPrefs.GetFloat("Music");
        }

    // Update is called once per frame
    void Update () {
        Coins = PlayerPrefs.GetInt("Coins");
        Kaska = PlayerPrefs.GetInt("Kaska");
        Timer = PlayerPrefs.GetInt("Timer");
        Lopata = PlayerPrefs.GetInt("Lopata");
        Bomba = PlayerPrefs.GetInt("Bomba");
        LifePowerUp = PlayerPrefs.GetInt("LifePowerUp");
    }
}
