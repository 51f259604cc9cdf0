/*
 * Tests of the main menu and the options screen: defaults written on a first start, the language
 * taken from the system culture or chosen by buttons, coins paid for ads, and how the sound
 * sliders reach music and effects in the menu and in a round.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void FirstStartWritesDefaultsAndShowsTheMenuInTheSystemLanguage()
    {
        // The UI culture is swapped only around the start and put back in finally, so later tests
        // keep the machine's culture even if the start throws.
        CultureInfo culture = CultureInfo.CurrentUICulture;
        CultureInfo.CurrentUICulture = new CultureInfo("uk-UA");
        try { Game.Start(null); Host.Frame(); }
        finally { CultureInfo.CurrentUICulture = culture; }

        Assert.Equal(50, PlayerPrefs.GetInt("Coins"));
        Assert.Equal(5, PlayerPrefs.GetInt("Bomba"));
        Assert.Equal(1f, PlayerPrefs.GetFloat("Music"));
        Assert.Equal("UA", PlayerPrefs.GetString("LoadLanguage"));
        Assert.Equal("У ВАС Є МОНЕТИ: 50", Text("Coins"));
        Assert.True(UI_MusicPlay.Misic.isPlaying);
        // The saved music setting is 1 yet the volume is 0.6; with the slider at 0.5 the test
        // below expects 0.3, so the volume follows 0.6 times the setting.
        Assert.Equal(0.6f, UI_MusicPlay.Misic.volume);
        Assert.Equal(195, GameObject.Find("Board").transform.childCount);
        Assert.Equal(12.94f, Find<Camera>().orthographicSize, 2);
    }

    [Fact]
    public void ALaterStartKeepsTheSavedValuesAndLanguage()
    {
        PlayerPrefs.SetInt("Coins", 7);
        PlayerPrefs.SetString("LoadLanguage", "RU");
        Restart();

        Assert.Equal(7, PlayerPrefs.GetInt("Coins"));
        Assert.Equal("У ВАС ЕСТЬ МОНЕТЫ: 7", Text("Coins"));
    }

    [Fact]
    public void AButtonMovesToItsScreenWithTheClickSound()
    {
        Host.Frame();
        Click("UpgradeTank");
        Assert.Equal(1, Application.loadedLevel);
        Assert.NotNull(Find<PlayOnDestroy>());

        Host.Frame();
        // The click-sound object outlives the scene change by one frame and is gone after the
        // next.
        Assert.Null(Find<PlayOnDestroy>());
        Click("Back");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void AWatchedAdPaysFreeCoins()
    {
        Host.Frame();
        Click("FreeCoins");
        // The 50 coins of a first start plus 25 for the ad give 75.
        Assert.Equal(75, PlayerPrefs.GetInt("Coins"));
    }

    [Fact]
    public void ASkippedOrFailedAdPaysNothing()
    {
        Host.Frame();
        var ads = Find<AdsCoins>();
        foreach (var result in new[] { UnityEngine.Advertisements.ShowResult.Skipped, UnityEngine.Advertisements.ShowResult.Failed })
            typeof(AdsCoins).GetMethod("HandleShowResult", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(ads, new object[] { result });
        Assert.Equal(50, PlayerPrefs.GetInt("Coins"));
    }

    [Fact]
    public void TheFirstStartOffersTheLanguagePickerAndTheChoiceShowsInTheMenu()
    {
        Open(3);
        Assert.Null(GameObject.Find("OptionsMenu"));
        Click("PickerNext");
        Click("PickerNext");
        Assert.Equal("UA", PlayerPrefs.GetString("LoadLanguage"));

        Click("FirstLoad");
        Host.Frames(2);
        Assert.Equal(0, TextLibrary.option);
        Assert.Equal("У ВАС Є МОНЕТИ: 50", Text("Coins"));

        Open(3);
        Assert.NotNull(GameObject.Find("OptionsMenu"));
        Assert.Null(GameObject.Find("LanguagePicker"));
    }

    [Fact]
    public void TheLanguageSwitchWrapsAroundBothWays()
    {
        Restart();
        Open(3);
        // lang is set directly to 3, so the next button must wrap round to EN, and the previous
        // button from there must wrap back to RU.
        TextLibrary.lang = 3;
        Click("LanguageNext");
        Assert.Equal("EN", PlayerPrefs.GetString("LoadLanguage"));
        Click("LanguagePrev");
        Assert.Equal("RU", PlayerPrefs.GetString("LoadLanguage"));
        Assert.Equal("ЯЗЫК", TextLibrary.load[52]);
    }

    [Fact]
    public void SoundOptionsApplyToMusicAndEffects()
    {
        Restart();
        Open(3);
        Assert.Equal("", Game.Do("slide Music 0.5"));
        var options = Find<UI_AudioOptions>();
        Assert.True(options.musicSource.isPlaying);
        Assert.Equal(0.3f, options.musicSource.volume);
        Assert.Equal("", Game.Do("slide SoundEffects 0.2"));
        Assert.True(options.EffectsSource.isPlaying);
        Assert.Equal(0.2f, PlayerPrefs.GetFloat("SoundEffects"));

        Open(0);
        Assert.Equal(0.3f, UI_MusicPlay.Misic.volume);
        Round(4);
        Assert.Equal(0.3f, SoundHandler.Music.volume);
        // With effects at 0.2, the round's move sound is expected at 0.18, compared to three
        // digits.
        Assert.Equal(0.18f, SoundHandler.move.volume, 3);
    }
}
