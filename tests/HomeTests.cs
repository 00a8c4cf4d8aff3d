/*
 * Drives the home scene through the Game harness and checks what is shown and what is saved. Each
 * test starts a fresh install seeded with the given values. It then clicks named objects, holds
 * keys and waits game seconds before reading prefs, texts and which objects are shown. Each using
 * declaration makes Game.Dispose assert at the test's end that no script threw. Where a click is
 * meant to be refused, the test calls Engine.Click itself, because Game.Click asserts that the
 * click got through.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class HomeTests
{
    [Fact]
    public void FirstStartSeedsProgressAndPromptsTheTutorial()
    {
        using var game = new Game();
        Assert.Equal((5, 1500, 1, 100, 1, 1), (Pref("LifeforPower"), Pref("CoinPrefs"), Pref("Levelno"), Pref("CardPoint"), Pref("sound"), Pref("music")));
        Assert.Equal("USER777", PlayerPrefs.GetString("UserName"));
        // Profile5 owned and Profile6 not marks where the free avatars end, the same edge the
        // profile tests check through the lock icons.
        Assert.Equal((1, 1, 0), (Pref("Profile0"), Pref("Profile5"), Pref("Profile6")));
        Assert.Equal(("1500", "100", "5", "LE. \n1"), (Text("TopCoinTxt"), Text("TopCardText"), Text("ButtomPowerText"), Text("TopLevelTxt")));
        Assert.Equal("USER777", Text("UserNameTxt"));
        // The tutorial prompt shows because no Tutorial value was saved.
        Assert.True(Shown("tutorialcan"));
        for (int i = 1; i <= 5; i++) Assert.True(Get("Category" + i).transform.Find("LockImg").gameObject.activeSelf);
    }

    [Fact]
    public void SavedProgressIsKeptAndDrivesTheLevelBarAndCategoryLocks()
    {
        using var game = new Game(("Levelno", 8), ("XpPrefs", 15), ("Tutorial", 1), ("CoinPrefs", 40));
        // Showing 15 XP as 50% fits a bar of 30 XP per level. The profile test (6 XP as 20%) and
        // the level-up in the round tests give the same size.
        Assert.Equal(("40", "50%"), (Text("TopCoinTxt"), Text("TopLevelPercentegText")));
        Assert.Equal(0.5f, Get("TopLevelFillImage").GetComponent<Image>().fillAmount, 3);
        // A saved Tutorial of 1 hides the prompt.
        Assert.False(Shown("tutorialcan"));
        // Level 8 is expected to open only the first two categories.
        bool[] locked = { false, false, true, true, true };
        for (int i = 0; i < 5; i++) Assert.Equal(locked[i], Get("Category" + (i + 1)).transform.Find("LockImg").gameObject.activeSelf);
    }

    [Fact]
    public void FirstPlayRunsTheTutorialThenCardSelectOpens()
    {
        using var game = new Game();
        // The first Play on a fresh install loads the tutorial scene, index 5, instead of card
        // selection, and marks the tutorial as seen at once. The 0.7 s wait lets the load happen.
        game.Click("PlayButton");
        game.Wait(0.7f);
        Assert.Equal((5, 1), (Application.loadedLevel, Pref("Tutorial")));
        Assert.False(Shown("TutorialCard1"));
        // The first tutorial card starts hidden, and after a second the second card is the one to
        // click.
        game.Wait(1);
        game.Click("TutorialCard2");
        // Each step must hide within a second of its click before the next is clicked.
        foreach (var step in new[] { "TutorialNumber1", "TutorialNumber2", "TutorialNumber3", "TutorialCoin", "TutorialNumber4" })
        {
            game.Click(step);
            game.Wait(1);
            Assert.False(Shown(step));
        }
        game.Click("TutorialBingo");
        game.Wait(0.7f);
        Assert.True(Shown("TutorialStep7"));
        game.Wait(2);
        game.Click("TutorialPlayAgain");
        game.Wait(0.7f);
        Assert.Equal(0, Application.loadedLevel);
        Assert.False(Shown("tutorialcan"));
        // With Tutorial now 1, Play opens card selection inside the home scene instead of loading
        // a scene.
        game.Click("PlayButton");
        game.Wait(0.7f);
        Assert.Equal(0, Application.loadedLevel);
        Assert.True(Shown("CardSelectionCan"));
    }

    [Fact]
    public void CardsCostTenPointsEachAndLoadTheRoundOfThatMany()
    {
        using var game = new Game(("Tutorial", 1), ("Levelno", 4));
        game.Click("PlayButton");
        game.Wait(0.7f);
        game.Click("Card3");
        // Two clicks on the same card still charge once: 100 seeded points less 3 cards × 10 is
        // 70.
        game.Click("Card3");
        Assert.Equal(70, Pref("CardPoint"));
        game.Wait(0.7f);
        // The scene index equals the card count, and TotalCardPlay counts cards, not rounds.
        Assert.Equal((3, 3), (Application.loadedLevel, Pref("TotalCardPlay")));
        Assert.True(Shown("SceneManagerCard3"));
        Assert.False(Shown("Card4"));
    }

    [Fact]
    public void CardSelectLocksCardsByLevelAndRefusesTooFewPointsOrPower()
    {
        // Card 3 costs 30 points, so 25 is refused. Power 0 makes the power button clickable.
        using var game = new Game(("Tutorial", 1), ("Levelno", 3), ("CardPoint", 25), ("LifeforPower", 0));
        game.Click("PlayButton");
        game.Wait(0.7f);
        // Cards up to the saved level are unlocked, and card 4 is above level 3.
        Assert.Equal((true, true, false), (Interactable("Card2"), Interactable("Card3"), Interactable("Card4")));
        Assert.Equal((false, true), (Shown("Card3Lock"), Shown("Card4Lock")));
        game.Click("Card3");
        game.Wait(0.7f);
        // The refused card leaves the home scene loaded and the points untouched.
        Assert.Equal((0, 25), (Application.loadedLevel, Pref("CardPoint")));
        Assert.True(Shown("NotEnoughCoinCan"));
        game.Click("MorePowerBtn");
        Assert.True(Shown("NotEnoughPowerCan"));
    }

    [Fact]
    public void PowerButtonIsOffWhilePowerIsLeft()
    {
        using var game = new Game(("Tutorial", 1));
        game.Click("PlayButton");
        game.Wait(0.7f);
        // Engine.Click returns why a click failed. Game.Click would fail the test here.
        Assert.Equal("MorePowerBtn is not interactable", Engine.Click("MorePowerBtn"));
        Assert.False(Shown("MorePowerMark"));
    }

    [Fact]
    public void EscapeAsksToQuitOnlyWithNoPanelOpen()
    {
        using var game = new Game(("Tutorial", 1));
        game.Click("WheelBtn");
        // Key holds the key for one frame. With the wheel panel open, Escape is expected to do
        // nothing.
        game.Key(KeyCode.Escape);
        Assert.False(Shown("ExitCan"));
        game.Click("SpinClose");
        game.Key(KeyCode.Escape);
        Assert.True(Shown("ExitCan"));
        game.Click("ExitNo");
        // The wait lets the dialog finish closing before it is checked.
        game.Wait(0.5f);
        Assert.False(Shown("ExitCan"));
        game.Key(KeyCode.Escape);
        game.Click("ExitYes");
        // Yes only requests a quit, which the test reads from QuitRequested.
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void DeleteWipesProgress()
    {
        using var game = new Game(("Tutorial", 1));
        // Delete removes the saved keys, and the home texts refresh: coins read 0, not 1500.
        game.Key(KeyCode.Delete);
        Assert.False(PlayerPrefs.HasKey("CoinPrefs"));
        Assert.Equal("0", Text("TopCoinTxt"));
    }

    [Fact]
    public void AnInterstitialIsReadyAtStartAndTheNextIsRequestedWhenOneCloses()
    {
        using var game = new Game(("Tutorial", 1));
        // The first ad must be loaded at start. A Play click is expected to use it up and put a
        // new, loaded one in Glob.interstitial.
        var first = Glob.interstitial;
        Assert.True(first.IsLoaded());
        game.Click("PlayButton");
        Assert.NotSame(first, Glob.interstitial);
        Assert.False(first.IsLoaded());
        Assert.True(Glob.interstitial.IsLoaded());
    }
}
