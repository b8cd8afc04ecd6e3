/*
 * Checks the menus shared by the gallery and game pages: settings, sound toggles, background,
 * about, help, language, the exit dialog, sharing and outside links. Tap and Back run 10 frames
 * after each input so panel slides finish before positions are read. Calls turns the recorded
 * activity calls for one method into "|"-joined argument strings, so a test can compare the exact
 * calls that were made.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    static void Tap(string name) { Host.Tap(Pages.Find(name)); Host.Frames(10); }
    static void Back() { Host.Key(KeyCode.Escape); Host.Frames(10); }
    static string ExitText => Pages.Get<TextMesh>("ExitText").text;
    static float Y(string name) => Pages.Find(name).transform.position.y;
    static string[] Calls(string method) => Host.ActivityCalls.Where(c => c.Method == method).Select(c => string.Join("|", c.Args)).ToArray();

    [Fact]
    public void SettingsMenuOpensAndClosesWithTheBanner()
    {
        Pages.Launch("GalleryPage");
        // Positions are read relative to the starting y, and the call log is cleared so only this
        // tap's calls are counted.
        float y = Y("SettingsContainer");
        Host.ActivityCalls.Clear();
        Tap("settingsButton");
        // Opening slides the container down 50 units and shows the banner once. It also logs an
        // analytics event and asks whether a reward video is ready.
        Assert.Equal(y - 50, Y("SettingsContainer"), 3);
        Assert.Equal(new[] { "" }, Calls("ShowBanner"));
        Assert.Contains("PodesiScenuDugmici***settingsButton", Calls("callFlurry"));
        Assert.Contains("", Calls("ImaLiVideoReward"));
        Tap("settingsButton");
        Assert.Equal(y, Y("SettingsContainer"), 3);
        Assert.Equal(new[] { "" }, Calls("HideBanner"));
    }

    [Fact]
    public void MusicAndEffectTogglesWriteTheirPrefsAndTheMusicFollows()
    {
        Pages.Launch("GalleryPage");
        var music = Pages.Get<AudioSource>("AudioHolder");
        // On a fresh install the first tap turns music on and plays it, so music defaults to off.
        // Effects default to on, since their first tap writes "OFF".
        Tap("MusicEffect");
        Assert.Equal("ON", PlayerPrefs.GetString("Sound"));
        Assert.True(music.isPlaying);
        Tap("MusicEffect");
        Assert.Equal("OFF", PlayerPrefs.GetString("Sound"));
        Assert.False(music.isPlaying);
        Tap("SoundEffect");
        Assert.Equal("OFF", PlayerPrefs.GetString("Effect"));
        Tap("SoundEffect");
        Assert.Equal("ON", PlayerPrefs.GetString("Effect"));
        Tap("MusicEffect");
        // With music back on, the second song button saves index 1 and plays that clip.
        Tap("PlayMusic2");
        Assert.Equal(1, PlayerPrefs.GetInt("SongNum"));
        Assert.Same(Pages.Get<AudioScript>("AudioHolder").muzika[1], music.clip);
        Assert.True(music.isPlaying);
        Host.Key(KeyCode.L);
        // Pressing L leaves the saved song index unchanged.
        Assert.Equal(1, PlayerPrefs.GetInt("SongNum"));
    }

    [Fact]
    public void BackgroundAboutAndHelpPanels()
    {
        Pages.Launch("GamePage");
        var background = Pages.Get<Renderer>("pozadina1").material;
        Tap("BackgroundOption");
        // The first background tap shows texture "2"; picking block 3 shows "3" and moves the
        // check there.
        Assert.Equal("2", background.mainTexture.name);
        Tap("BackgroundBlock3");
        Assert.Equal("3", background.mainTexture.name);
        Assert.True(Pages.Get<SpriteRenderer>("checkBackNum3/backCheck").enabled);
        Tap("AboutOption");
        // The about panel slides to y -80 and returns to 20 when its button is tapped; help slides
        // to -40.
        Assert.Equal(-80, Y("AboutContainer"), 3);
        Assert.StartsWith("Music License", Pages.Get<TextMesh>("credit").text);
        Tap("aboutButton");
        Assert.Equal(20, Y("AboutContainer"), 3);
        Tap("HelpOption");
        Assert.Equal(-40, Y("HelpGamesContainer"), 3);
    }

    [Fact]
    public void ALanguageTappedIsAppliedAndSavedAndBothPagesShowItAfterARestart()
    {
        Pages.Launch("GalleryPage");
        Tap("Jezik03");
        // Tapping language 3 saves 3 under "Jezik" and applies its texts at once.
        Assert.Equal(3, PlayerPrefs.GetInt("Jezik"));
        Assert.Equal(("No", "Si"), (Pages.j0.Prevod[0].text, Pages.j0.Prevod[1].text));
        // After a quit and a relaunch of either page, the saved language is applied again,
        // including the game page's own JeziciGame texts.
        Host.Quit();
        Pages.Relaunch("GalleryPage");
        Assert.Equal(("No", "Si"), (Pages.j0.Prevod[0].text, Pages.j0.Prevod[1].text));
        Pages.Relaunch("GamePage");
        Assert.Equal(("No", "Si"), (Pages.j0.Prevod[0].text, Pages.j0.Prevod[1].text));
        Assert.Equal("Altri Giochi", Pages.Get<JeziciGame>("empty_LevelControl").Prevod[1].text);
    }

    [Fact]
    public void BackOpensTheExitDialogWhoseTextDependsOnSceneAndOption()
    {
        Pages.Launch("GalleryPage");
        float x = Pages.Find("EndObjectContainer").transform.position.x;
        Back();
        Assert.Equal("Quit the game?", ExitText);
        // Back slides the exit dialog left 10 units with the gallery's text; No slides it back,
        // and Yes asks the host to quit.
        Assert.Equal(x - 10, Pages.Find("EndObjectContainer").transform.position.x, 3);
        Tap("NoButton");
        Assert.Equal(x, Pages.Find("EndObjectContainer").transform.position.x, 3);
        Back();
        Tap("yesButton");
        Assert.True(Host.QuitRequested);

        Pages.Launch("GamePage");
        Back();
        // On the game page the dialog asks about leaving, and a second Back closes it.
        Assert.Equal("Leave this puzzle?", ExitText);
        Back();
        Tap("RestartOption");
        Assert.Equal("Start this puzzle again?", ExitText);
        Tap("NoButton");
        Tap("HomeOption");
        // Restart and Home reuse the same dialog with their own text. Yes on the leave question
        // loads the gallery instead of quitting.
        Assert.Equal("Go back to the gallery?", ExitText);
        Tap("NoButton");
        Back();
        Assert.Equal("Leave this puzzle?", ExitText);
        Tap("yesButton");
        Assert.Equal("GalleryPage", Application.loadedLevelName);
        Assert.False(Host.QuitRequested);
    }

    [Fact]
    public void BackClosesOpenPanelsInTheOrderTheyOpened()
    {
        Pages.Launch("GalleryPage");
        float settings = Y("SettingsContainer"), help = Y("HelpGamesContainer");
        Tap("settingsButton");
        Tap("HelpOption");
        // Help opened from settings slides 60 units down.
        Assert.Equal(help - 60, Y("HelpGamesContainer"), 3);
        Back();
        Assert.Equal(help, Y("HelpGamesContainer"), 3);
        // The first Back closes only help and leaves settings open; the next closes settings
        // without showing the dialog.
        Assert.Equal(settings - 50, Y("SettingsContainer"), 3);
        Back();
        Assert.Equal(settings, Y("SettingsContainer"), 3);
        Assert.Equal("", ExitText);
        Back();
        // With nothing left open, Back brings up the quit question.
        Assert.Equal("Quit the game?", ExitText);
    }

    [Fact]
    public void SharingWallpaperAndFacebookGoThroughTheActivity()
    {
        Pages.Launch("GamePage");
        Assert.False(fb_.isInit);
        Host.Frames(60);
        // SDK setup is not done at launch but is done 60 frames later.
        Assert.True(fb_.isInit);
        Tap("Share");
        // The first share reports a failure to the activity with its message and title.
        Assert.Equal(new[] { "Sharing on Facebook failed|Facebook" }, Calls("CheckFaceShare"));
        Facebook.FB.LoginCancelled = true;
        Tap("Share");
        Tap("Share");
        // With login cancelled, each of the three share taps logs a login attempt.
        Assert.Equal(3, Host.Log.Count(l => l == "Log In"));
        Tap("SetWall");
        string dir = Path.Combine(Pages.DataDir, "Puzzle");
        Assert.Equal(new[] { dir + "/Wallpaper.png" }, Calls("wallpaper"));
        Assert.Equal(new[] { "The wallpaper is set" }, Calls("CheckWallpaper"));
        // Setting the wallpaper writes the PNG under Puzzle, passes its path to the activity and
        // reports the success text.
        Assert.True(File.Exists(Path.Combine(dir, "Wallpaper.png")));
        Tap("ProOption");
        Tap("Pro");
        // The Pro share sends two image paths in one call.
        Assert.Equal(new[] { dir + "/CPhoto1.png", dir + "/CPhoto2.png" }, Calls("Share"));
        Tap("btnFace");
        Assert.Equal(new[] { dir + "/Facebook.png" }, Calls("facebook"));
    }

    [Fact]
    public void LinksOpenTheirAddressesAndTheMarketPicksTheDeveloperPage()
    {
        Pages.Launch("GalleryPage", _ => PlayerPrefs.SetString("market", "amazon"));
        // Each listed button opens one address, in tap order. With the market pref set, "More" and
        // "googlePlay" open the same market-specific page.
        foreach (var name in new[] { "More", "googlePlay", "moreGames1", "rate", "facebook", "googlePlus", "wizards", "PrivacyPolicy" }) Tap(name);
        Assert.Equal(new[]
        {
            "http://www.amazon.com/gp/mas/dl/android?p=com.example.app1&showAll=1", "http://www.amazon.com/gp/mas/dl/android?p=com.example.app1&showAll=1",
            "https://play.google.com/store/apps/details?id=com.example.app5&hl=en", "https://play.google.com/store/apps/details?id=com.example.app2",
            "https://www.facebook.com/ExampleStudioGames", "https://plus.google.com/u/0/000000000000000000000/posts", "http://studio.example",
            "https://studio.example/privacy-policy/"
        }, Host.OpenedUrls);
        PlayerPrefs.SetString("market", "samsung");
        // After the market pref changes, the developer button builds its address for the new
        // market.
        Tap("MoreD");
        Assert.Equal("samsungapps://SellerDetail/SELLER_ID", Host.OpenedUrls.Last());
    }
}
