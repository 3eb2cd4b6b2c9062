/*
 * Holds a single static flag, checkPoint, and has no methods.
 */
using UnityEngine;

[System.Serializable]
public class StartScript : MonoBehaviour
{
    [System.NonSerialized]
    [HideInInspector]
    public static bool checkPoint;
}
