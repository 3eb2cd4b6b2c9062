/*
 * Drives the menu, garage and track-select screens with Run commands and checks three kinds of
 * evidence: saved PlayerPrefs values, the GUI.Drawn records of what was drawn (kind, rectangle,
 * content), and printed lines for sounds, scene loads, URLs and the activity indicator. xUnit
 * builds a new instance for each test, so Game's constructor calls Host.Start before each one.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
    [Fact]
    public void MainMenuShowsSavedStatsAndSavesThreeLaps()
    {
        // No scene is loaded, so this runs in the scene Host.Start opens. NumberofLap is never set
        // here, so the 3 it holds afterwards is written by the menu itself. SelectedTrack 1 is
        // shown as Snow Hills with 3 laps and 3.5 Km.
        Run("pref Toatal Coins 1234", "pref Race Wins 5", "pref CarNumber 3", "pref SelectedTrack 1", "frames 2");

        Assert.Equal(3, PlayerPrefs.GetInt("NumberofLap"));
        Assert.Contains("Label (861,13,350,200) 1234", GUI.Drawn);
        Assert.Contains("Label (961,61,350,200) 5", GUI.Drawn);
        Assert.Contains("Texture (380,525,145,70) texture", GUI.Drawn);
        Assert.Contains("Label (51,191,1000,1000) Snow Hills", GUI.Drawn);
        Assert.Contains("Label (231,251,600,600) 3", GUI.Drawn);
        Assert.Contains("Label (171,361,600,600) 3.5 Km", GUI.Drawn);
    }

    [Theory]
    [InlineData("MainMenu", 250, "Car Garage")]
    [InlineData("MainMenu", 370, "Tracks")]
    [InlineData("MainMenu", 470, "Settings")]
    [InlineData("Tracks", 160, "MainMenu")]
    [InlineData("Tracks", 270, "Car Garage")]
    [InlineData("Tracks", 495, "Settings")]
    [InlineData("Settings", 160, "MainMenu")]
    [InlineData("Settings", 270, "Car Garage")]
    [InlineData("Settings", 380, "Tracks")]
    public void MenuButtonsLoadTheirScenesWithTheMenuSound(string menu, int y, string scene)
    {
        // Every button sits at x 850, and only y differs from row to row. Each case checks both
        // the target scene and the click sound.
        string printed = Run("load " + menu, "frames 1", "click 850 " + y, "frames 1");

        Assert.Equal(scene, Player.LoadedScene);
        Assert.Contains("Sound plays menuSoundClip", printed);
    }

    [Theory]
    [InlineData(0, "CarScene")]
    [InlineData(1, "desrt")]
    [InlineData(2, "Map3")]
    public void RaceButtonGoesThroughLoadingToTheSelectedTrack(int track, string scene)
    {
        string printed = Run("pref SelectedTrack " + track, "frames 1", "click 120 700", "frames 1");

        // Only the race sound line and lines starting with Scene are kept, each cut before " at".
        // The equality then fixes the order: the sound, then the Loading scene, then the track
        // chosen by SelectedTrack.
        Assert.Equal(new[] { "Sound plays raceSoundClip", "Scene Loading", "Scene " + scene }, printed.Split('\n').Where(l => l.Contains("raceSound") || l.StartsWith("Scene")).Select(l => l.Split(" at")[0].Trim()));
    }

    [Theory]
    [InlineData("MainMenu", "Button (15,460,199,199) Icon", "click 20 470", "click 5 480", "com.example.promoapp")]
    [InlineData("Tracks", "Button (40,540,199,199) Icon", "click 45 550", "click 12 545", "com.example.otherapp")]
    public void PromoIconSwingsOpensTheStoreAndHidesOnTheCross(string scene, string icon, string clickIcon, string clickCross, string app)
    {
        Run("load " + scene, "frames 201");
        Assert.Contains(icon, GUI.Drawn);

        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=" + app, Run(clickIcon));

        Run(clickCross, "frames 1");
        Assert.DoesNotContain(GUI.Drawn, c => c.EndsWith(" Icon") || c.EndsWith(" Cross"));
    }

    [Fact]
    public void UpgradesCostThousandCoinsUpToFull()
    {
        Run("frames 1", "pref Toatal Coins 2500", "pref CarNumber 1");

        // With 2500 coins, three speed upgrades end at 500 coins: two succeed at 1000 each and the
        // third is refused. CarNumber 1 makes the upgrades land on the Car2 keys.
        Run("send Menu UpdateCarSpeed", "send Menu UpdateCarSpeed", "send Menu UpdateCarSpeed");
        Assert.Equal(284, PlayerPrefs.GetInt("Car2 Speed"));
        Assert.Equal(500, PlayerPrefs.GetInt("Toatal Coins"));

        Run("pref Toatal Coins 5000", "pref Car2 Brakes 426");
        // Brakes already at 426 report Fully Upgraded. Coins drop only from 5000 to 4000, so the
        // refused brake upgrade costs nothing.
        Assert.Contains("Fully Upgraded", Run("send Menu UpdateCarBrakes"));
        Run("send Menu UpdateCarAcceleration");
        Assert.Equal(426, PlayerPrefs.GetInt("Car2 Brakes"));
        Assert.Equal(142, PlayerPrefs.GetInt("Car2 Acceleration"));
        Assert.Equal(4000, PlayerPrefs.GetInt("Toatal Coins"));
    }

    [Fact]
    public void TrackSelectBrowsesKeepsLapsInRangeAndSaves()
    {
        Run("load Tracks", "frames 1", "click 720 420", "click 720 420", "click 720 420", "click 270 420");
        Run("click 720 550", "click 720 550");
        Assert.Equal(4, PlayerPrefs.GetInt("NumberofLap"));
        // Four decrements from 4 would reach 0, but the count stops at 1.
        Run("click 670 550", "click 670 550", "click 670 550", "click 670 550");
        Assert.Equal(1, PlayerPrefs.GetInt("NumberofLap"));

        string printed = Run("click 560 690");

        Assert.Equal(1, PlayerPrefs.GetInt("SelectedTrack"));
        Assert.Equal("MainMenu", Player.LoadedScene);
        Assert.Contains("Sound plays selectSoundClip", printed);
    }

    [Fact]
    public void MenuCacheRemoverShowsTheIndicatorUntilTheNextMenu()
    {
        Run("frames 1");

        Assert.Contains("Activity indicator started", Run("send Menu CacheRemover", "frames 1"));
        // The indicator started by CacheRemover keeps running until MainMenu is loaded again.
        Assert.Contains("Activity indicator stopped", Run("load MainMenu", "frames 1"));
    }
}
