/*
 * Plays button sound effects through an AudioSource it adds at Start, and keeps the effect volume
 * in PlayerPrefs under "fxSoundVolume". Each buttonPressed_ method plays its own clip through
 * playFX. The volume steps change the source, save the result and have Music adjust the car sound.
 * Start must run before the other methods, since fxSound and myMusic are set only there.
 */
using System;

[System.Serializable]
public class FXSound : UnityEngine.MonoBehaviour {
    public UnityEngine.AudioClip menuSoundClip;
    public UnityEngine.AudioClip raceSoundClip;
    public UnityEngine.AudioClip settingsSoundClip;
    public UnityEngine.AudioClip setCarSoundClip;
    public UnityEngine.AudioClip selectSoundClip;
    private UnityEngine.AudioSource fxSound;
    private Music myMusic;
    public virtual void Start () {
        this.myMusic = (Music) UnityEngine.Object.FindObjectOfType(typeof(Music));
        this.fxSound = (UnityEngine.AudioSource) this.gameObject.AddComponent(typeof(UnityEngine.AudioSource));
        // The same key and default that Music reads for the engine sound.
        this.fxSound.volume = UnityEngine.PlayerPrefs.GetFloat("fxSoundVolume", 1f);
    }

    public virtual void buttonPressed_Menu () {
        this.playFX(this.menuSoundClip);
    }

    public virtual void buttonPressed_Race () {
        this.playFX(this.raceSoundClip);
    }

    public virtual void buttonPressed_Settings () {
        this.playFX(this.settingsSoundClip);
    }

    public virtual void buttonPressed_SetCar () {
        this.playFX(this.setCarSoundClip);
    }

    public virtual void buttonPressed_Select () {
        this.playFX(this.selectSoundClip);
    }

    public virtual void playFX (UnityEngine.AudioClip clip) {
        this.fxSound.clip = clip;
        this.fxSound.Play();
    }

    public virtual void VolumeUp_FX () {
        // 0.1 a step, so it takes 10 steps to go from 0 to full; AudioSource holds it within 0 to 1.
        this.fxSound.volume = this.fxSound.volume + 0.1f;
        this.saveFXVolume();
    }

    public virtual void VolumeDown_FX () {
        this.fxSound.volume = this.fxSound.volume - 0.1f;
        this.saveFXVolume();
    }

    /// <summary>
    /// Saves the clamped value read back from the source, so a 0.95 volume stepped up saves 1, not
    /// 1.05.
    /// </summary>
    public virtual void saveFXVolume () {
        UnityEngine.PlayerPrefs.SetFloat("fxSoundVolume", this.fxSound.volume);
        this.myMusic.adjustCarFX();
    }

    public virtual void FX_ON () {
        this.fxSound.volume = UnityEngine.PlayerPrefs.GetFloat("fxSoundVolume", 1f);
        this.myMusic.adjustCarFX();
    }

    public virtual void FX_OFF () {
        // The saved pref is left untouched, so FX_ON can restore the last saved level.
        this.fxSound.volume = 0;
        this.myMusic.adjustVolume();
    }
}
