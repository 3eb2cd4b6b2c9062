using UnityEngine;

[System.Serializable]
public class AI_Script3 : MonoBehaviour
{
    public float finishTime;

    // Sent by the finish line when this car completes the saved lap count.
    public void FinishTime()
    {
        finishTime = Time.time;
    }
}
