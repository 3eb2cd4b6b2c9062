using UnityEngine;

[System.Serializable]
public class MyCar : MonoBehaviour
{
    public bool wrongWay;
    public bool poistionDisplay;
    public int lap;
    public bool stopped;

    // The finish line sends the lap just counted.
    public void UpDateLap(int lap)
    {
        this.lap = lap;
    }

    public void StopCar()
    {
        stopped = true;
    }
}
