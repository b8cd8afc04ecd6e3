/*
 * Plays the gallery page end to end. Each test launches the page, sometimes with prefs preset in a
 * setup callback. It then taps, drags or sends the messages the phone activity would send to
 * "_init" or "AndroidSlika". Results are checked through prefs, renderer state, the activity calls
 * recorded by Host and the loaded level name. StartOptions and Sprajtovi read live objects from
 * the launched page, so they are valid only after Pages.Launch.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GalleryPageTests
{
    /// <summary>
    /// The start-options panel is shown exactly when the game can begin for the chosen picture; its
    /// activeSelf is the signal.
    /// </summary>
    static GameObject StartOptions => Pages.Get<GalleryScene>("Main Camera").startOptions;
    /// <summary>
    /// Sprite table of PodesiScenu; the icons and check marks are compared to its entries by
    /// identity.
    /// </summary>
    static Sprite[] Sprajtovi => Pages.Get<PodesiScenu>("SetSettings").sprajtovi;

    [Fact]
    public void OpeningMarksFreePicturesShowsTicksThumbnailsAndToggles()
    {
        // The callback runs before the page starts. It marks picture 5 as completed, unlocks
        // picture 8, turns music on and effects off.
        Pages.Launch("GalleryPage", _ => { PlayerPrefs.SetString("5", "presao"); PlayerPrefs.SetString("slika8", "otkljucan"); PlayerPrefs.SetString("Sound", "ON"); PlayerPrefs.SetString("Effect", "OFF"); });
        // Opening the page alone marks these listed pictures as unlocked.
        Assert.All(new[] { 1, 6, 13, 18, 25, 30, 37, 42 }, i => Assert.Equal("otkljucan", PlayerPrefs.GetString("slika" + i)));
        // The "zakljucan" default is returned when the key is missing, so this passes only if
        // picture 7 was never written.
        Assert.Equal("zakljucan", PlayerPrefs.GetString("slika7", "zakljucan"));
        // The buy badge is hidden on both a free picture and the preset-unlocked picture 8, and
        // stays on the locked picture 9.
        Assert.False(Pages.Get<SpriteRenderer>("slika1/Kupi").enabled);
        Assert.False(Pages.Get<SpriteRenderer>("slika8/Kupi").enabled);
        Assert.True(Pages.Get<SpriteRenderer>("slika9/Kupi").enabled);
        // The completion tick follows the "5" = "presao" preset; picture 4, with no entry, has
        // none.
        Assert.True(Pages.Get<SpriteRenderer>("slika5/Presao").enabled);
        Assert.False(Pages.Get<SpriteRenderer>("slika4/Presao").enabled);
        Assert.All(Enumerable.Range(1, 48), i => Assert.Equal(i.ToString(), Pages.Get<SpriteRenderer>("slika" + i).sprite.name));
        Assert.Same(Sprajtovi[4], Pages.Get<SpriteRenderer>("MusicEffect/musicIcon").sprite);
        Assert.Same(Sprajtovi[3], Pages.Get<SpriteRenderer>("SoundEffect/soundicon").sprite);
        Assert.True(Pages.Get<AudioSource>("AudioHolder").isPlaying);
        // A first open makes no interstitial call. Writing "No" to the skip pref and reloading
        // makes one with "BackToHome" within two frames.
        Assert.DoesNotContain(Host.ActivityCalls, c => c.Method == "Eclipse_Reklame");

        PlayerPrefs.SetString("Preskoci_Interstitial_Home", "No");
        Host.LoadLevel("GalleryPage");
        Host.Frames(2);
        Assert.Contains(Host.ActivityCalls, c => c.Method == "Eclipse_Reklame" && (string)c.Args[0] == "BackToHome");
    }

    [Fact]
    public void TurningThePhoneKeepsTheGalleryPictures()
    {
        Pages.Launch("GalleryPage");
        Host.SetScreen(800, 480);
        // After a landscape resize, every picture must still show its own numbered sprite.
        Host.Frames();
        Assert.All(Enumerable.Range(1, 48), i => Assert.Equal(i.ToString(), Pages.Get<SpriteRenderer>("slika" + i).sprite.name));
    }

    [Fact]
    public void TappingAFreePictureOpensItsStartOptionsAndPlayStartsTheGame()
    {
        Pages.Launch("GalleryPage");
        Host.Tap(Pages.Find("slika3"));
        // Tapping free picture 3 stores its name and path and marks a new game rather than a saved
        // one.
        Assert.Equal(("3", "slika3", "No"), (PlayerPrefs.GetString("NazivSlike"), PlayerPrefs.GetString("Staza"), PlayerPrefs.GetString("LoadGame")));
        Assert.True(StartOptions.activeSelf);
        Assert.Equal("3", Pages.Get<Renderer>("PrevewSlike").material.mainTexture.name);
        // The default slider level gives 4 pieces, and the game started below builds exactly 4.
        Assert.Equal("Pieces: 4", Pages.Get<TextMesh>("PuzzleModeNames").text);
        Host.Tap(Pages.Find("FirstPlayButton"));
        // 40 frames allow the page transition to finish before the loaded level is checked.
        Host.Frames(40);
        Assert.Equal("GamePage", Application.loadedLevelName);
        Assert.Equal(4, Pages.Get<Puzzle>("empty_LevelControl").dictionary.Count);
    }

    [Fact]
    public void TappingThePictureOfASavedGameGoesStraightToIt()
    {
        // When the saved path equals the tapped picture and LoadGame is "Yes", the tap skips the
        // start options and keeps the save flag.
        Pages.Launch("GalleryPage", _ => { PlayerPrefs.SetString("Staza", "slika3"); PlayerPrefs.SetString("LoadGame", "Yes"); });
        Host.Tap(Pages.Find("slika3"));
        Assert.Equal("GamePage", Application.loadedLevelName);
        Assert.Equal("Yes", PlayerPrefs.GetString("LoadGame"));
    }

    [Fact]
    public void AVerticalSwipeScrollsTheGalleryInsteadOfChoosing()
    {
        Pages.Launch("GalleryPage");
        float y = Pages.Find("down").transform.position.y;
        Vector3 from = Pages.Screen(Pages.Find("slika3").transform.position);
        // An 80-pixel vertical drag that starts on a picture scrolls the "down" container by one
        // world unit and selects nothing.
        Host.Drag(from, from + new Vector3(0, 80, 0));
        Assert.Equal(y + 1, Pages.Find("down").transform.position.y, 2);
        Assert.Equal("", PlayerPrefs.GetString("NazivSlike"));
        Assert.False(StartOptions.activeSelf);
    }

    [Fact]
    public void TheSliderSnapsToTheLevelOfItsBandAndLabelsThePieces()
    {
        Pages.Launch("GalleryPage");
        Host.Tap(Pages.Find("slika1"));
        var masks = Pages.Get<PomeranjeStranice>("Main Camera").maskeZaSlike;
        // Each case gives a target x, the level it falls in, the piece-count label and the x the
        // slider snaps to. For example, 2.01 gives level 10 with 256 pieces at 2.18, while -1.69
        // and -1.70 fall either side of a band edge: level 2 at -1.696 and level 1 at -2.18.
        foreach (var (x, level, label, left) in new[] { (2.01f, 10, "256", 2.18f), (1.70f, 9, "196", 1.692f), (-1.69f, 2, "9", -1.696f), (-1.70f, 1, "4", -2.18f) })
        {
            GameObject slider = Pages.Find("slajder");
            Vector3 from = Pages.Screen(slider.transform.position);
            // The drag amount is the screen distance from the slider's current x to the target x,
            // both taken at y 0, so the slider moves only sideways.
            Host.Drag(from, from + Pages.Screen(new Vector3(x, 0, 0)) - Pages.Screen(slider.transform.position.With(y: 0)));
            Assert.Equal(level, PlayerPrefs.GetInt("PuzzleLEvel"));
            Assert.Equal("Pieces: " + label, Pages.Get<TextMesh>("PuzzleModeNames").text);
            Assert.Equal(left, slider.transform.position.x, 3);
            // The preview mask is the entry for the chosen level, indexed from zero.
            Assert.Same(masks[level - 1], Pages.Get<SpriteRenderer>("maskaZaIgru").sprite);
        }
    }

    [Fact]
    public void PieceShapeOptionsWriteTheModeAndMoveTheChecks()
    {
        Pages.Launch("GalleryPage");
        Host.Tap(Pages.Find("slika1"));
        Host.Tap(Pages.Find("Ravne"));
        Assert.Equal("ravne", PlayerPrefs.GetString("Mode"));
        Assert.Same(Sprajtovi[41], Pages.Get<SpriteRenderer>("checkElegant1").sprite);
        // With level 1 still chosen, flat pieces show mask "11" and round ones mask "1", while the
        // check mark moves between the two options.
        Assert.Equal("11", Pages.Get<SpriteRenderer>("maskaZaIgru").sprite.name);
        Host.Tap(Pages.Find("Oble"));
        Assert.Equal("oble", PlayerPrefs.GetString("Mode"));
        Assert.Same(Sprajtovi[41], Pages.Get<SpriteRenderer>("checkClassic1").sprite);
        Assert.Equal("1", Pages.Get<SpriteRenderer>("maskaZaIgru").sprite.name);
    }

    [Fact]
    public void ALockedPictureAsksForTheRewardVideoAndOpensWhenOneIsReady()
    {
        Pages.Launch("GalleryPage");
        Host.Tap(Pages.Find("slika9"));
        Assert.False(StartOptions.activeSelf);
        // A locked picture moves the video prompt in front of the scene instead of opening the
        // start options.
        Assert.Equal(new Vector3(0, 0, -40), Pages.Find("PitalicaVideo").transform.position);
        Host.Tap(Pages.Find("PitalicaVideo/WatchButton"));
        // Before any video is reported ready, the watch button only shows the no-video texts and
        // asks the activity again.
        Assert.Equal(("No video", "Locked puzzle"), (Pages.Get<TextMesh>("WatchButton/watchvideo1").text, Pages.Get<TextMesh>("WatchButton/watchvideo2").text));
        Assert.Contains(Host.ActivityCalls, c => c.Method == "ImaLiVideoReward");

        // After the activity answers "ima", the next tap unlocks picture 9 at once and asks the
        // activity to show the reward video.
        Pages.Find("_init").SendMessage("IZ_AS_DaLiImaVideo", "ima");
        Host.Tap(Pages.Find("PitalicaVideo/WatchButton"));
        Assert.Equal("otkljucan", PlayerPrefs.GetString("slika9"));
        Assert.False(Pages.Get<SpriteRenderer>("slika9/Kupi").enabled);
        Assert.Contains(Host.ActivityCalls, c => c.Method == "ShowRewardVide0");
    }

    [Fact]
    public void AWatchedVideoReportedByTheActivityUnlocksThePicture()
    {
        Pages.Launch("GalleryPage");
        Host.Tap(Pages.Find("slika8"));
        // A watched-video report unlocks the last tapped picture, hides its buy badge and opens
        // its start options.
        Pages.Find("_init").SendMessage("IZ_AS_OdgledanVideo", "");
        Assert.Equal("otkljucan", PlayerPrefs.GetString("slika8"));
        Assert.False(Pages.Get<SpriteRenderer>("slika8/Kupi").enabled);
        Assert.True(StartOptions.activeSelf);
    }

    [Fact]
    public void NextGameOnALockedPictureGoesThroughTheVideoToTheGallery()
    {
        // From picture 6, NextGame targets picture 7, which is locked on a fresh install, so the
        // prompt appears at z -1250.
        Pages.Launch("GamePage", _ => PlayerPrefs.SetString("NazivSlike", "6"));
        Host.Tap(Pages.Find("NextGame"));
        Assert.Equal(new Vector3(0, 0, -1250), Pages.Find("PitalicaVideo").transform.position);
        Pages.Find("_init").SendMessage("IZ_AS_DaLiImaVideo", "ima");
        Host.Tap(Pages.Find("PitalicaVideo/WatchButtonNew"));
        Host.Frames(2);
        // The reward unlocks picture 7, makes it the current picture and returns to the gallery
        // with its start options open.
        Assert.Equal(("7", "otkljucan"), (PlayerPrefs.GetString("NazivSlike"), PlayerPrefs.GetString("slika7")));
        Assert.Equal("GalleryPage", Application.loadedLevelName);
        Assert.True(StartOptions.activeSelf);
        Assert.False(Pages.Get<SpriteRenderer>("slika7/Kupi").enabled);
    }

    [Fact]
    public void ThePhoneTileAsksTheActivityForAPictureThenPlaysThePickedOne()
    {
        Pages.Launch("GalleryPage");
        Host.Tap(Pages.Find("AndroidSlika"));
        // The first tap only asks the activity to pick an image; the page stays in the gallery.
        Host.Frames(2);
        Assert.Contains(Host.ActivityCalls, c => c.Method == "pickImage");
        Assert.Equal("GalleryPage", Application.loadedLevelName);
        string file = Path.Combine(Directory.CreateDirectory(Pages.DataDir).FullName, "phone.png");
        File.WriteAllBytes(file, new Texture2D(12, 24).EncodeToPNG());
        // A path to a missing file logs an error and leaves SetPhoneImage false.
        Pages.Find("AndroidSlika").SendMessage("PostaviSliku", Pages.DataDir + "/missing.png");
        Host.Frames(2);
        Assert.Contains(Host.Log, l => l.StartsWith("Couldn't open file"));
        Assert.False(PodesiScenu.SetPhoneImage);

        Pages.Find("AndroidSlika").SendMessage("PostaviSliku", file);
        Host.Frames(2);
        // A readable 12 by 24 PNG is loaded at its own size into Postavi.teks.
        Assert.Equal((12, 24), (Postavi.teks.width, Postavi.teks.height));
        Assert.True(PodesiScenu.SetPhoneImage);
        Assert.True(StartOptions.activeSelf);
        Host.Tap(Pages.Find("AndroidSlika"));
        Host.Frames(40);
        Assert.Equal("GamePage", Application.loadedLevelName);
        // The game puzzles the same texture object that was picked.
        Assert.Same(Postavi.teks, Puzzle.IMG);
        var puzzle = Pages.Get<Puzzle>("empty_LevelControl");
        // The picked image gets 8 pieces, not the 4 a gallery picture gets at the same start.
        Assert.Equal(8, puzzle.dictionary.Count);
        // Dropping each piece at zero offset from its place snaps it in, until none are left.
        while (puzzle.dictionary.Count > 0)
            Pages.DragPiece(puzzle.dictionary.Keys.First(), Vector3.zero);
        Host.Frames(60);
        Assert.Same(Postavi.teks, Pages.Get<SpriteRenderer>("GallerySetPhoto").sprite.texture);
        // Finishing the phone picture shows it on the end screen but writes no completion mark
        // under "1".
        Assert.Equal("", PlayerPrefs.GetString("1"));
    }
}

static class VectorExtensions
{
    /// <summary>
    /// Copies x and z and replaces only y.
    /// </summary>
    public static Vector3 With(this Vector3 v, float y) => new Vector3(v.x, y, v.z);
}
