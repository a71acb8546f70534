using System.IO;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine stand-in's state is static: one test at a time, each on an empty save and an unpaid store.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// DeleteAll empties only the values held in memory, so PlayerPrefs.txt from an earlier test
    /// may still be on disk; pays is static and would otherwise carry a paying store into the next
    /// test.
    /// </summary>
    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        StandInStore.pays = false;
    }

    static void StartGame()
    {
        new GameObject("First_Log_Game").AddComponent<First_Log_Game>();
    }

    /// <summary>
    /// Differently named sprites let the asserts tell which one LevelController put on the Image.
    /// </summary>
    static LevelController MakeLevelButton(int level, GameObject levelLoadScene)
    {
        return Program.MakeLevelButton(level, new Sprite { name = "unLockSprite" }, new Sprite { name = "lockSprite" }, levelLoadScene);
    }

    /// <summary>
    /// The game starts first so that the shop's purchases add to the default totals the asserts
    /// count from.
    /// </summary>
    static In_App_Pun OpenShop()
    {
        StartGame();
        return Program.MakeShop();
    }

    [Fact]
    public void FirstStartWritesTheDefaultsAndSavesThem()
    {
        // Deleting the file checks that the first start saves it again; the last assert reads the
        // file, not memory.
        File.Delete("PlayerPrefs.txt");
        StartGame();

        Assert.Equal(1, PlayerPrefs.GetInt("LEVELS"));
        Assert.Equal(999999999, PlayerPrefs.GetInt("TOTAL_BALL"));
        Assert.Equal(999999999, PlayerPrefs.GetInt("TOTAL_DP"));
        Assert.Equal(5, PlayerPrefs.GetInt("TOTAL_POINT"));
        Assert.Equal(1, PlayerPrefs.GetInt("GOHA_UNLOCK"));
        Assert.Equal(0, PlayerPrefs.GetInt("BRO_REN_UNLOCK"));
        Assert.Equal(1600, PlayerPrefs.GetInt("BRO_REN_DAME"));
        Assert.Equal(1, PlayerPrefs.GetInt("BOSS_CHANLLENGER_4"));
        Assert.Contains("FIRST_LOG_GAME=1", File.ReadAllLines("PlayerPrefs.txt"));
    }

    [Fact]
    public void SecondStartKeepsTheProgress()
    {
        // The first start writes the defaults; each value set here differs from its default, so
        // the asserts show that the second start left them as they were.
        StartGame();
        PlayerPrefs.SetInt("LEVELS", 7);
        PlayerPrefs.SetInt("TOTAL_BALL", 12);
        PlayerPrefs.SetInt("BRO_REN_UNLOCK", 1);
        StartGame();

        Assert.Equal(7, PlayerPrefs.GetInt("LEVELS"));
        Assert.Equal(12, PlayerPrefs.GetInt("TOTAL_BALL"));
        Assert.Equal(1, PlayerPrefs.GetInt("BRO_REN_UNLOCK"));
    }

    [Fact]
    public void VetoSaiyaLevelAboveSixIsBroughtDownOnce()
    {
        // The bring-down is expected only once: SET_NEW_VETO ends at 1, and with it kept, the
        // second start leaves 9 alone.
        PlayerPrefs.SetInt("VETO_JJREN_BLACKGO_SET_ABLITY", 1);
        PlayerPrefs.SetInt("VETO_SAIYA_LEVEL", 9);
        StartGame();
        Assert.Equal(6, PlayerPrefs.GetInt("VETO_SAIYA_LEVEL"));
        Assert.Equal(1, PlayerPrefs.GetInt("SET_NEW_VETO"));

        PlayerPrefs.SetInt("VETO_SAIYA_LEVEL", 9);
        StartGame();
        Assert.Equal(9, PlayerPrefs.GetInt("VETO_SAIYA_LEVEL"));
    }

    [Fact]
    public void LevelSelectUnlocksUpToTheSavedLevelAndLocksAbove()
    {
        // LEVELS is 1 after this start, so level 1 is at or below it and level 2 above it.
        StartGame();
        GameObject levelLoadScene = new GameObject("levelLoadScene");
        levelLoadScene.SetActive(false);
        LevelController unlocked = MakeLevelButton(1, levelLoadScene);
        LevelController locked = MakeLevelButton(2, levelLoadScene);

        Assert.Equal("unLockSprite", unlocked.GetComponent<Image>().sprite.name);
        Assert.True(unlocked.GetComponent<Button>().enabled);
        Assert.True(unlocked.GetComponent<Text>().enabled);
        Assert.Equal("lockSprite", locked.GetComponent<Image>().sprite.name);
        Assert.False(locked.GetComponent<Button>().enabled);
        Assert.False(locked.GetComponent<Text>().enabled);
    }

    [Fact]
    public void PressingAnUnlockedLevelLoadsPlay()
    {
        StartGame();
        GameObject levelLoadScene = new GameObject("levelLoadScene");
        levelLoadScene.SetActive(false);
        // this_Level is static, so it holds the last pressed level whatever button object set it.
        MakeLevelButton(1, levelLoadScene).OnClickButton();

        Assert.Equal(1, LevelController.this_Level);
        Assert.True(levelLoadScene.activeSelf);
        Assert.Equal("Play", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void UnpaidPurchaseCreditsNothing()
    {
        OpenShop().Buy_85000_Ball();

        Assert.Equal(999999999, PlayerPrefs.GetInt("TOTAL_BALL"));
        Assert.Equal(0, PlayerPrefs.GetInt("TOTAL_DOLLA"));
    }

    [Theory]
    [InlineData("Buy_3000_Ball", 12000, 3)]
    [InlineData("Buy_5500_Ball", 22000, 5)]
    [InlineData("Buy_13000_Ball", 48000, 10)]
    [InlineData("Buy_30000_Ball", 102400, 20)]
    [InlineData("Buy_85000_Ball", 300000, 50)]
    public void PaidPackAddsItsBallsAndDollars(string button, int balls, int dollars)
    {
        In_App_Pun shop = OpenShop();
        // For Buy_85000_Ball the expected total is 999999999 + 300000 = 1000299999, still below
        // int's maximum of 2147483647.
        StandInStore.pays = true;
        typeof(In_App_Pun).GetMethod(button).Invoke(shop, null);

        Assert.Equal(999999999 + balls, PlayerPrefs.GetInt("TOTAL_BALL"));
        Assert.Equal(dollars, PlayerPrefs.GetInt("TOTAL_DOLLA"));
    }

    [Fact]
    public void PaidNoAdsRemovesTheAds()
    {
        In_App_Pun shop = OpenShop();
        StandInStore.pays = true;
        shop.Buy_No_Ads();

        Assert.Equal(1, PlayerPrefs.GetInt("REMOVE_ADS"));
    }

    [Fact]
    public void LeavingTheShopLoadsMenu()
    {
        // Leaving the shop takes no payment, so the store's pays flag plays no part here.
        OpenShop().Shop_Game();

        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
    }
}
