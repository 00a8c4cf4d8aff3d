/*
 * These tests drive a Game built from seeded pref pairs through clicks and timed waits, then check
 * which canvases are shown, which tab sprite each top button carries, label texts and stored
 * prefs. Each Game is disposed at the end of its test by the using declaration.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;
using static Game;

public class StoreTests
{
    /// <summary>
    /// The selected tab is told apart only by the sprite name on the button's Image,
    /// "SelectedTopBtn" versus "UnSelectedTopBtn".
    /// </summary>
    static string Tab(string name) => Get(name).GetComponent<Image>().sprite.name;

    [Fact]
    public void TheStoreOpensOnItsTabsFromHomeAndCardSelect()
    {
        using var game = new Game(("Tutorial", 1));
        game.Click("TopCoinBtn");
        Assert.True(Shown("CoinBuyStore") && !Shown("CardBuyStore"));
        Assert.Equal(("SelectedTopBtn", "UnSelectedTopBtn", "1500"), (Tab("TopCoinButton"), Tab("TopCardButton"), Text("TopCoinCount")));
        game.Click("TopCardButton");
        Assert.True(Shown("CardBuyStore") && !Shown("CoinBuyStore"));
        Assert.Equal(("UnSelectedTopBtn", "SelectedTopBtn"), (Tab("TopCoinButton"), Tab("TopCardButton")));
        game.Click("CloseStore");
        // The canvas and both static store flags are checked only after a 0.3 second wait
        // following the close click.
        game.Wait(0.3f);
        Assert.False(Shown("StoreCan"));
        Assert.False(StoreManagerScript.IsCardStore || StoreManagerScript.IsCoinStore);

        game.Click("PlayButton");
        game.Wait(0.7f);
        game.Click("CardSelectBuyMore");
        Assert.True(Shown("CardBuyStore") && !Shown("CoinBuyStore"));
    }

    [Fact]
    public void PowerAndKeysAreBoughtWithCoinsAfterConfirming()
    {
        using var game = new Game(("Tutorial", 1));
        game.Click("PowerBtn");
        game.Click("Power500");
        // Choosing a power pack alone leaves the coins at 1500; they are spent only once BuyNowYes
        // confirms.
        Assert.Equal(1500, Pref("CoinPrefs"));
        game.Click("BuyNowYes");
        // 1500 minus 500 gives 1000 coins, and LifeforPower reads 9 afterwards.
        Assert.Equal((1000, 9), (Pref("CoinPrefs"), Pref("LifeforPower")));
        game.Wait(0.25f);
        Assert.False(Shown("BuyNowCan"));
        game.Click("ClosePower");
        game.Wait(0.25f);

        game.Click("TopCardBtn");
        game.Click("KeyBuyBtn");
        Assert.Equal("You want to buy more key \n using 100 Coin", Text("BuyNowCoinText"));
        game.Click("BuyNowYes");
        // The key costs 100 coins, so 1000 becomes 900 while power stays at 9.
        Assert.Equal((900, 9), (Pref("CoinPrefs"), Pref("LifeforPower")));
    }

    [Fact]
    public void TooFewCoinsOpensTheNotEnoughPanelWhichLeadsToTheCoinStore()
    {
        // Seeding 100 coins and no power makes the 200 pack unaffordable.
        using var game = new Game(("Tutorial", 1), ("CoinPrefs", 100), ("LifeforPower", 0));
        game.Click("PowerBtn");
        game.Click("Power200");
        Assert.False(Shown("BuyNowCan"));
        Assert.True(Shown("NotEnoughCoinCan"));
        game.Click("NotEnoughCoinBuy");
        game.Wait(0.25f);
        Assert.False(Shown("NotEnoughCoinCan") || Shown("PowerUpsCan"));
        Assert.True(Shown("CoinBuyStore"));
        Assert.Equal("SelectedTopBtn", Tab("TopCoinButton"));
        game.Click("CloseStore");
        game.Wait(0.3f);

        game.Click("PlayButton");
        game.Wait(0.7f);
        game.Click("MorePowerBtn");
        game.Click("NotEnoughPowerBuy");
        Assert.True(Shown("PowerUpsCan"));
        game.Wait(0.25f);
        Assert.False(Shown("NotEnoughPowerCan"));
    }

    [Fact]
    public void InAppPacksAreDeclinedUnlessPaidAndRestoreIsNotSupported()
    {
        using var game = new Game(("Tutorial", 1));
        game.Click("TopCoinBtn");
        // Without approval, the pack click logs PaymentDeclined and the coins stay unchanged.
        var declined = Output(() => game.Click("CoinPack1"));
        Assert.Equal(1500, Pref("CoinPrefs"));
        Assert.Contains("PaymentDeclined", declined);
        UnityPurchasing.ApproveNextPurchase();
        game.Click("CoinPack3");
        // Once approved, CoinPack3 raises the coins from 1500 to 11500, an addition of 10000.
        Assert.Equal(11500, Pref("CoinPrefs"));
        game.Click("TopCardButton");
        UnityPurchasing.ApproveNextPurchase();
        game.Click("CardPack6");
        Assert.Equal(5100, Pref("CardPoint"));
        Assert.Contains("RestorePurchases FAIL. Not supported on this platform", Output(() => game.Click("Restore")));
    }
}
