/*
 * Checks the shop and level-select screens: upgrade and powerup prices, which buttons are
 * interactable for a given coin balance, level unlocking and choice, and that bought upgrades show
 * in a later round. State is set in PlayerPrefs before a screen opens. Some tests change
 * PlayerPrefs while the screen is open to check that buttons follow within a frame or two.
 */
using UnityEngine;
using Xunit;

public class ShopTests : GameTest
{
    [Fact]
    public void UpgradesCostCoinsAndShowInPlay()
    {
        PlayerPrefs.SetInt("Coins", 1000);
        Open(1);
        Click("BuyMoveSpeed");
        Click("BuyLifes");
        Click("BuyPowerupChance");
        Click("BuyStars");
        // Move speed, lifes and powerup chance cost 10 each and stars 200, so 1000 coins leave
        // 770.
        Assert.Equal(1000 - 10 - 10 - 10 - 200, PlayerPrefs.GetInt("Coins"));

        Round(4);
        // In the next round the upgrades read as move speed 1.4, one star, one life and a spawner
        // powerup value of 16.
        Assert.Equal(1.4f, Find<PlayerController>().moveSpeed);
        Assert.Equal(1, Find<PlayerController>().stars);
        Assert.Equal(1, LevelManager.lifes);
        Assert.Equal(16f, Find<EnemySpawner>().powerup);
    }

    [Fact]
    public void APowerupCanBeBoughtWithExactlyItsPriceAndNotWithLess()
    {
        // 25 coins meet the Kaska price exactly but not Lopata's. Buying raises Kaska stock from 5
        // to 6 and spends all 25, which turns the button off.
        PlayerPrefs.SetInt("Coins", 25);
        Open(2, 2);
        Assert.True(Button("BuyKaska").interactable);
        Assert.False(Button("BuyLopata").interactable);

        Click("BuyKaska");
        Host.Frame();
        Assert.Equal(6, PlayerPrefs.GetInt("Kaska"));
        Assert.Equal("6", Text("KaskaOnStock"));
        Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
        Assert.False(Button("BuyKaska").interactable);

        PlayerPrefs.SetInt("Coins", 24);
        Host.Frames(2);
        Assert.False(Button("BuyTimer").interactable);
    }

    [Fact]
    public void TheNextLevelIsUnlockedForCoinsAndAnUnlockedLevelIsPicked()
    {
        PlayerPrefs.SetInt("Coins", 100);
        Open(5, 2);
        Assert.False(Button("Level2").interactable);
        // Unlocking costs 20, so 100 coins drop to 80. Picking Level2 then loads scene 8 with
        // LevelToLoad 2.
        Assert.Equal("Unlock\nNext Level:\n20 COIN", Text("UnlockNextLevelText"));

        Click("UnlockNextLevel");
        Host.Frame();
        Assert.Equal(80, PlayerPrefs.GetInt("Coins"));
        Assert.True(Button("Level2").interactable);
        Click("Level2");
        Host.Frame();
        Assert.Equal(8, Application.loadedLevel);
        Assert.Equal(2, PlayerPrefs.GetInt("LevelToLoad"));
    }

    [Fact]
    public void TheUnlockIsOffWhenItsPriceIsAboveTheCoinsOrNoLevelIsLeftAndEachListCountsItsOwnLevels()
    {
        PlayerPrefs.SetInt("Coins", 39);
        PlayerPrefs.SetInt("NewLevels", 2);
        Open(6, 2);
        // With NewLevels at 2, 39 coins are below the unlock price. Each list keeps its own
        // counter: newlevelload is 1 while classiclevelload stays 0. At NewLevels 15 the unlock
        // stays off even with 1000 coins.
        Assert.False(Button("UnlockNextLevel").interactable);
        Assert.True(Button("Level2").interactable);
        Assert.Equal(1, Levels.newlevelload);
        Assert.Equal(0, ClassicLevels.classiclevelload);

        PlayerPrefs.SetInt("Coins", 1000);
        PlayerPrefs.SetInt("NewLevels", 15);
        Host.Frames(2);
        Assert.False(Button("UnlockNextLevel").interactable);
    }
}
