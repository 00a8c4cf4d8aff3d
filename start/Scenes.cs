/*
 * Builds each scene's object tree in code and registers the builders with Engine. Scene 0 is the
 * home screen, scenes 1 to 4 are a round with that many cards, and scene 5 is the tutorial. Small
 * helpers create named objects, hidden panels, labels, pictures and buttons whose onClick calls a
 * script method. Each scene builder adds the game scripts as components and fills their public
 * fields with these objects and with blank sprites and clips. Home and Round both build the store
 * and settings dialogs, and Round builds them after its own canvases. Object names are what the
 * console's click, type and show commands match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds, in code, the objects each scene's scripts look up and wires their fields and buttons:
/// the part the engine's scene files would play. Art and sound are blank named placeholders.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // Scene 0 is the home screen; Engine.LoadFirstScene in the console start loads the first
        // scene after this registration.
        Engine.RegisterScene(0, Home);
        for (int n = 1; n <= 4; n++)
        {
            // The for variable is shared across iterations, so each closure needs its own copy;
            // capturing n directly would give every round 5 cards.
            int cards = n;
            Engine.RegisterScene(n, () => Round(cards));
        }
        Engine.RegisterScene(5, Tutorial);
    }

    // ---- helpers ----

    static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        // The object is parented before SetActive, so a child made with active true still stays
        // hidden while its parent panel is inactive.
        var g = new GameObject(name);
        if (parent != null) g.transform.SetParent(parent.transform);
        g.SetActive(active);
        return g;
    }

    /// <summary>
    /// Panels start inactive and appear only when a script calls SetActive(true) on them.
    /// </summary>
    static GameObject Panel(string name, GameObject parent = null) => Obj(name, parent, false);

    static Text Label(string name, GameObject parent, string text = "")
    {
        // Every label is a separate child object holding a Text, so Show prints its text on its
        // own indented line.
        var t = Obj(name, parent).AddComponent<Text>();
        t.text = text;
        return t;
    }

    static Image Picture(string name, GameObject parent, Sprite sprite = null)
    {
        var image = Obj(name, parent).AddComponent<Image>();
        image.sprite = sprite;
        return image;
    }

    /// <summary>
    /// Every button gets an Image as well, so Show prints its sprite and fill. Passing interactable
    /// false makes Show list it as "(button, off)".
    /// </summary>
    static GameObject Btn(string name, GameObject parent, Action click, bool interactable = true)
    {
        var g = Obj(name, parent);
        g.AddComponent<Image>();
        var button = g.AddComponent<Button>();
        button.interactable = interactable;
        button.onClick.AddListener(click);
        return g;
    }

    /// <summary>
    /// Names run from prefix0 to prefix(count-1), so Sprites("HomeBG", 6) gives HomeBG0 to HomeBG5.
    /// </summary>
    static Sprite[] Sprites(string prefix, int count) =>
        Enumerable.Range(0, count).Select(i => new Sprite(prefix + i)).ToArray();

    static Animator Animated(GameObject g) => g.AddComponent<Animator>();

    /// <summary>A hidden panel whose child 0 is the animated body that holds its content.</summary>
    static GameObject Dialog(string name, out GameObject body)
    {
        // The panel starts hidden while the body under it stays active, so showing the panel alone
        // reveals the content.
        var panel = Panel(name);
        // The body's name swaps "Can" for "Body", so StoreCan gets StoreBody; a name without "Can"
        // gives the body the panel's own name.
        body = Obj(name.Replace("Can", "Body"), panel);
        Animated(body);
        return panel;
    }

    // ---- shared by every scene ----

    static void Sound()
    {
        // The sound manager gets three separate AudioSources, and each clip is a blank placeholder
        // named after the field it fills.
        var g = Obj("SoundManager");
        var sound = g.AddComponent<SoundManagerScript>();
        sound.AS1 = g.AddComponent<AudioSource>();
        sound.AS2 = g.AddComponent<AudioSource>();
        sound.AS3 = g.AddComponent<AudioSource>();
        sound.click = new AudioClip("click");
        sound.NoBtnClick = new AudioClip("NoBtnClick");
        sound.BingoWin = new AudioClip("BingoWin");
        sound.CoinBtn = new AudioClip("CoinBtn");
        sound.ClaimGet = new AudioClip("ClaimGet");
        sound.TrunWheel = new AudioClip("TrunWheel");
    }

    static StoreManagerScript Store()
    {
        var store = Obj("StoreManager").AddComponent<StoreManagerScript>();
        // Purchaser sits on its own object; the coin and card pack buttons below call its methods
        // directly, not through the store script.
        var purchaser = Obj("Purchaser").AddComponent<Purchaser>();
        store.SelectedTopBtn = new Sprite("SelectedTopBtn");
        store.UnSelectedTopBtn = new Sprite("UnSelectedTopBtn");

        store.StoreCan = Dialog("StoreCan", out var body);
        store.TopCoinButton = Btn("TopCoinButton", body, store.TopCoinBtnClick);
        Picture("TopCoinIcon", store.TopCoinButton);
        Label("TopCoinCount", store.TopCoinButton);
        store.TopCardButton = Btn("TopCardButton", body, store.TopCardBtnClick);
        Picture("TopCardIcon", store.TopCardButton);
        Label("TopCardCount", store.TopCardButton);
        store.CoinBuyStore = Panel("CoinBuyStore", body);
        Action[] coinPacks = { purchaser.BuyProductcoin1, purchaser.BuyProductcoin2, purchaser.BuyProductcoin3, purchaser.BuyProductcoin4, purchaser.BuyProductcoin5, purchaser.BuyProductcoin6 };
        // Buttons are numbered CoinPack1 to CoinPack6, and index i calls BuyProductcoin(i+1).
        for (int i = 0; i < 6; i++) Btn("CoinPack" + (i + 1), store.CoinBuyStore, coinPacks[i]);
        store.CardBuyStore = Panel("CardBuyStore", body);
        Action[] cardPacks = { purchaser.BuyProductcard1, purchaser.BuyProductcard2, purchaser.BuyProductcard3, purchaser.BuyProductcard4, purchaser.BuyProductcard5, purchaser.BuyProductcard6 };
        for (int i = 0; i < 6; i++) Btn("CardPack" + (i + 1), store.CardBuyStore, cardPacks[i]);
        // KeyBuyBtn always passes the fixed value 100 to KeyBuyBtnClick.
        Btn("KeyBuyBtn", store.CardBuyStore, () => store.KeyBuyBtnClick(100));
        Btn("Restore", body, purchaser.RestorePurchases);
        Btn("MoreApps", body, store.OpenApplication);
        Btn("CloseStore", body, store.CloseStoreBtnClick);

        // The body variable is reused for each dialog, so every Btn call below it hangs under the
        // most recently built dialog.
        store.NotEnoughCoinCan = Dialog("NotEnoughCoinCan", out body);
        Btn("NotEnoughCoinBuy", body, store.NOtEnoughBuyMoreCoinBtnClick);
        Btn("NotEnoughCoinClose", body, store.CloseNotEnoughCoinBtnClick);

        store.PowerUpsCan = Dialog("PowerUpsCan", out body);
        // A foreach variable is fresh on each pass, so each button keeps its own price; for
        // example, Power500 calls PowerBuyBtnClick(500).
        foreach (int price in new[] { 200, 500, 800, 1500, 3000 }) Btn("Power" + price, body, () => store.PowerBuyBtnClick(price));
        Btn("ClosePower", body, store.ClosePowerCanBtnClick);

        store.BuyNowCan = Dialog("BuyNowCan", out body);
        store.BuyNowCoinText = Label("BuyNowCoinText", body);
        Btn("BuyNowYes", body, store.BuyNowYesBtnClick);
        Btn("BuyNowClose", body, store.CloseBuyNowBtnClick);

        store.NotEnoughPowerCan = Dialog("NotEnoughPowerCan", out body);
        Btn("NotEnoughPowerBuy", body, store.NOtEnoughBuyMorePowerBtnClick);
        Btn("NotEnoughPowerClose", body, store.CloseNotEnoughPowerBtnClick);
        return store;
    }

    static SettingScript Settings()
    {
        var setting = Obj("SettingManager").AddComponent<SettingScript>();
        setting.On = new Sprite("On");
        setting.Off = new Sprite("Off");
        // SettingBtn has no parent, so it is a top-level object and appears in a plain show
        // listing.
        Btn("SettingBtn", null, setting.SettingButtonCLick);
        setting.SettingCan = Panel("SettingCan");
        // Unlike Dialog, this puts the animator on the settings panel itself rather than on a body
        // child.
        Animated(setting.SettingCan);
        setting.VolumeBtn = Switch("VolumeBtn", setting.SettingCan, setting.Volumebtncliick);
        setting.MusicBtn = Switch("MusicBtn", setting.SettingCan, setting.SoundBtnClick);
        setting.NotificationButton = Switch("NotificationButton", setting.SettingCan, setting.NotificationBtnClick);
        Btn("HelpBtn", setting.SettingCan, setting.HelpClick);
        Btn("RateUsBtn", setting.SettingCan, setting.RateUsBtnClick);
        Btn("MoreGamesBtn", setting.SettingCan, setting.MoreGameButtonClick);
        Btn("OurAppBtn", setting.SettingCan, setting.OpenApplication);
        Btn("CloseSetting", setting.SettingCan, setting.CloseSettingCanBtnClick);
        setting.HelpCan = Panel("HelpCan");
        Btn("CloseHelp", setting.HelpCan, setting.CloseHelpCan);
        return setting;
    }

    /// <summary>
    /// A toggle is a button with a child picture named NAME + "State". The caller gets the Button
    /// component, not the object.
    /// </summary>
    static Button Switch(string name, GameObject parent, Action click)
    {
        var g = Btn(name, parent, click);
        Picture(name + "State", g);
        return g.GetComponent<Button>();
    }

    // ---- scene 0, home ----

    static void Home()
    {
        Sound();
        var store = Store();
        var setting = Settings();
        // Glob gets an object of its own with no fields set here.
        Obj("Glob").AddComponent<Glob>();

        var category = Obj("CategoryManager").AddComponent<MainCategoryScript>();
        var tiles = Obj("Categories");
        // ToArray builds the tiles at once: Category1 to Category5 under Categories, each with a
        // LockImg child showing the Lock sprite.
        category.allcategoury = Enumerable.Range(1, 5).Select(i =>
        {
            var tile = Obj("Category" + i, tiles);
            Picture("LockImg", tile, new Sprite("Lock"));
            return tile;
        }).ToArray();

        var home = Obj("UIHomeManeger").AddComponent<HomeManager>();
        home.AllBGImg = Sprites("HomeBG", 6);
        // There are six names, one for each of the six HomeBG sprites, in the same order.
        home.AllNameText1 = new[] { "City", "Beach", "Forest", "Desert", "Snow", "Space" };
        home.ContainerOfBGObj = Obj("ContainerOfBGObj");
        Picture("BG0", home.ContainerOfBGObj);
        Picture("BG1", home.ContainerOfBGObj);
        // BGImg and NameTxt have no parent, so they sit at the top level.
        home.BGImg = Picture("BGImg", null);
        home.NameTxt = Label("NameTxt", null);

        var profile = Obj("ProfileManager").AddComponent<ProfileManagerScript>();
        var bar = Obj("TopBar");
        // The profile button carries both the top avatar picture and the user name label that
        // ProfileManagerScript updates.
        var profileButton = Btn("ProfileBtn", bar, home.ProfileButtonClick);
        profile.topProfileImg = Picture("topProfileImg", profileButton).gameObject;
        profile.UserNameTxt = Label("UserNameTxt", profileButton);
        // Each top-bar counter label sits inside a button that opens the matching store page.
        home.TopCoinTxt = Label("TopCoinTxt", Btn("TopCoinBtn", bar, store.HomeTopCoinBtnClick));
        home.TopCardText = Label("TopCardText", Btn("TopCardBtn", bar, store.HomeTopCardBtnClick));
        home.ButtomPowerText = Label("ButtomPowerText", Btn("PowerBtn", bar, store.HomePowerBtnClick));
        home.TopLevelTxt = Label("TopLevelTxt", bar);
        home.TopLevelPercentegText = Label("TopLevelPercentegText", bar);
        home.TopLevelFillImage = Picture("TopLevelFillImage", bar);
        // Fill bars start at 0, so show prints "fill 0" until a script sets them.
        home.TopLevelFillImage.fillAmount = 0;

        Btn("PlayButton", null, home.PlayBtnClick);
        Btn("WheelBtn", null, home.SpinBtnClick);
        var coinBox = Obj("CoinBoxManager").AddComponent<CoinBoxManagerScript>();
        // ChestTimer is the label inside ChestBtn, whose click goes to MainCoinBoxBtnCLick.
        coinBox.txt_Timer = Label("ChestTimer", Btn("ChestBtn", null, coinBox.MainCoinBoxBtnCLick));

        home.tutorialcan = Panel("tutorialcan");
        home.ExitCan = Panel("ExitCan");
        Animated(home.ExitCan);
        Btn("ExitYes", home.ExitCan, home.EscapYasBtnClick);
        Btn("ExitNo", home.ExitCan, home.EscapNoBtnClick);
        // home's help panel is the same object the settings built, not a second copy.
        home.helpcan = setting.HelpCan;
        home.ProfileNotEnoghCoinCan = Panel("ProfileNotEnoghCoinCan");
        Btn("ProfileNotEnoughBuy", home.ProfileNotEnoghCoinCan, store.ProfileNotEnoughCoinBuyBtnClick);
        Btn("ProfileNotEnoughCancel", home.ProfileNotEnoghCoinCan, store.ProfileNotEnoughCoinCancelBtnClick);
        home.RateusCam = Panel("RateusCam");
        Btn("RateNow", home.RateusCam, setting.RateUsBtnClick);
        // RateLater only hides the panel and calls no script.
        Btn("RateLater", home.RateusCam, () => home.RateusCam.SetActive(false));

        // These sub-builders fill fields on the home and coin box scripts created above, so they
        // run after them.
        Wheel(home);
        Chests(home, coinBox);
        CardSelection(home, store);
        Profile(home, profile);
    }

    static void Wheel(HomeManager home)
    {
        var spin = Obj("SpinTimerObj").AddComponent<SpinTimeManager>();
        home.SpinCan = Panel("SpinCan");
        spin.SpinnerObj = Obj("SpinnerObj", home.SpinCan);
        for (int k = 0; k < 6; k++)
        {
            var slot = Obj("Claim" + (k + 1), spin.SpinnerObj);
            // Slot k sits at 90 + 60k degrees on a circle of radius 100. Claim1 is at (0, 100),
            // Claim2 at 150 degrees, about (-86.6, 50), and Claim6 at 390, or 30 degrees, about
            // (86.6, 50).
            double angle = (90 + k * 60) * Math.PI / 180;
            slot.transform.localPosition = new Vector3((float)(100 * Math.Cos(angle)), (float)(100 * Math.Sin(angle)), 0);
            slot.AddComponent<CircleCollider2D>().radius = 50;
            Animated(Obj("Claim" + (k + 1) + "Glow", slot));
        }
        var pointer = Obj("Needle", home.SpinCan);
        // The needle starts at (0, 100), where Claim1 sits, with a radius-1 collider beside the
        // slots' radius-50 ones; _spinner links it back to the spin manager.
        pointer.transform.localPosition = new Vector3(0, 100, 0);
        pointer.AddComponent<needle>()._spinner = spin;
        pointer.AddComponent<CircleCollider2D>().radius = 1;
        Obj("WheelLights", home.SpinCan).AddComponent<ObjectRotate>();
        var spinButton = Btn("SpinBtn", home.SpinCan, spin.SpinBtnClick);
        // GoObj and PlayAgainObj are both children of the spin button, for the spin script to
        // switch between.
        spin.GoObj = Obj("GoObj", spinButton);
        spin.PlayAgainObj = Obj("PlayAgainObj", spinButton);
        spin.txt_Timer = Label("SpinTimer", home.SpinCan);
        Btn("SpinClose", home.SpinCan, home.SpinCloseBtnClick);
    }

    static void Chests(HomeManager home, CoinBoxManagerScript coinBox)
    {
        coinBox.boxopen = new Sprite("boxopen");
        coinBox.boxclose = new Sprite("boxclose");
        // The same panel is stored on both the coin box manager and home.
        coinBox.CoinBoxCan = home.BoxCointCan = Panel("CoinBoxCan");
        string[] prizes = { "200 coins", "5 power", "500 coins", "50 card points", "1000 coins" };
        for (int k = 0; k < 5; k++)
        {
            // Chests start non-interactable, with the closed sprite, a disabled animator and their
            // prize label hidden.
            var chest = Btn("ChestBtn" + (k + 1), coinBox.CoinBoxCan, coinBox.CoinBoxBtnClick, false);
            chest.GetComponent<Image>().sprite = coinBox.boxclose;
            Animated(chest).enabled = false;
            Label("Prize" + (k + 1), chest, prizes[k]).gameObject.SetActive(false);
            // Each chest is added to both AllButton and AllButton1.
            coinBox.AllButton.Add(chest);
            coinBox.AllButton1.Add(chest);
        }
        // The play-again button also starts non-interactable.
        coinBox.PlayAgaibtn = Btn("PlayAgaibtn", coinBox.CoinBoxCan, coinBox.PlayAgainButtonClick, false);
        Btn("CoinBoxClose", coinBox.CoinBoxCan, coinBox.CloseCoinBoxBtnClick);
    }

    static void CardSelection(HomeManager home, StoreManagerScript store)
    {
        home.CardSelectionCan = Panel("CardSelectionCan");
        var select = home.CardSelectionCan.AddComponent<CardSelectScript>();
        select.bgSprite = Sprites("CardSelectBG", 6);
        select.BGImg = Picture("CardSelectBGImg", home.CardSelectionCan);
        // Card1 is always interactable; Card2 to Card4 start off, each with a Lock picture.
        Btn("Card1", home.CardSelectionCan, () => select.CardBtnClick(1));
        var locked = new Button[3];
        for (int k = 2; k <= 4; k++)
        {
            // This copy of k keeps each closure's card count, since the loop variable is shared
            // across iterations.
            int cards = k;
            var card = Btn("Card" + k, home.CardSelectionCan, () => select.CardBtnClick(cards), false);
            Picture("Card" + k + "Lock", card, new Sprite("Lock"));
            // Index k - 2 maps Card2 to locked[0], so Card2, Card3 and Card4 fields get their
            // matching buttons below.
            locked[k - 2] = card.GetComponent<Button>();
        }
        select.Card2 = locked[0];
        select.Card3 = locked[1];
        select.Card4 = locked[2];
        select.TopCardPointObj = Obj("TopCardPointObj", home.CardSelectionCan);
        select.CardPoinText = Label("CardPoinText", select.TopCardPointObj);
        select.totalpowertxt = Label("totalpowertxt", home.CardSelectionCan);
        select.MorePowerBtn = Btn("MorePowerBtn", home.CardSelectionCan, select.PowerBtnClick);
        Picture("MorePowerIcon", select.MorePowerBtn);
        // The more-power button holds an icon, a "+" label and a mark picture.
        Label("MorePowerLabel", select.MorePowerBtn, "+");
        Picture("MorePowerMark", select.MorePowerBtn);
        Btn("CardSelectBuyMore", home.CardSelectionCan, store.CardSelectionBuyMoreCarBtnClick);
        Btn("CardSelectHome", home.CardSelectionCan, home.CardSelectionHomeBtnCLick);
    }

    static void Profile(HomeManager home, ProfileManagerScript profile)
    {
        home.ProfileCan = Dialog("ProfileCan", out var body);
        home.ProfileLevelPrText = Label("ProfileLevelPrText", body);
        home.ProfileLevelFillImage = Picture("ProfileLevelFillImage", body);
        home.ProfileLevelFillImage.fillAmount = 0;
        profile.leveltxt = Label("leveltxt", body);
        profile.TotalBingoText = Label("TotalBingoText", body);
        profile.TotalCardPlayed = Label("TotalCardPlayed", body);
        profile.TotalPowerTExt = Label("TotalPowerTExt", body);
        Btn("EditNameBtn", body, profile.EditNameBtnClick);
        Btn("EditProfileBtn", body, profile.EditProfileBtnClick);
        Btn("ProfileClose", body, home.CloseProfileButtonClick);

        profile.EditNameObj = Panel("EditNameObj", home.ProfileCan);
        Animated(profile.EditNameObj);
        // usernameEdit is the input field the console's "type usernameEdit TEXT" command fills; it
        // is found only while EditNameObj and ProfileCan are shown.
        profile.usernameEdit = Obj("usernameEdit", profile.EditNameObj).AddComponent<InputField>();
        Btn("EditNameYes", profile.EditNameObj, profile.EditYesBtnClick);
        Btn("EditNameNo", profile.EditNameObj, profile.EditNoBtnClick);

        profile.EditProfileObj = Panel("EditProfileObj", home.ProfileCan);
        Animated(profile.EditProfileObj);
        profile.TopProfileSub = Picture("TopProfileSub", profile.EditProfileObj).gameObject;
        Btn("EditProfileBack", profile.EditProfileObj, profile.EditProfileBackBtnClick);
        profile.AllProfile = Sprites("Avatar", 12);
        // Avatars 0 to 5 cost 0, and avatars 6 to 11 cost 500 to 3000 in steps of 500; each
        // button's price label shows this number.
        profile.Price = new List<int> { 0, 0, 0, 0, 0, 0, 500, 1000, 1500, 2000, 2500, 3000 };
        profile.AllProfileButton = Enumerable.Range(0, 12).Select(i =>
        {
            // Each call of the Select lambda has its own i, so Profile7 passes 7. ToArray builds
            // all twelve buttons now, each showing its avatar sprite.
            var avatar = Btn("Profile" + i, profile.EditProfileObj, () => profile.ProfileSelectBtnClick(i));
            avatar.GetComponent<Image>().sprite = profile.AllProfile[i];
            Picture("Profile" + i + "Lock", avatar, new Sprite("Lock"));
            Label("Profile" + i + "Price", avatar, profile.Price[i].ToString());
            Picture("Profile" + i + "Selected", avatar, new Sprite("Selected")).gameObject.SetActive(false);
            return avatar;
        }).ToArray();

        profile.BuyNowProfile = Panel("BuyNowProfile", home.ProfileCan);
        profile.buynowmaintext = Label("buynowmaintext", profile.BuyNowProfile);
        Btn("BuyProfileYes", profile.BuyNowProfile, profile.BuyNowYesBtnClick);
        Btn("BuyProfileNo", profile.BuyNowProfile, profile.BuyNowNoBtnClick);
    }

    // ---- scenes 1-4, a round with n cards ----

    static readonly int[][] Patterns =
    {
        new[] { 0, 1, 2, 3, 4 }, new[] { 5, 6, 7, 8, 9 }, new[] { 10, 11, 13, 14 }, new[] { 15, 16, 17, 18, 19 }, new[] { 20, 21, 22, 23, 24 },
        new[] { 0, 5, 10, 15, 20 }, new[] { 1, 6, 11, 16, 21 }, new[] { 2, 7, 17, 22 }, new[] { 3, 8, 13, 18, 23 }, new[] { 4, 9, 14, 19, 24 },
        new[] { 0, 6, 18, 24 }, new[] { 4, 8, 16, 20 }, new[] { 0, 4, 20, 24 },
        new[] { 0, 1, 5, 6 }, new[] { 3, 4, 8, 9 }, new[] { 15, 16, 20, 21 }, new[] { 18, 19, 23, 24 },
        new[] { 7, 11, 13, 17 }, new[] { 6, 8, 16, 18 }, new[] { 2, 10, 14, 22 },
    };

    static void Round(int n)
    {
        Sound();
        var manager = Obj("SceneManagerCard1");
        var game = manager.AddComponent<MainGameCard1Script>();
        // Card1 is always true; Card2 to Card4 turn on at n of at least 2, 3 and 4, so n = 3 sets
        // Card2 and Card3 only.
        game.Card1 = true;
        game.Card2 = n >= 2;
        game.Card3 = n >= 3;
        game.Card4 = n >= 4;
        game.AS = manager.AddComponent<AudioSource>();
        game.AS1 = manager.AddComponent<AudioSource>();
        var patterns = new[] { game.ptr1, game.ptr2, game.ptr3, game.ptr4, game.ptr5, game.ptr6, game.ptr7, game.ptr8, game.ptr9, game.ptr10,
            game.ptr11, game.ptr12, game.ptr13, game.ptr14, game.ptr15, game.ptr16, game.ptr17, game.ptr18, game.ptr19, game.ptr20 };
        // Patterns[i] fills game.ptr(i+1), both 20 long. Cells are indexed row by row, 0 top-left
        // to 24 bottom-right. The sets are rows, columns, diagonals, corners, corner 2x2 blocks
        // and three four-cell shapes, and none of them lists centre cell 12.
        for (int i = 0; i < patterns.Length; i++) patterns[i].AddRange(Patterns[i]);

        game.bgSprite = Sprites("RoundBG", 6);
        game.BGImg = Picture("BGImg", null);
        Obj("AllBall");
        // Clips and sprites are named 1 to 75, so index 0 of each list holds ball number 1.
        game.NumberAudio.AddRange(Enumerable.Range(1, 75).Select(v => new AudioClip(v.ToString())));
        game.ballsprite.AddRange(Enumerable.Range(1, 75).Select(v => new Sprite(v.ToString())));
        // The ready clips are named Ready0 to Ready5.
        game.noforready = Enumerable.Range(0, 6).Select(i => new AudioClip("Ready" + i)).ToArray();
        game.NoImg = Sprites("PenaltyNo", 6);
        game.NoImg1 = Sprites("ReadyNo", 6);
        game.WinAS = new AudioClip("WinAS");
        game.LoseAS = new AudioClip("LoseAS");
        game.TapAS = new AudioClip("TapAS");
        game.CoinAS = new AudioClip("CoinAS");
        game.WrongAS = new AudioClip("WrongAS");
        game.SeekBtnAS = new AudioClip("SeekBtnAS");
        game.CurrectAS = new AudioClip("CurrectAS");
        game.GoAs = new AudioClip("GoAs");
        game.wronging = new Sprite("wronging");
        game.pwsp1 = new Sprite("pwsp1");
        game.pwsp2 = new Sprite("pwsp2");
        game.pwsp3 = new Sprite("pwsp3");
        game.pwsp4 = new Sprite("pwsp4");
        game.obtnsp = new Sprite("obtnsp");
        game.xcoin = new Sprite("xcoin");
        game.xpcoin = new Sprite("xpcoin");
        game.CoinIcon = new Sprite("CoinIcon");
        game.TwoXCoinIcon = new Sprite("TwoXCoinIcon");
        game.TwoXPIcon = new Sprite("TwoXPIcon");
        game.InstanceWinIcon = new Sprite("InstanceWinIcon");
        game.BordBtnUp = new Sprite("BordBtnUp");
        game.BordBtnDown = new Sprite("BordBtnDown");

        Cards(game, n);
        Board(game);

        // The ball button starts non-interactable with its animator disabled.
        game.BallButton = Btn("BallButton", null, game.AddMoreBtnClick, false);
        Animated(game.BallButton).enabled = false;
        Label("BallButtonTitle", game.BallButton, "Balls");
        Label("BallButtonCount", game.BallButton);
        // The more-balls hint starts hidden.
        game.MoreBallText = Label("MoreBallText", null, "5 more balls: 100 coins").gameObject;
        game.MoreBallText.SetActive(false);

        // RDTS is a canvas holding StatNoImg, the picture for the ready number.
        game.RDTS = Obj("RDTS").AddComponent<Canvas>();
        game.StatNoImg = Picture("StatNoImg", game.RDTS.gameObject).gameObject;
        game.LoseCan = Panel("LoseCan").AddComponent<Canvas>();
        Picture("LoseBG", game.LoseCan.gameObject);
        // WinCanText holds, by index 0 to 4: coins, card points, xp, daubs and bingos.
        game.WinCanText = new[] { "Coins", "CardPoints", "Xp", "Daubs", "Bingos" }
            .Select(what => Label("Won" + what, game.LoseCan.gameObject)).ToArray();
        Btn("PlayAgain", game.LoseCan.gameObject, game.PlayAgainBtnclick);
        Btn("LoseHome", game.LoseCan.gameObject, game.GotoHome);
        game.ExitCan = Panel("ExitCan").AddComponent<Canvas>();
        Animated(game.ExitCan.gameObject);
        Btn("ExitYes", game.ExitCan.gameObject, game.EscapYasBtnClick);
        Btn("ExitNo", game.ExitCan.gameObject, game.EscapNoBtnClick);
        game.PuaseCan = Panel("PuaseCan").AddComponent<Canvas>();
        Animated(game.PuaseCan.gameObject);
        Btn("PauseResume", game.PuaseCan.gameObject, game.PuaseBackToGameBtnClick);
        Btn("PauseLobby", game.PuaseCan.gameObject, game.PuaseGoToLobbyBtnClick);
        Btn("PauseBtn", null, game.PuaseBtnClick);
        Btn("HomeBtn", null, game.HomeBtnClick);
        Btn("GiveUpBtn", null, game.TimerGameOverBtnClick);
        game.LvlCompleteTxt = Obj("LvlCompleteTxt");
        Animated(game.LvlCompleteTxt);
        Label("LvlCompleteText", game.LvlCompleteTxt);
        game.RateusCam = Panel("RateusCam");
        Btn("RateUs", game.RateusCam, game.RateUs);
        Btn("CloseRateUs", game.RateusCam, game.CLoseRateUs);

        // xxpcircle gets the 2x xp circle first, then the 2x coin circle.
        game.xxpcircle.Add(Picture("TwoXpCircle", null).gameObject);
        game.xxpcircle.Add(Picture("TwoXCoinCircle", null).gameObject);
        game.PowerSet = Obj("PowerSet");
        Picture("PowerIcon", game.PowerSet);
        Label("PowerCount", game.PowerSet);
        // The seek bar starts non-interactable with an empty fill, and its power picture and "+"
        // label are hidden.
        game.seekbarobj = Btn("seekbarobj", null, game.SeekBtnClick, false);
        Picture("SeekFill", game.seekbarobj).fillAmount = 0;
        Picture("SeekPower", game.seekbarobj).gameObject.SetActive(false);
        Picture("SeekHalf1", game.seekbarobj);
        Picture("SeekHalf2", game.seekbarobj);
        Label("SeekNoPower", game.seekbarobj, "+").gameObject.SetActive(false);
        // built last, so the store and settings dialogs are drawn over the round's canvases
        Store();
        // Settings builds its button and panel again as top-level objects, and only its help panel
        // is kept on game.
        game.HelpCan = Settings().HelpCan;
    }

    static void Cards(MainGameCard1Script game, int n)
    {
        for (int k = 1; k <= n; k++)
        {
            var card = Obj("Card" + k);
            var grid = Obj("Card" + k + "Grid", card);
            // cells goes to the card's script before the buttons fill it; the script holds this
            // same array, so it sees the buttons once the loop below runs.
            GameObject[] cells = new GameObject[25];
            Action<int> daub;
            Action bingo;
            if (k == 1)
            {
                // Card 1's handlers live on MainGameCard1Script itself; cards 2 to 4 each get
                // their own script on a SceneManagerCardK object.
                game.allbtn = cells;
                daub = game.BtnCLickEvent;
                bingo = game.BingoBtnClick;
            }
            else
            {
                var holder = Obj("SceneManagerCard" + k);
                if (k == 2) { var s = holder.AddComponent<MainGameCard2Script>(); s.allbtn = cells; daub = s.BtnCLickEvent; bingo = s.BingoBtnClick; }
                else if (k == 3) { var s = holder.AddComponent<MainGameCard3Script>(); s.allbtn = cells; daub = s.BtnCLickEvent; bingo = s.BingoBtnClick; }
                else { var s = holder.AddComponent<MainGameCard4Script>(); s.allbtn = cells; daub = s.BtnCLickEvent; bingo = s.BingoBtnClick; }
            }
            for (int i = 0; i < 25; i++)
            {
                // Copying i gives each cell's closure its own index; the shared for variable would
                // end at 25 for all.
                int cell = i;
                // Cell 12, the centre, is built non-interactable, matching the patterns that never
                // list it.
                cells[i] = Btn("Card" + k + "Cell" + i, grid, () => daub(cell), i != 12);
                Label("Card" + k + "Cell" + i + "No", cells[i]);
            }
            Btn("Card" + k + "Bingo", card, bingo);
            // Each card gets a hidden no-bingo panel, a penalty canvas with its number picture,
            // and a win canvas, handed to game by the switch below.
            var noBingo = Panel("NoBingoObj" + k, card);
            var penalty = Panel("Bedstorycan" + k, card).AddComponent<Canvas>();
            var penaltyNo = Picture("BadBingoNoImg" + k, penalty.gameObject).gameObject;
            var win = Panel("WinCan" + k, card).AddComponent<Canvas>();
            // The default case takes card 4, since k only reaches 1 to 4 here.
            switch (k)
            {
                case 1: game.NoBingoObj1 = noBingo; game.Bedstorycan = penalty; game.BadBingoNoImg1 = penaltyNo; game.WinCan = win; break;
                case 2: game.NoBingoObj2 = noBingo; game.Bedstorycan2 = penalty; game.BadBingoNoImg2 = penaltyNo; game.WinCan2 = win; break;
                case 3: game.NoBingoObj3 = noBingo; game.Bedstorycan3 = penalty; game.BadBingoNoImg3 = penaltyNo; game.WinCan3 = win; break;
                default: game.NoBingoObj4 = noBingo; game.Bedstorycan4 = penalty; game.BadBingoNoImg4 = penaltyNo; game.WinCan4 = win; break;
            }
        }
    }

    static void Board(MainGameCard1Script game)
    {
        var board = Obj("NumberBoard");
        Animated(board);
        game.alltext = Obj("alltext", board);
        var called = new Sprite("Called");
        // Board1 to Board75 hold the Called sprite with the Image disabled, so show lists no
        // sprite until a script enables it. Each child label shows its number.
        for (int v = 1; v <= 75; v++)
        {
            var number = Picture("Board" + v, game.alltext, called);
            number.enabled = false;
            Label("Board" + v + "No", number.gameObject, v.ToString());
        }
        // The board button gives game its Button component, not the object.
        game.BordBtn = Btn("BordBtn", null, game.NumberBordBtnClick).GetComponent<Button>();
    }

    // ---- scene 5, the tutorial ----

    static void Tutorial()
    {
        Sound();
        var tutorial = Obj("TutorialManager").AddComponent<TutorialScript>();
        // There are steps TutorialStep0 to TutorialStep8, all hidden; step 7 gets no button here.
        tutorial.AllCan = Enumerable.Range(0, 9).Select(i => Panel("TutorialStep" + i)).ToArray();
        tutorial.cardselect = Obj("cardselect", tutorial.AllCan[0]);
        // Both tutorial card buttons start hidden and call the same CardSelectionBtnClick.
        Btn("TutorialCard1", tutorial.cardselect, tutorial.CardSelectionBtnClick).SetActive(false);
        Btn("TutorialCard2", tutorial.cardselect, tutorial.CardSelectionBtnClick).SetActive(false);
        Btn("TutorialNumber1", tutorial.AllCan[1], tutorial.NumberBtnClick1);
        Btn("TutorialNumber2", tutorial.AllCan[2], tutorial.NumberBtnClick2);
        Btn("TutorialNumber3", tutorial.AllCan[3], tutorial.NumberBtnClick3);
        Btn("TutorialCoin", tutorial.AllCan[4], tutorial.CoinBtnClick);
        Btn("TutorialNumber4", tutorial.AllCan[5], tutorial.NumberBtnClick4);
        Btn("TutorialBingo", tutorial.AllCan[6], tutorial.BingoNthClick);
        Btn("TutorialPlayAgain", tutorial.AllCan[8], tutorial.PlayAgainBtnCLick);
        tutorial.BallObj = Obj("BallObj");
        Animated(tutorial.BallObj);
    }
}
