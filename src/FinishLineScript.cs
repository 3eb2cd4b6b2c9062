/*
 * Counts laps for the player car and four AI cars as they cross this trigger, and signals each car
 * when it reaches the lap count stored in PlayerPrefs under "NumberofLap". A crossing only counts
 * when that car's CheckPoint flag is true. The lap counters are static and are reset in Start,
 * which also caches one instance of each car script for OnTriggerEnter to use. On the player's
 * final lap, an AppLovin interstitial may be shown before the car is stopped.
 */
using UnityEngine;

[System.Serializable]
public class FinishLineScript : MonoBehaviour
{
    /// <summary>
    /// Static, so other scripts can read the lap counts without holding a reference; Start resets
    /// them.
    /// </summary>
    [System.NonSerialized]
    [HideInInspector]
    public static int Laps;
    [System.NonSerialized]
    [HideInInspector]
    public static int Car1Laps;
    [System.NonSerialized]
    [HideInInspector]
    public static int Car2Laps;
    [System.NonSerialized]
    [HideInInspector]
    public static int Car3Laps;
    [System.NonSerialized]
    [HideInInspector]
    public static int Car4Laps;
    MyCar controller;
    AI_Script AICar;
    AI_Script1 AICar2;
    AI_Script2 AICar3;
    AI_Script3 AICar4;
    /// <summary>
    /// Limits the ad to one showing per instance, even if the final-lap crossing happens again.
    /// </summary>
    public bool once = true;

    public void Start()
    {
        Laps = 0;
        Car1Laps = 0;
        Car2Laps = 0;
        Car3Laps = 0;
        Car4Laps = 0;

        // FindObjectOfType returns one active instance, or null if none exists, in which case a
        // later SendMessage on that field throws.
        controller = (MyCar)FindObjectOfType(typeof(MyCar));
        AICar = (AI_Script)FindObjectOfType(typeof(AI_Script));
        AICar2 = (AI_Script1)FindObjectOfType(typeof(AI_Script1));
        AICar3 = (AI_Script2)FindObjectOfType(typeof(AI_Script2));
        AICar4 = (AI_Script3)FindObjectOfType(typeof(AI_Script3));
    }

    public void Update()
    {

    }

    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player Car")
        {
            // Cleared on every player crossing, whether or not a lap is counted.
            StartScript.checkPoint = false;
            if (CheckPoint.finishPoint)
            {
                Laps++;
                // SendMessage calls UpDateLap by name on the player car's components and passes
                // the new lap count.
                controller.SendMessage("UpDateLap", Laps);
                // With NumberofLap set to 3, the third counted crossing stops the car.
                if (Laps == PlayerPrefs.GetInt("NumberofLap"))
                {
                    if (once == true)
                    {
                        once = false;
                        // If the "Ads Removed" key is missing it reads as 0, so the ad is shown.
                        if (PlayerPrefs.GetInt("Ads Removed", 0) == 0)
                        {
                            Debug.Log("APPLOVIN....");
                            AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
                            AppLovin.InitializeSdk();
                            AppLovin.ShowInterstitial();
                        }
                    }
                    controller.SendMessage("StopCar");
                }
            }

            // The position display is on only when the car is not going the wrong way.
            if (controller.wrongWay)
                controller.poistionDisplay = false;

            if (!controller.wrongWay)
                controller.poistionDisplay = true;
        }

        // Each AI car is matched by its own tag and CheckPoint flag, and is sent FinishTime when
        // its count equals NumberofLap.
        if (col.gameObject.tag == "EnemyCar" && CheckPoint.Car1 == true && Car1Laps <= PlayerPrefs.GetInt("NumberofLap"))
        {
            Car1Laps++;

            if (Car1Laps == PlayerPrefs.GetInt("NumberofLap"))
                AICar.SendMessage("FinishTime");
        }

        if (col.gameObject.tag == "EnemyCarr" && CheckPoint.Car2 == true && Car2Laps <= PlayerPrefs.GetInt("NumberofLap"))
        {
            Car2Laps++;

            if (Car2Laps == PlayerPrefs.GetInt("NumberofLap"))
                AICar2.SendMessage("FinishTime");
        }

        if (col.gameObject.tag == "EnemyCar2" && CheckPoint.Car3 == true && Car3Laps <= PlayerPrefs.GetInt("NumberofLap"))
        {
            Car3Laps++;

            if (Car3Laps == PlayerPrefs.GetInt("NumberofLap"))
                AICar3.SendMessage("FinishTime");
        }

        if (col.gameObject.tag == "EnemyCar3" && CheckPoint.Car4 == true && Car4Laps <= PlayerPrefs.GetInt("NumberofLap"))
        {
            Car4Laps++;

            if (Car4Laps == PlayerPrefs.GetInt("NumberofLap"))
                AICar4.SendMessage("FinishTime");
        }
    }
}
