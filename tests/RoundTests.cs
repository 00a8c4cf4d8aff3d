/*
 * Plays rounds of one or four cards from their first ball, reached through Game.Round, and checks
 * the draw, daubing, bingo calls and what a round pays. Game.Daub adds a cell's number to the
 * manager's drawn list before clicking it, so any cell can be daubed whatever balls came up. Balls
 * come one every 3 s up to 30: the first ball plus 29 more in 87 s. Manager exposes the scene
 * manager's fields, which some tests read and one sets to fix a random outcome.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class RoundTests
{
    [Fact]
    public void ARoundCountsDownDrawsBallsAndPaysACompletedPattern()
    {
        using var game = Round(1);
        Assert.False(Shown("RDTS"));
        Assert.Single(Balls());
        game.Wait(3);
        Assert.Equal(2, Balls().Count);
        // Two of 30 balls drawn leaves 28.
        Assert.Equal("28", Text("BallButtonCount"));
        // The board marks the drawn number's cell, named Board plus the ball's sprite name.
        Assert.True(Get("Board" + Balls()[1]).GetComponent<Image>().enabled);
        var (coins, points, power, ad) = (Pref("CoinPrefs"), Pref("CardPoint"), Pref("LifeforPower"), Glob.interstitial);
        // Cells 0 to 4 are the first row, which completes a pattern.
        for (int cell = 0; cell < 5; cell++) game.Daub(1, cell);
        game.Click("Card1Bingo");
        // singlecoin is the number of coin boxes collected while daubing. It is read here, before
        // the results pay it.
        int boxes = Manager.singlecoin;
        game.Wait(1);
        Assert.True(Shown("WinCan1"));
        // Power rises by 3 at the win, before the results show.
        Assert.Equal(power + 3, Pref("LifeforPower"));
        game.Wait(2);
        Assert.True(Shown("LoseCan"));
        Assert.NotSame(ad, Glob.interstitial);
        // The results pay the boxes plus 20 coins and 20 points per bingo, and 1 XP per daub, so 5
        // XP.
        Assert.Equal((coins + boxes + 20, points + 20, 1, 5), (Pref("CoinPrefs"), Pref("CardPoint"), Pref("TotalBingo"), Pref("XpPrefs")));
        Assert.Equal(("+" + (boxes + 20), "1", "5"), (Text("WonCoins"), Text("WonBingos"), Text("WonDaubs")));
        int drawn = Balls().Count;
        game.Wait(6);
        // No more balls are drawn once the round has ended.
        Assert.Equal(drawn, Balls().Count);
    }

    [Fact]
    public void DaubsAreCheckedAgainstTheDrawAndPayXpCoinsAndLevels()
    {
        // 28 XP is two daubs below the 30 that finish level 1.
        using var game = Round(1, ("XpPrefs", 28));
        // The wrong cell has a number not yet drawn, is not cell 12, and has a single child, so no
        // coin box sits on it.
        int wrong = Enumerable.Range(0, 25).First(i => i != 12 && !Manager.ansnamelist.Contains(Number(1, i)) && Get("Card1Cell" + i).transform.childCount == 1);
        game.Click("Card1Cell" + wrong);
        // A wrong daub flashes wrongimg for under 0.2 s, gives no XP and leaves the cell
        // clickable.
        Assert.True(Shown("wrongimg"));
        Assert.True(Interactable("Card1Cell" + wrong));
        Assert.Equal(28, Pref("XpPrefs"));
        game.Wait(0.2f);
        Assert.False(Shown("wrongimg"));

        int box = Enumerable.Range(0, 25).First(i => Get("Card1Cell" + i).transform.Find("CoinBoxObj(Clone)") != null);
        game.Daub(1, box);
        // Daubing the box cell collects and removes the box, and the daubed cell can't be clicked
        // again.
        Assert.Equal(1, Manager.singlecoin);
        Assert.Null(Get("Card1Cell" + box).transform.Find("CoinBoxObj(Clone)"));
        Assert.Equal("Card1Cell" + box + " is not interactable", Engine.Click("Card1Cell" + box));
        Assert.Equal(29, Pref("XpPrefs"));

        // Any other cell gives the 30th XP: level 2, with XP back to 0.
        game.Daub(1, box == 0 ? 1 : 0);
        Assert.Equal((2, 0), (Pref("Levelno"), Pref("XpPrefs")));
        Assert.Equal("Level 2 Completed!", Text("LvlCompleteText"));
    }

    [Fact]
    public void ABingoCallWithNoPatternStartsThePenalty()
    {
        using var game = Round(1);
        // Nothing is daubed, so this bingo call is false.
        game.Click("Card1Bingo");
        Assert.True(Shown("Bedstorycan1"));
        Assert.Equal("Card1Cell0 is covered by Bedstorycan1", Engine.Click("Card1Cell0"));
        Assert.Equal("Card1Bingo is covered by Bedstorycan1", Engine.Click("Card1Bingo"));
        // The penalty lasts between 5.5 and 6.1 s. Afterwards isbedstory is cleared, and a new
        // false call starts it again.
        game.Wait(5.5f);
        Assert.True(Shown("Bedstorycan1"));
        game.Wait(0.6f);
        Assert.False(Shown("Bedstorycan1"));
        Assert.False(Manager.isbedstory);
        game.Click("Card1Bingo");
        Assert.True(Shown("Bedstorycan1"));
    }

    [Fact]
    public void OutOfBallsFiveMoreCanBeBoughtTwiceThenTheRoundIsLost()
    {
        using var game = Round(1, ("CoinPrefs", 1000));
        game.Wait(87);
        Assert.Equal(30, Balls().Count);
        Assert.True(Shown("MoreBallText"));
        // Five more balls cost 100 coins, and the counter restarts at 5.
        game.Click("BallButton");
        Assert.Equal((900, "5"), (Pref("CoinPrefs"), Text("BallButtonCount")));
        game.Wait(14.5f);
        Assert.Equal(35, Balls().Count);
        // The second purchase is the last, and after it the button is off.
        game.Click("BallButton");
        game.Wait(14.5f);
        Assert.Equal((40, 800), (Balls().Count, Pref("CoinPrefs")));
        Assert.False(Interactable("BallButton"));
        Assert.False(Shown("MoreBallText"));
        // With no balls left and no bingo, NoBingoObj1 shows, and 3 s later the results show
        // nothing won.
        game.Wait(10);
        Assert.True(Shown("NoBingoObj1"));
        game.Wait(3);
        Assert.True(Shown("LoseCan"));
        Assert.Equal(("+0", "0"), (Text("WonCoins"), Text("WonBingos")));
        int points = Pref("CardPoint");
        // Playing again charges 10 points for the one card and adds it to TotalCardPlay, making 2.
        game.Click("PlayAgain");
        game.Wait(0.7f);
        Assert.Equal((points - 10, 2), (Pref("CardPoint"), Pref("TotalCardPlay")));
        // RDTS showing again means a new round has started.
        Assert.True(Shown("RDTS"));
    }

    [Fact]
    public void PlayingAgainWithTooFewPointsGoesHome()
    {
        // The 10 points pay for this round and leave 0, too few to play again, so PlayAgain goes
        // home instead.
        using var game = Round(1, ("CardPoint", 10));
        game.Click("GiveUpBtn");
        game.Wait(3);
        game.Click("PlayAgain");
        game.Wait(1.2f);
        Assert.Equal((0, 0), (Application.loadedLevel, Pref("CardPoint")));
    }

    [Fact]
    public void WithFourCardsEachWinShowsAndTheRoundEndsWhenAllHaveWon()
    {
        using var game = Round(4);
        int coins = Pref("CoinPrefs");
        // These are the starting cells of rows 1, 2, 4 and 5, one row per card.
        int[] firstCell = { 0, 5, 15, 20 };
        for (int card = 1; card <= 4; card++)
        {
            for (int cell = firstCell[card - 1]; cell < firstCell[card - 1] + 5; cell++) game.Daub(card, cell);
            game.Wait(1);
            for (int k = 1; k <= 4; k++) Assert.Equal(k <= card, Shown("WinCan" + k));
            // The cell after the row, wrapping at 25 (5, 10, 20, 0), shows that a won card's
            // WinCan blocks the rest of it.
            string cellAfter = "Card" + card + "Cell" + (firstCell[card - 1] + 5) % 25;
            Assert.Equal(cellAfter + " is covered by WinCan" + card, Engine.Click(cellAfter));
            Assert.Equal(card == 4, Manager.IsStop);
        }
        game.Wait(2);
        Assert.True(Shown("LoseCan"));
        // Four bingos pay 4 × 20 coins plus the boxes, and 4 × 3 power on top of the seeded 5.
        Assert.Equal((coins + Manager.singlecoin + 80, 4, 5 + 12), (Pref("CoinPrefs"), Pref("TotalBingo"), Pref("LifeforPower")));
    }

    [Fact]
    public void TwoDaubsChargeThePowerAndUsingItCostsOne()
    {
        using var game = Round(1);
        // Each daub fills half the power bar, and the 0.6 s waits let the fill move before it is
        // read.
        game.Daub(1, 0);
        game.Wait(0.6f);
        Assert.Equal(0.5f, Get("SeekFill").GetComponent<Image>().fillAmount, 1);
        game.Daub(1, 6);
        game.Wait(0.6f);
        Assert.True(Shown("SeekPower"));
        // Using the charged power costs one of the seeded 5 and turns the button off.
        game.Click("seekbarobj");
        Assert.Equal(4, Pref("LifeforPower"));
        Assert.False(Interactable("seekbarobj"));
    }

    [Fact]
    public void WithNoPowerTheRoundPausesUntilPowerIsBought()
    {
        using var game = Round(1, ("LifeforPower", 0), ("CoinPrefs", 500));
        // With no power the bar shows SeekNoPower. Clicking it opens the buy panel, and the draw
        // stops meanwhile.
        Assert.True(Shown("SeekNoPower"));
        game.Click("seekbarobj");
        Assert.True(Shown("NotEnoughPowerCan"));
        int drawn = Balls().Count;
        game.Wait(4);
        Assert.Equal(drawn, Balls().Count);
        game.Click("NotEnoughPowerBuy");
        game.Click("Power200");
        Assert.Equal("You want to buy more power \n using 200 Coin", Text("BuyNowCoinText"));
        game.Click("BuyNowYes");
        // 200 coins buy 3 power, so 500 coins become 300.
        Assert.Equal((3, 300), (Pref("LifeforPower"), Pref("CoinPrefs")));
        game.Click("ClosePower");
        // 3.3 s after closing, the round has resumed and drawn one more ball.
        game.Wait(3.3f);
        Assert.False(Manager.IsStop);
        Assert.Equal(drawn + 1, Balls().Count);
    }

    [Fact]
    public void AnInstantWinCellWinsForItsCard()
    {
        using var game = Round(1);
        game.Daub(1, 0);
        game.Wait(0.6f);
        game.Daub(1, 6);
        game.Wait(0.6f);
        // the power rolled is an instant win
        (Manager.iscoin, Manager.isxp2, Manager.is2xcoin, Manager.isinstantwin) = (false, false, false, true);
        // The flags are set after the bar is charged and before it is clicked, so the click places
        // an InstantWin on a cell.
        game.Click("seekbarobj");
        var cell = Get("InstantWin(Clone)").transform.parent.gameObject;
        // The cell's index is read from its name, Card1Cell followed by the number.
        game.Daub(1, int.Parse(cell.name.Substring("Card1Cell".Length)));
        game.Wait(1);
        Assert.True(Shown("WinCan1"));
        Assert.Equal(1, Manager.instantwincount);
        game.Wait(2);
        Assert.True(Shown("LoseCan"));
        // The instant win counts in instantwincount but not as a bingo in the results.
        Assert.Equal("0", Text("WonBingos"));
    }

    [Fact]
    public void PauseHoldsTheDrawUntilResumedAndTheLobbyLeaves()
    {
        using var game = Round(1);
        game.Click("PauseBtn");
        int drawn = Balls().Count;
        // While paused, no ball is drawn in 6 s, the time of two balls.
        game.Wait(6);
        Assert.Equal(drawn, Balls().Count);
        game.Click("PauseResume");
        game.Wait(0.5f);
        Assert.False(Shown("PuaseCan"));
        game.Wait(3);
        // After resuming, 3 s gives exactly one more ball.
        Assert.Equal(drawn + 1, Balls().Count);
        game.Click("PauseBtn");
        game.Click("PauseLobby");
        game.Wait(0.5f);
        Assert.Equal(0, Application.loadedLevel);
        // Lobby goes home without the card selection panel, unlike ExitYes below.
        Assert.False(Shown("CardSelectionCan"));
    }

    [Fact]
    public void TheExitDialogComesFromEscapeOrHomeAndYesGoesToCardSelect()
    {
        using var game = Round(1);
        game.Key(KeyCode.Escape);
        // Escape opens the exit dialog and stops the round, and No resumes it.
        Assert.True(Shown("ExitCan") && Manager.IsStop);
        game.Click("ExitNo");
        game.Wait(0.5f);
        Assert.False(Shown("ExitCan") || Manager.IsStop);
        // HomeBtn opens the same dialog, which Game.Click confirms when ExitYes is clicked.
        game.Click("HomeBtn");
        var ad = Glob.interstitial;
        game.Click("ExitYes");
        // Leaving swaps in a new interstitial and goes home with card selection open.
        Assert.NotSame(ad, Glob.interstitial);
        game.Wait(0.5f);
        Assert.Equal(0, Application.loadedLevel);
        Assert.True(Shown("CardSelectionCan"));
    }

    [Fact]
    public void TheBoardSettingsAndRateUsWorkInARound()
    {
        using var game = Round(1);
        game.Click("BordBtn");
        // The board opens through the animator's IsBord flag, and the button sprite changes with
        // it.
        Assert.True(Get("NumberBoard").GetComponent<Animator>().GetBool("IsBord"));
        Assert.Equal("BordBtnDown", Get("BordBtn").GetComponent<Image>().sprite.name);
        game.Click("BordBtn");
        Assert.False(Get("NumberBoard").GetComponent<Animator>().GetBool("IsBord"));
        game.Click("SettingBtn");
        // Settings stop the round until they are closed.
        Assert.True(Manager.IsStop);
        game.Click("CloseSetting");
        game.Wait(0.3f);
        Assert.False(Manager.IsStop);
        game.Click("GiveUpBtn");
        game.Wait(3);
        game.Click("RateUs");
        // Rating sets ratueusyes and hides the prompt, and the next round's results don't show it
        // again.
        Assert.Equal(1, Pref("ratueusyes"));
        Assert.False(Shown("RateusCam"));
        game.Click("PlayAgain");
        game.Wait(0.7f);
        game.Click("GiveUpBtn");
        game.Wait(3);
        Assert.True(Shown("LoseCan"));
        Assert.False(Shown("RateusCam"));
    }
}
