/*
 * Exercises the settings screen and the Sound object: progress bars, volume prefs, the
 * transmission choice, the music and FX toggles, and cache clearing. Source(i) reads the i-th
 * AudioSource on the first player object: 0 carries music, 1 and 2 follow the FX volume, and 3
 * plays skidding.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SettingsTests : Game
{
    [Fact]
    public void SettingsScreenRestoresBarsShowsCoinsAndAsksForTheBanner()
    {
        // With no saved value, the music bar is drawn at its full 320 width, while the FX bar
        // takes the saved 64.
        string printed = Run("pref Toatal Coins 700", "pref xForProgressBar_FX 64", "load Settings", "frames 1");

        Assert.Contains("AdMob: banner shown", printed);
        Assert.Contains("Label (901,16,350,200) 700", GUI.Drawn);
        Assert.Contains("Texture (92,437,320,22) progressBar_Music", GUI.Drawn);
        Assert.Contains("Texture (92,510,64,21) progressBar_FX", GUI.Drawn);
    }

    [Fact]
    public void VolumeButtonsStepTheBarsAndVolumesAndTheEngineFollows()
    {
        // One minus click takes the music bar from 320 to 288, and the volume becomes 0.25 ×
        // 288/320 = 0.225. One plus click returns it to the 0.25 maximum.
        Run("load Settings", "frames 1", "click 60 450");
        Assert.Equal(288, PlayerPrefs.GetInt("xForProgressBar_Music"));
        Assert.Equal(0.225f, PlayerPrefs.GetFloat("backGroundVolume"), 4);
        Run("click 430 450");
        Assert.Equal(0.25f, Source(0).volume, 4);

        // FX uses the same 32-pixel steps without the 0.25 factor: two minus clicks give 256, and
        // 256/320 = 0.8. Three plus clicks from 256 stop at 320, giving volume 1.
        Run("click 60 520", "click 60 520");
        Assert.Equal(256, PlayerPrefs.GetInt("xForProgressBar_FX"));
        Assert.Equal(0.8f, PlayerPrefs.GetFloat("fxSoundVolume"), 4);
        Assert.Equal(0.8f, Source(1).volume, 4);
        Assert.Equal(0.8f, Source(2).volume, 4);

        Run("click 430 520", "click 430 520", "click 430 520");
        Assert.Equal(320, PlayerPrefs.GetInt("xForProgressBar_FX"));
        Assert.Equal(1f, Source(1).volume);
    }

    [Fact]
    public void TransmissionButtonsSaveTheirChoice()
    {
        Run("load Settings", "frames 1", "click 500 290");
        Assert.Equal(0, PlayerPrefs.GetInt("tranmission"));
        Assert.Equal(1, PlayerPrefs.GetInt("set_Manual_Texture"));

        Run("click 200 290");
        Assert.Equal(1, PlayerPrefs.GetInt("tranmission"));
        Assert.Equal(1, PlayerPrefs.GetInt("set_Auto_Texture"));
        Assert.Equal(0, PlayerPrefs.GetInt("set_Manual_Texture"));
    }

    [Fact]
    public void MusicAndFXTurnOffAndBackOn()
    {
        Run("pref fxSoundVolume 0.5", "load Settings", "frames 1", "click 700 600", "click 700 690");
        Assert.Equal(0f, Source(0).volume);
        Assert.Equal(0f, Source(1).volume);
        // With FX off, button sounds still play, but at volume 0.
        Assert.Contains("Sound plays settingsSoundClip at volume 0,", Run("click 200 290"));

        // Turning both back on restores music to 0.25, the full-bar value, and FX to the saved
        // 0.5.
        Run("click 300 600", "click 300 690");
        Assert.Equal(0.25f, Source(0).volume);
        Assert.Equal(0.5f, Source(1).volume);
        Assert.Equal(0.5f, Source(2).volume);
    }

    [Fact]
    public void MusicPlaysSavedVolumesSwitchesLoopsAndSkids()
    {
        Run("pref backGroundVolume 0.1", "pref fxSoundVolume 0.02", "frames 1");
        Assert.Equal(0.1f, Source(0).volume);
        Assert.Equal(0.02f, Source(1).volume);
        Assert.True(Source(0).loop && Source(1).loop);

        Assert.Contains("Sound plays backGround_gamePlay", Run("send Sound gamePlaySound"));
        Assert.Contains("Sound plays backGround_Music", Run("send Sound menuSound"));
        // Two skid calls still leave four sources in total, so skidding does not add a source per
        // call.
        Run("send Sound playSkiddingSound");
        Assert.Equal(0.02f, Source(3).volume);
        Run("pref fxSoundVolume 0.5", "send Sound playSkiddingSound");
        Assert.Equal(0.05f, Source(3).volume);
        Assert.Equal(4, Player.Objects[0].Components.OfType<AudioSource>().Count());

        // adjustPitch copies the static car_SoundPitch onto the FX source at index 1.
        Music.car_SoundPitch = 1.5f;
        Run("send Sound adjustPitch");
        Assert.Equal(1.5f, Source(1).pitch);
    }

    [Fact]
    public void SettingsCacheRemoverLoadsTheMainMenu()
    {
        Run("load Settings", "frames 1");

        string printed = Run("send Settings CacheRemover", "frames 2");

        Assert.Contains("Activity indicator started", printed);
        Assert.Contains("Scene MainMenu", printed);
        Assert.Contains("Activity indicator stopped", printed);
    }
}
