/*
 * Steps through the available languages with wraparound and saves the chosen language code in
 * PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class Ui_LanguageSwitch : MonoBehaviour
{

    public Button Next;
    public Button Prev;

    void Avake()
    {
        if (PlayerPrefs.HasKey("LoadLanguage"))
        {
            PlayerPrefs.SetString("LoadLanguage", "EN");
            TextLibrary.lang = 1;
        }
    }

    public void NextLevelPage()
    {
        TextLibrary.lang++;
        CheckLanguage();
    }

    public void PrevLevelPage()
    {
        TextLibrary.lang--;
        CheckLanguage();
    }

    /// <summary>
    /// Values past either end wrap around: with MaxLanguages 3, next from 3 gives 1 and previous
    /// from 1 gives 3. Only indexes 1, 2 and 3 map to a saved code, and any other index leaves
    /// LoadLanguage unchanged.
    /// </summary>
    private void CheckLanguage()
    {
        if (TextLibrary.lang > TextLibrary.MaxLanguages)
        {
            TextLibrary.lang = 1;
        }

        if (TextLibrary.lang < 1)
        {
            TextLibrary.lang = TextLibrary.MaxLanguages;
        }

        if (TextLibrary.lang == 1)
        {
            PlayerPrefs.SetString("LoadLanguage", "EN");
        }

        if (TextLibrary.lang == 2)
        {
            PlayerPrefs.SetString("LoadLanguage", "UA");
        }

        if (TextLibrary.lang == 3)
        {
            PlayerPrefs.SetString("LoadLanguage", "RU");
        }

    }
}
