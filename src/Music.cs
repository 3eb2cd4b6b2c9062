/*
 * Plays the menu or gameplay music, a looping engine sound and a skid effect through AudioSources
 * added to this object at runtime. Background volume is saved under backGroundVolume, and the
 * engine and skid sounds read fxSoundVolume. Start must run first, because most methods use the
 * sources it creates.
 */
using System;

[System.Serializable]
public class Music : UnityEngine.MonoBehaviour {
    public UnityEngine.AudioClip backGround_Music;
    public UnityEngine.AudioClip backGround_gamePlay;
    public UnityEngine.AudioClip car_Sound;
    [System.NonSerialized]
    public static float car_SoundPitch;
    private UnityEngine.AudioSource skidSound;
    private UnityEngine.AudioSource backGround;
    private UnityEngine.AudioSource carSound_Source;
    public UnityEngine.AudioClip skidSoundClip;
    public virtual void Start () {
        UnityEngine.PlayerPrefs.SetInt("tranmission", 1);
        car_SoundPitch = 0;
        this.playSound();
        this.playCarSound();
    }

    public virtual void Update () {
    }

    public virtual void OnGUI () {
    }

    public virtual void playSound () {
        // Volume is set to 0.25 before Play and then replaced by the saved value.
        this.backGround = (UnityEngine.AudioSource) this.gameObject.AddComponent(typeof(UnityEngine.AudioSource));
        this.backGround.loop = true;
        this.backGround.clip = this.backGround_Music;
        this.backGround.volume = 0.25f;
        this.backGround.Play();
        if (UnityEngine.PlayerPrefs.HasKey("backGroundVolume")) {
            this.backGround.volume = UnityEngine.PlayerPrefs.GetFloat("backGroundVolume");
        } else {
            this.backGround.volume = 0.25f;
        }
    }
    public virtual void VolumeUp_Music () {
        UnityEngine.PlayerPrefs.SetInt("Music_pref", 1);
        // Raises in 0.025 steps only while the volume is under 0.25, so 0.2 → 0.225 → 0.25 and
        // then it stops.
        if (this.backGround.volume < 0.25f) {
            this.backGround.volume = this.backGround.volume + 0.025f;
            UnityEngine.PlayerPrefs.SetFloat("backGroundVolume", this.backGround.volume);
        }
    }

    public virtual void VolumeDown_Music () {
        UnityEngine.PlayerPrefs.SetInt("Music_pref", 0);
        // The check runs on the volume before subtracting 0.025, and the new value is saved.
        if (this.backGround.volume >= 0) {
            this.backGround.volume = this.backGround.volume - 0.025f;
            UnityEngine.PlayerPrefs.SetFloat("backGroundVolume", this.backGround.volume);
        }
    }

    public virtual void Music_ON () {
        // Music_OFF never writes the saved key, so this restores the last saved level, or 0.25 if
        // none was saved.
        this.backGround.volume = UnityEngine.PlayerPrefs.GetFloat("backGroundVolume", 0.25f);
    }

    public virtual void Music_OFF () {
        this.backGround.volume = 0;
    }

    public virtual void gamePlaySound () {
        this.backGround.clip = this.backGround_gamePlay;
        this.backGround.Play();
    }

    public virtual void menuSound () {
        this.backGround.clip = this.backGround_Music;
        this.backGround.Play();
    }

    public virtual void playCarSound () {
        this.carSound_Source = (UnityEngine.AudioSource) this.gameObject.AddComponent(typeof(UnityEngine.AudioSource));
        this.carSound_Source.loop = true;
        this.carSound_Source.clip = this.car_Sound;
        this.carSound_Source.volume = 1f;
        this.carSound_Source.Play();
        // Pitch starts at car_SoundPitch, which Start sets to 0.
        this.carSound_Source.pitch = car_SoundPitch;
        this.addCarSoundVolume();
    }

    public virtual void adjustPitch () {
        this.carSound_Source.pitch = car_SoundPitch;
    }

    public virtual void adjustVolume () {
        // Mutes the engine; adjustCarFX restores the saved effects volume.
        this.carSound_Source.volume = 0;
    }

    public virtual void adjustCarFX () {
        this.addCarSoundVolume();
    }

    public virtual void addCarSoundVolume () {
        if (UnityEngine.PlayerPrefs.HasKey("fxSoundVolume")) {
            this.carSound_Source.volume = UnityEngine.PlayerPrefs.GetFloat("fxSoundVolume");
        } else {
            this.carSound_Source.volume = 1f;
        }
    }

    public virtual void playSkiddingSound () {
        // One AudioSource is added on the first skid and reused for every later one.
        if (this.skidSound == null) {
            this.skidSound = (UnityEngine.AudioSource) this.gameObject.AddComponent(typeof(UnityEngine.AudioSource));
        }
        this.skidSound.clip = this.skidSoundClip;
        this.skidSound.volume = 0.05f;
        this.skidSound.pitch = 0.65f;
        this.skidSound.Play();
        // The skid volume is the smaller of the saved effects volume and 0.05: a saved 0.02 stays
        // 0.02, and 0.8 becomes 0.05.
        if (UnityEngine.PlayerPrefs.HasKey("fxSoundVolume")) {
            if (UnityEngine.PlayerPrefs.GetFloat("fxSoundVolume") < 0.05f) {
                this.skidSound.volume = UnityEngine.PlayerPrefs.GetFloat("fxSoundVolume");
            } else {
                this.skidSound.volume = 0.05f;
            }
        } else {
            this.skidSound.volume = 0.05f;
        }
    }
    public virtual void Main () {
    }
}
