/*
 * Checks the daily wheel and the daily chests on the home screen: what each pays and what later
 * turns cost. Spin runs the wheel with a fixed slowdown and takes the slot nearest the needle as
 * the winner. The prize tables then give the change in coins, points and power that the wallet
 * must show. The dates saved under SavedDate and SavedDate1 decide whether the free turn is used.
 * Some tests write them through the Game constructor's saving callback, before the game loads.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class RewardTests
{
    /// <summary>
    /// Coins, card points and power are read together, so a prize can be checked as a change in all
    /// three.
    /// </summary>
    static (int coins, int points, int power) Wallet() => (Pref("CoinPrefs"), Pref("CardPoint"), Pref("LifeforPower"));

    /// <summary>Spins with a fixed slowdown until the wheel stops; returns the slot nearest the needle.</summary>
    static string Spin(Game game)
    {
        game.Click("SpinBtn");
        // The reducer is set once the spin has started, so the wheel slows the same way each run
        // and stops within the 20 s waited.
        Get("SpinTimerObj").GetComponent<SpinTimeManager>().reducer = 0.3f;
        game.Wait(20);
        Assert.True(Get("SpinTimerObj").GetComponent<SpinTimeManager>().isStoped);
        Vector3 tip = Get("Needle").transform.position;
        // This is the squared distance in x and y, so 51 × 51 below allows at most 51 units
        // between slot and needle.
        float Distance(string slot) { var p = Get(slot).transform.position; return (p.x - tip.x) * (p.x - tip.x) + (p.y - tip.y) * (p.y - tip.y); }
        // The six slots are Claim1 to Claim6, and the nearest one is taken as the paid slot.
        var nearest = Enumerable.Range(1, 6).Select(k => "Claim" + k).OrderBy(Distance).First();
        Assert.True(Distance(nearest) < 51 * 51);
        return nearest;
    }

    static readonly (string slot, int coins, int points, int power)[] Prizes =
        { ("Claim1", 0, 300, 0), ("Claim2", 0, 10, 0), ("Claim3", 30, 0, 0), ("Claim4", 1000, 0, 0), ("Claim5", 0, 0, 3), ("Claim6", 200, 0, 0) };

    [Fact]
    public void TheWheelGivesAFreeSpinADayThenCharges500AndPaysTheSlotTheNeedleRestsOn()
    {
        using var game = new Game(("Tutorial", 1));
        game.Click("WheelBtn");
        Assert.Equal("Collect Reward!!", Text("SpinTimer"));
        var before = Wallet();
        var slot = Spin(game);
        var prize = Prizes.First(p => p.slot == slot);
        Assert.Equal((before.coins + prize.coins, before.points + prize.points, before.power + prize.power), Wallet());
        // After the free spin the timer counts down just under a day and the date is saved.
        Assert.StartsWith("23:59:", Text("SpinTimer"));
        Assert.True(PlayerPrefs.HasKey("SavedDate"));

        before = Wallet();
        slot = Spin(game);
        prize = Prizes.First(p => p.slot == slot);
        // A second spin the same day costs 500 coins on top of paying its slot.
        Assert.Equal((before.coins - 500 + prize.coins, before.points + prize.points, before.power + prize.power), Wallet());
    }

    [Fact]
    public void APaidSpinNeedsFiveHundredCoins()
    {
        // A date saved a day ahead is expected to leave only the paid spin, and 499 is one coin
        // short of its 500.
        using var game = new Game(() => System.DateTime.Now.AddDays(1).SaveDate(), ("Tutorial", 1), ("CoinPrefs", 499));
        game.Click("WheelBtn");
        game.Wait(0.1f);
        Assert.True(Shown("PlayAgainObj"));
        game.Click("SpinBtn");
        Assert.True(Shown("NotEnoughCoinCan"));
        Assert.Equal(499, Pref("CoinPrefs"));
        // IsStar stays false because the refused spin never started the wheel.
        Assert.False(Get("SpinTimerObj").GetComponent<SpinTimeManager>().IsStar);
    }

    static string OfferedChest() =>
        Enumerable.Range(1, 5).Select(k => "ChestBtn" + k).SingleOrDefault(Interactable);

    static readonly (string chest, int coins, int points, int power)[] ChestPrizes =
        { ("ChestBtn1", 200, 0, 0), ("ChestBtn2", 0, 0, 5), ("ChestBtn3", 500, 0, 0), ("ChestBtn4", 0, 50, 0), ("ChestBtn5", 1000, 0, 0) };

    [Fact]
    public void AFreeChestADayThenFourMoreFor300EachAndClosingResetsThem()
    {
        // 5000 coins cover the four paid chests, 4 × 300 = 1200.
        using var game = new Game(("Tutorial", 1), ("CoinPrefs", 5000));
        game.Click("ChestBtn");
        Assert.Equal("Collect Reward!", Text("ChestTimer"));
        Assert.False(Interactable("PlayAgaibtn"));
        for (int open = 0; open < 5; open++)
        {
            var chest = OfferedChest();
            var before = Wallet();
            var prize = ChestPrizes.First(p => p.chest == chest);
            game.Click(chest);
            Assert.Equal((before.coins + prize.coins, before.points + prize.points, before.power + prize.power), Wallet());
            Assert.Equal("boxopen", Get(chest).GetComponent<Image>().sprite.name);
            Assert.True(Shown("Prize" + chest.Substring("ChestBtn".Length)));
            before = Wallet();
            game.Click("PlayAgaibtn");
            // The first four presses cost 300 each. The fifth is still accepted, but it charges
            // nothing and offers no chest.
            Assert.Equal(open < 4 ? before.coins - 300 : before.coins, Pref("CoinPrefs"));
        }
        Assert.Null(OfferedChest());
        Assert.False(Interactable("PlayAgaibtn"));
        // After the fifth chest the date is saved, and a second later the timer shows just under a
        // day.
        Assert.True(PlayerPrefs.HasKey("SavedDate1"));
        game.Wait(1.1f);
        Assert.StartsWith("23:59:", Text("ChestTimer"));

        // Reopening the panel the same day shows all boxes closed and none offered, yet a paid
        // press still charges 300 and offers one.
        game.Click("CoinBoxClose");
        game.Click("ChestBtn");
        Assert.Null(OfferedChest());
        Assert.All(Enumerable.Range(1, 5), k => Assert.Equal("boxclose", Get("ChestBtn" + k).GetComponent<Image>().sprite.name));
        int coins = Pref("CoinPrefs");
        game.Click("PlayAgaibtn");
        Assert.Equal(coins - 300, Pref("CoinPrefs"));
        Assert.NotNull(OfferedChest());
    }

    [Fact]
    public void AnotherChestNeeds300CoinsAndTheTimerOutlivesADateSettingsChange()
    {
        // CurrentCulture is changed below and restored in finally, so later tests keep the
        // original culture.
        var culture = CultureInfo.CurrentCulture;
        try
        {
            using var game = new Game(() =>
            {
                // The date is written under en-US, and the game then reads it under en-GB, which
                // orders day and month the other way. The timer must still show just under a day.
                CultureInfo.CurrentCulture = new CultureInfo("en-US");
                System.DateTime.Now.AddDays(1).SaveChestDate();
                CultureInfo.CurrentCulture = new CultureInfo("en-GB");
            }, ("Tutorial", 1), ("CoinPrefs", 299));
            game.Click("ChestBtn");
            game.Click("PlayAgaibtn");
            Assert.True(Shown("NotEnoughCoinCan"));
            // 299 is one short of the 300 a further chest costs, so nothing is charged or offered.
            Assert.Equal(299, Pref("CoinPrefs"));
            Assert.Null(OfferedChest());
            game.Wait(1.1f);
            Assert.StartsWith("23:59:", Text("ChestTimer"));
        }
        finally { CultureInfo.CurrentCulture = culture; }
    }
}
