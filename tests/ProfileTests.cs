/*
 * Checks the profile and settings panels of the home scene through the Game harness. Where state
 * is only visual, the tests read sprite names and animator flags. The profile tests cover the
 * stats shown, editing the user name, and free versus bought avatars. The settings tests cover the
 * sound, music and notification toggles, the sound manager's volumes, and the help, rate and
 * more-games buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class ProfileTests
{
    /// <summary>
    /// Avatar choice shows only as a sprite, so its name is what gets compared.
    /// </summary>
    static string Sprite(string name) => Get(name).GetComponent<Image>().sprite.name;

    [Fact]
    public void TheProfileShowsStatsAndEditsTheName()
    {
        using var game = new Game(("Tutorial", 1), ("TotalBingo", 4), ("TotalCardPlay", 9), ("XpPrefs", 6));
        game.Click("ProfileBtn");
        // TotalPowerTExt shows the seeded 5 power, and 6 XP at level 1 reads 20%.
        Assert.Equal(("LE. \n1", "4", "9", "5", "20%"), (Text("leveltxt"), Text("TotalBingoText"), Text("TotalCardPlayed"), Text("TotalPowerTExt"), Text("ProfileLevelPrText")));
        game.Click("EditNameBtn");
        Assert.Equal("USER777", Get("usernameEdit").GetComponent<InputField>().text);
        // EditNameNo drops text typed through the console command, so the saved name stays.
        Assert.Null(Program.Command(new[] { "type", "usernameEdit", "Ann Lee" }));
        game.Click("EditNameNo");
        Assert.Equal("USER777", PlayerPrefs.GetString("UserName"));
        game.Wait(0.3f);
        Assert.False(Shown("EditNameObj"));
        game.Click("EditNameBtn");
        // Setting the field directly and then pressing Yes saves the name and updates the home
        // text at once.
        Get("usernameEdit").GetComponent<InputField>().text = "Ann";
        game.Click("EditNameYes");
        Assert.Equal(("Ann", "Ann"), (PlayerPrefs.GetString("UserName"), Text("UserNameTxt")));
        game.Click("ProfileClose");
        game.Wait(0.3f);
        Assert.False(Shown("ProfileCan"));
    }

    [Fact]
    public void AvatarsAreFreeForTheFirstSixAndBoughtWithCoinsAfter()
    {
        using var game = new Game(("Tutorial", 1));
        game.Click("ProfileBtn");
        game.Click("EditProfileBtn");
        // Avatars 0 to 5 are free, so the lock shows from Profile6 on.
        Assert.Equal((false, true), (Shown("Profile5Lock"), Shown("Profile6Lock")));
        game.Click("Profile3");
        Assert.Equal((3, "Avatar3", "Avatar3"), (Pref("ProfileSelect"), Sprite("topProfileImg"), Sprite("TopProfileSub")));
        Assert.True(Shown("Profile3Selected") && !Shown("Profile0Selected"));

        // Profile7 costs 1000. No keeps the coins and the earlier choice, while Yes takes 1500
        // down to 500 and selects avatar 7.
        game.Click("Profile7");
        Assert.Equal("You want to buy this profile using 1000 Coin.", Text("buynowmaintext"));
        game.Click("BuyProfileNo");
        Assert.Equal((1500, 3), (Pref("CoinPrefs"), Pref("ProfileSelect")));
        game.Click("Profile7");
        game.Click("BuyProfileYes");
        Assert.Equal((500, 1, 7, "Avatar7"), (Pref("CoinPrefs"), Pref("Profile7"), Pref("ProfileSelect"), Sprite("topProfileImg")));
        Assert.False(Shown("Profile7Lock") || Shown("BuyNowProfile"));

        // With 500 coins left, the next paid avatar is refused before any buy dialog opens. The
        // refusal panel's buy button leads to the coin store.
        game.Click("Profile8");
        Assert.True(Shown("ProfileNotEnoghCoinCan"));
        Assert.False(Shown("BuyNowProfile"));
        game.Click("ProfileNotEnoughBuy");
        Assert.True(Shown("CoinBuyStore") && !Shown("ProfileNotEnoghCoinCan"));
    }
}

public class SettingsTests
{
    /// <summary>
    /// Each toggle's state image is the object named after the button plus State.
    /// </summary>
    static string State(string name) => Get(name + "State").GetComponent<Image>().sprite.name;

    [Fact]
    public void TogglesSwitchTheirSpritesAndTheSoundManagersVolumes()
    {
        using var game = new Game(("Tutorial", 1));
        game.Click("SettingBtn");
        // The settings panel opens and closes through the animator's isclick flag, not through
        // being shown.
        Assert.True(Get("SettingCan").GetComponent<Animator>().GetBool("isclick"));
        // Notifications start off because the Game constructor resets Glob.isnoti.
        Assert.Equal(("On", "On", "Off"), (State("VolumeBtn"), State("MusicBtn"), State("NotificationButton")));
        var sound = SoundManagerScript.Instance;
        // With sound and music on, AS1 plays at 1 and AS3 at 0.3.
        Assert.Equal((1f, 0.3f), (sound.AS1.volume, sound.AS3.volume));
        game.Click("VolumeBtn");
        game.Click("MusicBtn");
        game.Click("NotificationButton");
        Assert.Equal((0, 0), (Pref("sound"), Pref("music")));
        Assert.Equal(("Off", "Off", "On"), (State("VolumeBtn"), State("MusicBtn"), State("NotificationButton")));
        Assert.Equal((0f, 0f, 0f), (sound.AS1.volume, sound.AS2.volume, sound.AS3.volume));
        game.Click("VolumeBtn");
        // Turning sound back on restores AS1 only. AS3 stays at 0 while music is off.
        Assert.Equal(("On", 1f, 0f), (State("VolumeBtn"), sound.AS1.volume, sound.AS3.volume));
        game.Click("CloseSetting");
        Assert.False(Get("SettingCan").GetComponent<Animator>().GetBool("isclick"));
    }

    [Fact]
    public void HelpRateAndMoreGamesOpen()
    {
        using var game = new Game(("Tutorial", 1));
        game.Click("SettingBtn");
        game.Click("HelpBtn");
        Assert.True(Shown("HelpCan"));
        game.Click("CloseHelp");
        Assert.False(Shown("HelpCan"));
        // Each opened address is printed as an open line, which Output captures for the checks
        // below.
        var log = Output(() =>
        {
            game.Click("RateUsBtn");
            game.Click("MoreGamesBtn");
        });
        Assert.Contains("open https://play.google.com/store/apps/details?id=com.example.cardgame", log);
        Assert.Contains("open market://details?id=Sample+Studio", log);
    }
}
