/*
 * Drives the main menu from the splash screen onward. Tests wait out the two second splash, turn
 * the level list's pages, tap level buttons and use the hint shop and its dialogs. They check
 * which named objects are active, the saved PlayerPrefs values and the scene loaded. OpenShop
 * seeds the points and two hints before the shop opens, so each purchase is measured against those
 * numbers.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void SplashGivesWayToTheMenuAfterTwoSeconds()
    {
        Player.Start();
        // The menu must not show at 1.9 seconds of game time, and it must show by 2.0.
        Player.Wait(1.9f);
        Assert.False(Active("Play"));
        Player.Wait(0.1f);
        Assert.True(Active("Play"));
        Assert.False(Active("SplashScreen"));
    }

    [Fact]
    public void PlayOpensTheLevelList()
    {
        StartToMenu();
        Player.Tap("Play");
        Assert.True(Active("Levels"));
        Assert.False(Active("MainMenu"));
    }

    [Fact]
    public void GetHintsOpensTheShopAndItsBackKeyGivesTheMenuItsTaps()
    {
        StartToMenu();
        Player.Tap("GetHints");
        Assert.True(Active("GetMoreHints"));
        // While the shop is open, sequence reads 0 and Play taps do nothing. Escape closes the
        // shop and sequence becomes 1, after which Play opens the level list again.
        Assert.Equal(0, MainMenu.Instance.sequence);
        Player.Tap("Play");
        Assert.False(Active("Levels"));
        Player.Key(KeyCode.Escape);
        Assert.False(Active("GetMoreHints"));
        Assert.Equal(1, MainMenu.Instance.sequence);
        Player.Tap("Play");
        Assert.True(Active("Levels"));
    }

    [Fact]
    public void ShowLevelsOpensTheLevelListByItself()
    {
        PlayerPrefs.SetString("showLevels", "true");
        StartToMenu();
        // With showLevels set to true, the list opens by itself shortly after the menu appears.
        Player.Wait(0.1f);
        Assert.True(Active("Levels"));
        Assert.False(Active("MainMenu"));
    }

    [Fact]
    public void NextAndPrevTurnThePages()
    {
        StartToMenu();
        Player.Tap("Play");
        Player.Tap("next-levels");
        Assert.True(Active("SixTen"));
        Assert.False(Active("OneFive"));
        Player.Tap("prev-levels");
        // Two prev taps from the second page leave the first page showing.
        Player.Tap("prev-levels");
        Assert.True(Active("OneFive"));
        // Five next taps from the first page end on the fifth and last page, levels 21 to 25.
        for (int i = 0; i < 5; i++) Player.Tap("next-levels");
        Assert.True(Active("TwentyOneTwentyFive"));
    }

    [Fact]
    public void LevelAboveTheHighestStaysShut()
    {
        StartToMenu();
        Player.Tap("Play");
        // With empty PlayerPrefs, level 2 shows the lock texture, and tapping it loads no scene.
        Assert.Equal("lock", GameObject.Find("2").GetComponent<Renderer>().material.mainTexture.name);
        Player.Tap("2");
        Player.Wait(0.1f);
        Assert.Equal("MainMenu", Engine.sceneName);
        Assert.True(Active("Levels"));
    }

    [Fact]
    public void OpenLevelIsSavedAndLoadsTheGame()
    {
        PlayerPrefs.SetInt("highestLevel", 3);
        PlayLevel(3);
        Assert.Equal("GameScene", Engine.sceneName);
        Assert.Equal(3, PlayerPrefs.GetInt("currentLevel"));
        Assert.Equal("LEVEL 3", Text("LevelNumber"));
    }

    [Fact]
    public void BackReturnsToTheMenuAndComingSoonOpensAndCloses()
    {
        // Back must leave the saved currentLevel untouched.
        PlayerPrefs.SetInt("currentLevel", 3);
        StartToMenu();
        Player.Tap("Play");
        Player.Tap("MyCollection");
        Assert.True(Active("ComingSoon"));
        Player.Tap("cs-yes");
        Assert.False(Active("ComingSoon"));
        Player.Tap("Back");
        Assert.True(Active("Play"));
        Assert.False(Active("Levels"));
        Assert.Equal(3, PlayerPrefs.GetInt("currentLevel"));
    }

    void OpenShop(int points)
    {
        PlayerPrefs.SetInt("points", points);
        PlayerPrefs.SetInt("HintsLeft", 2);
        StartToMenu();
        Player.Tap("GetHints");
    }

    [Fact]
    public void APackTradesPointsForHints()
    {
        // GetHint2 trades 50 points for 3 hints here: 60 - 50 = 10 points and 2 + 3 = 5 hints.
        OpenShop(60);
        Player.Tap("GetHint2");
        Assert.True(Active("ConfirmPurchase"));
        Player.Tap("confirm-yes");
        Assert.False(Active("ConfirmPurchase"));
        Assert.Equal(10, PlayerPrefs.GetInt("points"));
        Assert.Equal(5, PlayerPrefs.GetInt("HintsLeft"));
        Assert.Equal("Current Hints: 5", Text("CurrentHints"));
    }

    [Fact]
    public void TooFewPointsOpensInsufficientBalanceAndConfirmNoClosesIt()
    {
        OpenShop(10);
        Player.Tap("GetHint1");
        Assert.True(Active("InsufficientBalance"));
        Assert.False(Active("ConfirmPurchase"));
        Player.Tap("confirm-no");
        Assert.False(Active("InsufficientBalance"));
        Assert.Equal(10, PlayerPrefs.GetInt("points"));
        // A press that starts on SocialMedia and ends over GetHint1 must not count as a tap on
        // GetHint1.
        Slide("SocialMedia", "GetHint1");
        Assert.False(Active("InsufficientBalance"));
    }

    [Fact]
    public void ConfirmYesChecksTheBalanceAgain()
    {
        OpenShop(100);
        Player.Tap("GetHint3");
        // Dropping to 60 points after the dialog opened makes confirm-yes buy nothing, because
        // GetHint3 costs more than that.
        PlayerPrefs.SetInt("points", 60);
        Player.Tap("confirm-yes");
        Assert.False(Active("ConfirmPurchase"));
        Assert.Equal(60, PlayerPrefs.GetInt("points"));
        Assert.Equal(2, PlayerPrefs.GetInt("HintsLeft"));
    }

    [Fact]
    public void SharingGivesOneHint()
    {
        // Sharing adds one hint even with 0 points, taking HintsLeft from 2 to 3.
        OpenShop(0);
        Player.Tap("SocialMedia");
        Assert.Equal(3, PlayerPrefs.GetInt("HintsLeft"));
        Assert.Contains("share: ", output.ToString());
    }
}
