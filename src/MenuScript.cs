/*
 * Draws the main menu with Unity's immediate-mode GUI and applies car upgrades stored in
 * PlayerPrefs. OnGUI lays everything out in a fixed 1024×768 space and scales it to the screen
 * through GUI.matrix. It draws four menu buttons and, while selGridInt is 0, the race panel
 * through DisplaySelectedCar and DisplayTracks. Update runs separately and animates the inc
 * counter that sizes the pulsing icon. Selected car, track, laps, coins and per-car stats all live
 * in PlayerPrefs keys and are reread on each call. The three Update* methods spend coins on a stat
 * and then refresh the upgrade flags through updateBtnsVisible.
 */
using System;
using System.Collections;

[System.Serializable]
public class MenuScript : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Reference resolution the whole layout is written in; OnGUI divides the real screen size by
    /// these values to get scale.
    /// </summary>
    private float originalWidth = 1024f;
    private float originalHeight = 768f;
    /// <summary>
    /// Per-axis ratio of screen to reference size, rebuilt on every OnGUI pass; for example a
    /// 1280×960 screen gives (1.25, 1.25, 1).
    /// </summary>
    private UnityEngine.Vector3 scale;
    public FXSound myFxSound;
    public UnityEngine.Texture texture1;
    public UnityEngine.Texture texture2;
    public UnityEngine.Texture texture3;
    public UnityEngine.Texture texture4;
    public UnityEngine.Texture ReMoveAdsTexture5;
    public UnityEngine.Texture RestoreTexture5;
    public UnityEngine.Texture GameCenter;
    public UnityEngine.Texture achievementsTexture;
    public UnityEngine.Texture MoreGames;
    public UnityEngine.Texture PopularGames;
    public UnityEngine.Texture ttfstoretexture6;
    public UnityEngine.Texture ctexture1;
    /// <summary>
    /// Copy of the first button's texture taken in Start, so texture1 can switch back after being
    /// replaced by ctexture1.
    /// </summary>
    private UnityEngine.Texture tempTexture1;
    public UnityEngine.Texture frameTexture;
    public UnityEngine.Texture backgroundframeTexture;
    public UnityEngine.GUISkin bgSkin;
    public UnityEngine.GUISkin skin;
    public UnityEngine.GUISkin raceSkin;
    public UnityEngine.GUISkin updateSkin;
    /// <summary>
    /// 0 opens the race panel and highlights the first button. As a public serialized field, its
    /// starting value comes from the inspector, or 0 by default.
    /// </summary>
    public int selGridInt;
    public UnityEngine.Texture raceBtnTexture;
    public UnityEngine.Texture raceBtnSelectorTexture;
    public UnityEngine.Texture backGroundTexture;
    public UnityEngine.Font textFont;
    private bool bol;
    public UnityEngine.Texture trackTexture1;
    public UnityEngine.Texture trackTexture2;
    public UnityEngine.Texture trackTexture3;
    public UnityEngine.Texture2D texture;
    /// <summary>
    /// One flag per upgradeable stat (acceleration, speed, brakes) for the selected car, recomputed
    /// by updateBtnsVisible.
    /// </summary>
    private bool updateVisible1 = true;
    private bool updateVisible2 = true;
    private bool updateVisible3 = true;
    public UnityEngine.Texture Icon;
    public UnityEngine.Texture Cross;
    /// <summary>
    /// Gates the pulsing icon and its close button. Within this class, only that close button
    /// changes it, and the button is drawn only while the flag is true.
    /// </summary>
    public bool ShowCross = true;
    public UnityEngine.GameObject EffectObject;
    public UnityEngine.GameObject ControlBar;
    public UnityEngine.GameObject GarageCamera;
    /// <summary>
    /// Side length of the icon button in reference units. Update climbs it from 0 and then bounces
    /// it between 50 and 200.
    /// </summary>
    public int inc = 0;
    public bool increasing = true;
    public virtual void Start () {
        // Every menu button later sends its click sound through this object with SendMessage.
        myFxSound = (FXSound) UnityEngine.Object.FindObjectOfType(typeof(FXSound));
        // Sets the upgrade flags from the stored stats before the first GUI pass.
        updateBtnsVisible();
        // Stops the device activity indicator that CacheRemover starts.
        UnityEngine.Handheld.StopActivityIndicator();
        // GetInt returns 0 for a missing key, so both a first run and a stored 0 end up with 3
        // laps.
        if (UnityEngine.PlayerPrefs.GetInt("NumberofLap")==0) {
            UnityEngine.PlayerPrefs.SetInt("NumberofLap", 3);
        }
        // Must run before OnGUI swaps texture1, otherwise the saved copy would be the highlighted
        // texture.
        tempTexture1 = texture1;
    }

    public virtual void OnGUI () {
        UnityEngine.GUI.skin = skin;
        UnityEngine.GUI.skin.font = textFont;
        // Screen sizes are ints but the divisor is a float, so this is float division: a
        // 1280-pixel width gives 1280 / 1024 = 1.25.
        this.scale.x = UnityEngine.Screen.width / this.originalWidth;
        this.scale.y = UnityEngine.Screen.height / this.originalHeight;
        this.scale.z = 1;
        // GUI.matrix is shared by every OnGUI script, so it is saved here and restored on the last
        // line of this method.
        UnityEngine.Matrix4x4 matrixBackup = UnityEngine.GUI.matrix;
        UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(UnityEngine.Vector3.zero, UnityEngine.Quaternion.identity, this.scale);
        UnityEngine.GUI.skin = bgSkin;
        // Covers the full reference area, which after scaling fills the whole screen.
        UnityEngine.GUI.Box(new UnityEngine.Rect(0, 0, this.originalWidth, this.originalHeight), string.Empty);
        if (this.ShowCross) {
            // A square hit area whose size follows inc, so the icon grows and shrinks while Update
            // runs.
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(15, 460, this.inc, this.inc), this.Icon, string.Empty)) {
                UnityEngine.Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promoapp&hl=en");
            }
            // Sits slightly left of and below the icon's corner; a click hides both buttons from
            // the next pass on.
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 470, 40, 40), this.Cross, string.Empty)) {
                this.ShowCross = !this.ShowCross;
            }
        }

        // Rects are in reference units, with scale added as a small offset; the matrix does the
        // real scaling. At scale 2, x = 2 + 793 = 795 lands at 1590 screen pixels.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.scale.x + 793, this.scale.y + 120, this.texture1.width, this.texture1.height), this.texture1, string.Empty)) {
            this.selGridInt = 0;
            this.myFxSound.SendMessage("buttonPressed_Menu");
        }
        // The garage scene is not loaded directly: its name goes into Loading.levelName, and the
        // Loading scene is opened instead.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.scale.x + 793, this.scale.y + 226, this.texture1.width, this.texture1.height), this.texture2, string.Empty)) {
            Loading.levelName = "Car Garage";
            UnityEngine.Application.LoadLevel("Loading");
            this.myFxSound.SendMessage("buttonPressed_Menu");
        }
        // The tracks and settings buttons load their scenes directly.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.scale.x + 793, this.scale.y + 338, this.texture1.width, this.texture1.height), this.texture3, string.Empty)) {
            UnityEngine.Application.LoadLevel("Tracks");
            this.myFxSound.SendMessage("buttonPressed_Menu");
        }
        // Like the three buttons above, this one is sized from texture1, not from the texture it
        // shows.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(this.scale.x + 793, this.scale.y + 441, this.texture1.width, this.texture1.height), this.texture4, string.Empty)) {
            UnityEngine.Application.LoadLevel("Settings");
            this.myFxSound.SendMessage("buttonPressed_Menu");
        }
        // The swap happens after the buttons are drawn, so it shows on the next pass. Buttons two
        // to four take their size from texture1, so their rects change with it.
        if (this.selGridInt == 0) {
            this.texture1 = this.ctexture1;
        } else {
            this.texture1 = this.tempTexture1;
        }

        UnityEngine.GUI.skin = raceSkin;
        // The frame goes down first, then DisplaySelectedCar draws its own background and controls
        // on top, then DisplayTracks adds the track details.
        if (this.selGridInt == 0) {
            UnityEngine.GUI.Box(new UnityEngine.Rect(this.scale.x - 5, 0, this.frameTexture.width, this.frameTexture.height), this.frameTexture, UnityEngine.GUIStyle.none);
            this.bol = false;
            this.DisplaySelectedCar();
            DisplayTracks();
        }

        // The key spelling "Toatal Coins" must match the one the upgrade methods debit, or the
        // shown total and the spent coins would drift apart.
        UnityEngine.GUI.Label(new UnityEngine.Rect(this.scale.x + 860, this.scale.y + 12, 350, 200), (UnityEngine.PlayerPrefs.GetInt("Toatal Coins")).ToString());
        UnityEngine.GUI.Label(new UnityEngine.Rect(this.scale.x + 960, this.scale.y + 60, 350, 200), (UnityEngine.PlayerPrefs.GetInt("Race Wins")).ToString());
        // Restoring the saved matrix keeps later GUI code from being drawn with this menu's scale.
        UnityEngine.GUI.matrix = matrixBackup;
    }
    #region Update methode
    /// <summary>
    /// Moves inc one step per frame. From 0 it climbs to 200, flips direction, and in that same
    /// frame drops to 199. It then falls to 50, flips on the next frame, and starts climbing again.
    /// </summary>
    public virtual void Update () {
        if (increasing && inc < 200) {
            inc++;
        } else if (increasing && inc >= 200) {
            increasing = !increasing;
        }

        if (!increasing && inc > 50) {
            inc--;
        } else if (!increasing && inc <= 50) {
            increasing = !increasing;
        }
    }

    #endregion
    #region DisplaySelectedCar
    /// <summary>
    /// Draws the race panel background, the race button and three stat bars for the stored car
    /// number.
    /// </summary>
    public virtual void DisplaySelectedCar () {
        UnityEngine.GUI.Box(new UnityEngine.Rect(this.scale.x - 3, 0, this.frameTexture.width, this.frameTexture.height), this.backgroundframeTexture, UnityEngine.GUIStyle.none);
        // RepeatButton is true on every pass while it is held, so the race sound and the level
        // load are requested repeatedly during a press. Its hit area is 420 units taller than the
        // texture.
        if (UnityEngine.GUI.RepeatButton(new UnityEngine.Rect(this.scale.x + 50, this.scale.y + 450, this.raceBtnTexture.width, this.raceBtnTexture.height + 420), this.raceBtnTexture)) {
            this.myFxSound.SendMessage("buttonPressed_Race");
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(this.scale.x + 50, this.scale.y + 660, this.raceBtnTexture.width, this.raceBtnTexture.height), this.raceBtnSelectorTexture);
            // Track 0 maps to CarScene and 1 to desrt; any other value, including 2 or an
            // unexpected number, falls through to Map3.
            if (UnityEngine.PlayerPrefs.GetInt("SelectedTrack")==0) {
                Loading.levelName = "CarScene";
            } else if (UnityEngine.PlayerPrefs.GetInt("SelectedTrack")==1) {
                Loading.levelName = "desrt";
            } else {
                Loading.levelName = "Map3";
            }

            UnityEngine.Application.LoadLevel("Loading");
        }
        // Bar widths depend only on the car number: cars 0–2 get 73, car 3 gets 145, cars 4–5 get
        // 220. Any other number draws no bars. Each car draws the same texture on the same three
        // rows.
        if (UnityEngine.PlayerPrefs.GetInt("CarNumber")==0) {
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(this.scale.x + 379, this.scale.y + 524, 73, this.texture.height + 10), texture);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(this.scale.x + 402, this.scale.y + 576, 73, this.texture.height + 10), texture);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(this.scale.x + 418, this.scale.y + 630, 73, this.texture.height + 10), texture);
        } else if (UnityEngine.PlayerPrefs.GetInt("CarNumber")==1) {
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(this.scale.x + 379, this.scale.y + 524, 73, this.texture.height + 10), texture);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(this.scale.x + 402, this.scale.y + 576, 73, this.texture.height + 10), texture);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(this.scale.x + 418, this.scale.y + 630, 73, this.texture.height + 10), texture);
        } else if (UnityEngine.PlayerPrefs.GetInt("CarNumber")==2) {
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(this.scale.x + 379, this.scale.y + 524, 73, this.texture.height + 10), texture);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(this.scale.x + 402, this.scale.y + 576, 73, this.texture.height + 10), texture);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(this.scale.x + 418, this.scale.y + 630, 73, this.texture.height + 10), texture);
        } else if (UnityEngine.PlayerPrefs.GetInt("CarNumber")==3) {
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(this.scale.x + 379, this.scale.y + 524, 145, this.texture.height + 10), texture);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(this.scale.x + 402, this.scale.y + 576, 145, this.texture.height + 10), texture);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(this.scale.x + 418, this.scale.y + 630, 145, this.texture.height + 10), texture);
        } else if (UnityEngine.PlayerPrefs.GetInt("CarNumber")==4) {
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(this.scale.x + 379, this.scale.y + 524, 220, this.texture.height + 10), texture);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(this.scale.x + 402, this.scale.y + 576, 220, this.texture.height + 10), texture);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(this.scale.x + 418, this.scale.y + 630, 220, this.texture.height + 10), texture);
        } else if (UnityEngine.PlayerPrefs.GetInt("CarNumber")==5) {
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(this.scale.x + 379, this.scale.y + 524, 220, this.texture.height + 10), texture);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(this.scale.x + 402, this.scale.y + 576, 220, this.texture.height + 10), texture);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(this.scale.x + 418, this.scale.y + 630, 220, this.texture.height + 10), texture);
        }

        // GUI.skin stays as updateSkin after this returns. So while the panel is open,
        // DisplayTracks and the coin and win labels in OnGUI draw with this skin.
        UnityEngine.GUI.skin = updateSkin;
        if (this.updateVisible1) {
        }

    }
    #endregion
    #region Race Track methods
    /// <summary>
    /// Shows the preview, name, lap count and fixed detail texts for tracks 0, 1 and 2; any other
    /// track number draws nothing. The preview Button's click result is ignored, so it only
    /// displays.
    /// </summary>
    public virtual void DisplayTracks () {
        if (UnityEngine.PlayerPrefs.GetInt("SelectedTrack")==0) {
            UnityEngine.GUI.Button(new UnityEngine.Rect(this.scale.x + 370, this.scale.y + 210, 400, 400), this.trackTexture1, UnityEngine.GUIStyle.none);
            UnityEngine.GUI.Label(new UnityEngine.Rect(this.scale.x + 50, this.scale.y + 190, 1000, 1000), "Green Hills");
            // The lap count comes from PlayerPrefs, which Start sets to 3 when the key is missing
            // or 0.
            UnityEngine.GUI.Label(new UnityEngine.Rect(this.scale.x + 230, this.scale.y + 250, 600, 600), (UnityEngine.PlayerPrefs.GetInt("NumberofLap")).ToString());
            UnityEngine.GUI.Label(new UnityEngine.Rect(this.scale.x + 200, this.scale.y + 305, 600, 600), "4");
            UnityEngine.GUI.Label(new UnityEngine.Rect(this.scale.x + 170, this.scale.y + 360, 600, 600), "2.05 Km");
        } else if (UnityEngine.PlayerPrefs.GetInt("SelectedTrack")==1) {
            UnityEngine.GUI.Button(new UnityEngine.Rect(this.scale.x + 380, this.scale.y + 180, 380, 380), this.trackTexture2, UnityEngine.GUIStyle.none);
            UnityEngine.GUI.Label(new UnityEngine.Rect(this.scale.x + 50, this.scale.y + 190, 1000, 1000), "Snow Hills");
            UnityEngine.GUI.Label(new UnityEngine.Rect(this.scale.x + 230, this.scale.y + 250, 600, 600), (UnityEngine.PlayerPrefs.GetInt("NumberofLap")).ToString());
            UnityEngine.GUI.Label(new UnityEngine.Rect(this.scale.x + 200, this.scale.y + 305, 600, 600), "4");
            UnityEngine.GUI.Label(new UnityEngine.Rect(this.scale.x + 170, this.scale.y + 360, 600, 600), "3.5 Km");
        } else if (UnityEngine.PlayerPrefs.GetInt("SelectedTrack")==2) {
            UnityEngine.GUI.Button(new UnityEngine.Rect(this.scale.x + 370, this.scale.y + 180, 400, 400), this.trackTexture3, UnityEngine.GUIStyle.none);
            UnityEngine.GUI.Label(new UnityEngine.Rect(this.scale.x + 50, this.scale.y + 190, 1000, 1000), "City");
            UnityEngine.GUI.Label(new UnityEngine.Rect(this.scale.x + 230, this.scale.y + 250, 600, 600), (UnityEngine.PlayerPrefs.GetInt("NumberofLap")).ToString());
            UnityEngine.GUI.Label(new UnityEngine.Rect(this.scale.x + 200, this.scale.y + 305, 600, 600), "4");
            UnityEngine.GUI.Label(new UnityEngine.Rect(this.scale.x + 170, this.scale.y + 360, 600, 600), "4.5 Km");
        }

    }
    #endregion
    #region UpdateCarstats
    /// <summary>
    /// Handles only cars 0–2; any other car number changes nothing and just refreshes the flags. A
    /// stat below 426 gains 142 for 1000 coins. From 0 that means three purchases, 0 → 142 → 284 →
    /// 426, costing 3000 coins in all. With fewer than 1000 coins, nothing changes.
    /// </summary>
    public virtual void UpdateCarAcceleration () {
        if (UnityEngine.PlayerPrefs.GetInt("CarNumber")==0) {
            if (UnityEngine.PlayerPrefs.GetInt("Car1 Acceleration") < 426) {
                if (UnityEngine.PlayerPrefs.GetInt("Toatal Coins") >= 1000) {
                    UnityEngine.PlayerPrefs.SetInt("Car1 Acceleration", UnityEngine.PlayerPrefs.GetInt("Car1 Acceleration") + 142);
                    UnityEngine.PlayerPrefs.SetInt("Toatal Coins", UnityEngine.PlayerPrefs.GetInt("Toatal Coins") - 1000);
                }
            } else {
                UnityEngine.Debug.Log("Fully Upgraded");
            }
        }

        // The three checks are separate ifs, but the car number is not changed between them, so at
        // most one block matches.
        if (UnityEngine.PlayerPrefs.GetInt("CarNumber")==1) {
            if (UnityEngine.PlayerPrefs.GetInt("Car2 Acceleration") < 426) {
                if (UnityEngine.PlayerPrefs.GetInt("Toatal Coins") >= 1000) {
                    UnityEngine.PlayerPrefs.SetInt("Car2 Acceleration", UnityEngine.PlayerPrefs.GetInt("Car2 Acceleration") + 142);
                    UnityEngine.PlayerPrefs.SetInt("Toatal Coins", UnityEngine.PlayerPrefs.GetInt("Toatal Coins") - 1000);
                }
            } else {
                UnityEngine.Debug.Log("Fully Upgraded");
            }
        }

        if (UnityEngine.PlayerPrefs.GetInt("CarNumber")==2) {
            if (UnityEngine.PlayerPrefs.GetInt("Car3 Acceleration") < 426) {
                if (UnityEngine.PlayerPrefs.GetInt("Toatal Coins") >= 1000) {
                    UnityEngine.PlayerPrefs.SetInt("Car3 Acceleration", UnityEngine.PlayerPrefs.GetInt("Car3 Acceleration") + 142);
                    UnityEngine.PlayerPrefs.SetInt("Toatal Coins", UnityEngine.PlayerPrefs.GetInt("Toatal Coins") - 1000);
                }
            } else {
                UnityEngine.Debug.Log("Fully Upgraded");
            }
        }

        // Refreshes the flags so a stat that just reached 426 loses its upgrade button.
        updateBtnsVisible();
    }

    /// <summary>
    /// Same rule as acceleration, applied to the per-car Speed keys: +142 per 1000 coins while
    /// below 426.
    /// </summary>
    public virtual void UpdateCarSpeed () {
        if (UnityEngine.PlayerPrefs.GetInt("CarNumber")==0) {
            if (UnityEngine.PlayerPrefs.GetInt("Car1 Speed") < 426) {
                if (UnityEngine.PlayerPrefs.GetInt("Toatal Coins") >= 1000) {
                    UnityEngine.PlayerPrefs.SetInt("Car1 Speed", UnityEngine.PlayerPrefs.GetInt("Car1 Speed") + 142);
                    UnityEngine.PlayerPrefs.SetInt("Toatal Coins", UnityEngine.PlayerPrefs.GetInt("Toatal Coins") - 1000);
                }
            } else {
                UnityEngine.Debug.Log("Fully Upgraded");
            }
        }

        if (UnityEngine.PlayerPrefs.GetInt("CarNumber")==1) {
            if (UnityEngine.PlayerPrefs.GetInt("Car2 Speed") < 426) {
                if (UnityEngine.PlayerPrefs.GetInt("Toatal Coins") >= 1000) {
                    UnityEngine.PlayerPrefs.SetInt("Car2 Speed", UnityEngine.PlayerPrefs.GetInt("Car2 Speed") + 142);
                    UnityEngine.PlayerPrefs.SetInt("Toatal Coins", UnityEngine.PlayerPrefs.GetInt("Toatal Coins") - 1000);
                }
            } else {
                UnityEngine.Debug.Log("Fully Upgraded");
            }
        }

        if (UnityEngine.PlayerPrefs.GetInt("CarNumber")==2) {
            if (UnityEngine.PlayerPrefs.GetInt("Car3 Speed") < 426) {
                if (UnityEngine.PlayerPrefs.GetInt("Toatal Coins") >= 1000) {
                    UnityEngine.PlayerPrefs.SetInt("Car3 Speed", UnityEngine.PlayerPrefs.GetInt("Car3 Speed") + 142);
                    UnityEngine.PlayerPrefs.SetInt("Toatal Coins", UnityEngine.PlayerPrefs.GetInt("Toatal Coins") - 1000);
                }
            } else {
                UnityEngine.Debug.Log("Fully Upgraded");
            }
        }

        updateBtnsVisible();
    }

    /// <summary>
    /// Same rule again for the per-car Brakes keys; all three methods share the coin key and the
    /// 426 cap that updateBtnsVisible checks.
    /// </summary>
    public virtual void UpdateCarBrakes () {
        if (UnityEngine.PlayerPrefs.GetInt("CarNumber")==0) {
            if (UnityEngine.PlayerPrefs.GetInt("Car1 Brakes") < 426) {
                if (UnityEngine.PlayerPrefs.GetInt("Toatal Coins") >= 1000) {
                    UnityEngine.PlayerPrefs.SetInt("Car1 Brakes", UnityEngine.PlayerPrefs.GetInt("Car1 Brakes") + 142);
                    UnityEngine.PlayerPrefs.SetInt("Toatal Coins", UnityEngine.PlayerPrefs.GetInt("Toatal Coins") - 1000);
                }
            } else {
                UnityEngine.Debug.Log("Fully Upgraded");
            }
        }

        if (UnityEngine.PlayerPrefs.GetInt("CarNumber")==1) {
            if (UnityEngine.PlayerPrefs.GetInt("Car2 Brakes") < 426) {
                if (UnityEngine.PlayerPrefs.GetInt("Toatal Coins") >= 1000) {
                    UnityEngine.PlayerPrefs.SetInt("Car2 Brakes", UnityEngine.PlayerPrefs.GetInt("Car2 Brakes") + 142);
                    UnityEngine.PlayerPrefs.SetInt("Toatal Coins", UnityEngine.PlayerPrefs.GetInt("Toatal Coins") - 1000);
                }
            } else {
                UnityEngine.Debug.Log("Fully Upgraded");
            }
        }

        if (UnityEngine.PlayerPrefs.GetInt("CarNumber")==2) {
            if (UnityEngine.PlayerPrefs.GetInt("Car3 Brakes") < 426) {
                if (UnityEngine.PlayerPrefs.GetInt("Toatal Coins") >= 1000) {
                    UnityEngine.PlayerPrefs.SetInt("Car3 Brakes", UnityEngine.PlayerPrefs.GetInt("Car3 Brakes") + 142);
                    UnityEngine.PlayerPrefs.SetInt("Toatal Coins", UnityEngine.PlayerPrefs.GetInt("Toatal Coins") - 1000);
                }
            } else {
                UnityEngine.Debug.Log("Fully Upgraded");
            }
        }

        updateBtnsVisible();
    }
    #endregion
    #region Cache remover
    /// <summary>
    /// A coroutine: it shows the small Android activity indicator, yields once, and then forces a
    /// garbage collection. The indicator stays on until Start in this menu stops it.
    /// </summary>
    public virtual IEnumerator CacheRemover () {
        UnityEngine.Handheld.SetActivityIndicatorStyle(UnityEngine.AndroidActivityIndicatorStyle.Small);
        UnityEngine.Handheld.StartActivityIndicator();
        yield return new UnityEngine.WaitForSeconds(0f);
        System.GC.Collect();
    }
    #endregion
    #region updateBtnsVisible
    /// <summary>
    /// Shows every upgrade button, then hides those of the selected car whose stat is at or past 426.
    /// </summary>
    public virtual void updateBtnsVisible () {
        // All three flags are reset first, so a car that was maxed earlier does not leave buttons
        // hidden for another car. Car numbers above 2 keep every flag true.
        this.updateVisible1 = this.updateVisible2 = this.updateVisible3 = true;
        if (UnityEngine.PlayerPrefs.GetInt("CarNumber")==0) {
            if (UnityEngine.PlayerPrefs.GetInt("Car1 Acceleration")>=426) {
                this.updateVisible1 = false;
            }

            if (UnityEngine.PlayerPrefs.GetInt("Car1 Speed")>=426) {
                this.updateVisible2 = false;
            }

            if (UnityEngine.PlayerPrefs.GetInt("Car1 Brakes")>=426) {
                this.updateVisible3 = false;
            }
        }

        if (UnityEngine.PlayerPrefs.GetInt("CarNumber")==1) {
            if (UnityEngine.PlayerPrefs.GetInt("Car2 Acceleration")>=426) {
                this.updateVisible1 = false;
            }

            if (UnityEngine.PlayerPrefs.GetInt("Car2 Speed")>=426) {
                this.updateVisible2 = false;
            }

            if (UnityEngine.PlayerPrefs.GetInt("Car2 Brakes")>=426) {
                this.updateVisible3 = false;
            }
        }

        if (UnityEngine.PlayerPrefs.GetInt("CarNumber")==2) {
            if (UnityEngine.PlayerPrefs.GetInt("Car3 Acceleration")>=426) {
                this.updateVisible1 = false;
            }

            if (UnityEngine.PlayerPrefs.GetInt("Car3 Speed")>=426) {
                this.updateVisible2 = false;
            }

            if (UnityEngine.PlayerPrefs.GetInt("Car3 Brakes")>=426) {
                this.updateVisible3 = false;
            }
        }

    }
    #endregion
    public virtual void Main () {
    }

}
