/*
 * Runs one test on the splash screen with 0.1-second frames. After seven frames no level has
 * loaded and four prefs are set; the eighth frame loads GalleryPage.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void SplashSetsItsPrefsAndAsksForTheGalleryAfterSevenTenthsOfASecond()
    {
        Host.Reset(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "puzzle-tests", "start"));
        Host.DeltaTime = 0.1f;
        new GameObject("splashScreen").AddComponent<splashScreen>();
        Host.Frames(7);
        Assert.Empty(Host.LoadedLevels);
        Assert.Equal(("Yes", "Yes", "ravne", "googleplay"), (PlayerPrefs.GetString("Preskoci_Interstitial_Home"), PlayerPrefs.GetString("PrviUlazReklama"), PlayerPrefs.GetString("Mode"), PlayerPrefs.GetString("market")));
        Host.Frames(1);
        Assert.Equal(new[] { "GalleryPage" }, Host.LoadedLevels);
        Assert.Equal("GalleryPage", Application.loadedLevelName);
        // Puts the frame time back to one thirtieth of a second for later tests.
        Host.DeltaTime = 1 / 30f;
    }
}
