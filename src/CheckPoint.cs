using UnityEngine;

[System.Serializable]
public class CheckPoint : MonoBehaviour
{
    // Set once each car has passed the checkpoint; the finish line counts laps only after that.
    [System.NonSerialized]
    [HideInInspector]
    public static bool finishPoint;
    [System.NonSerialized]
    [HideInInspector]
    public static bool Car1;
    [System.NonSerialized]
    [HideInInspector]
    public static bool Car2;
    [System.NonSerialized]
    [HideInInspector]
    public static bool Car3;
    [System.NonSerialized]
    [HideInInspector]
    public static bool Car4;

    public void Start()
    {
        // Static flags outlive scene loads, so each race starts them cleared here.
        finishPoint = false;
        Car1 = false;
        Car2 = false;
        Car3 = false;
        Car4 = false;
    }

    public void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player Car")
            finishPoint = true;

        if (col.gameObject.tag == "EnemyCar")
            Car1 = true;

        if (col.gameObject.tag == "EnemyCarr")
            Car2 = true;

        if (col.gameObject.tag == "EnemyCar2")
            Car3 = true;

        if (col.gameObject.tag == "EnemyCar3")
            Car4 = true;
    }
}
