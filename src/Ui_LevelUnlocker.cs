/*
 * Shows which level buttons are unlocked for the classic or new level set, as ClassicLevels
 * selects. It sells the next level at a price that grows with the number of levels already
 * unlocked.
 */
using UnityEngine;
using UnityEngine.UI;

public class Ui_LevelUnlocker : MonoBehaviour
{
    public bool ClassicLevels;
    public Button UnlockNextLevel;
    public Text UnlockNextLevelText;
    public Text CoinsText;
    public Button[] Levels;
    int UnlockerLevels;
    int Unlocker;

    void CheckLevels()
    {
        if (ClassicLevels) UnlockerLevels = PlayerPrefs.GetInt("ClassicLevels");
        else UnlockerLevels = PlayerPrefs.GetInt("NewLevels");

        for (int i=0; i<Levels.Length; i++)
        {
            Levels [i].interactable = false;
        }

        // The stored count unlocks the first buttons in order, capped by the size of the button
        // array. A count of 3 enables buttons 0 to 2, and a count of 0 leaves all of them off.
        for (int i=0; i<UnlockerLevels && i<Levels.Length; i++)
        {
            Levels [i].interactable = true;
        }
    }

    // Use this for initialization
    void Start()
    {
        CheckLevels();
    }

    // Update is called once per frame
    void Update()
    {
        if (ClassicLevels)
        {
            // CheckLevels runs again only when the stored count differs from the cached one, such
            // as after UnlockLevel.
            if (PlayerPrefs.GetInt("ClassicLevels")!=UnlockerLevels) CheckLevels();
        }
        else
        {
            if (PlayerPrefs.GetInt("NewLevels")!=UnlockerLevels) CheckLevels();
        }

        Unlocker = UnlockerLevels;

        UnlockNextLevelText.text = TextLibrary.load[36] + "\n" + GameManager.UnlockLevelPrice * Unlocker + " " + TextLibrary.load[34];
        CoinsText.text = TextLibrary.load[12] + ": " + GameManager.Coins.ToString();
        // Off when the price is above the coins, or when every level button is already unlocked.
        if (GameManager.UnlockLevelPrice * Unlocker > GameManager.Coins || Unlocker >= Levels.Length) UnlockNextLevel.interactable = false;
        else UnlockNextLevel.interactable = true;
    }

    public void UnlockLevel()
    {
        if (ClassicLevels) PlayerPrefs.SetInt("ClassicLevels", PlayerPrefs.GetInt("ClassicLevels") + 1);
        else PlayerPrefs.SetInt("NewLevels", PlayerPrefs.GetInt("NewLevels") + 1);

        // Unlocker still holds the count from before the increment, so the charge matches the
        // price shown. With 3 levels unlocked and a price of 100, the next level costs 300.
        PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - GameManager.UnlockLevelPrice * Unlocker);
    }
}
