using UnityEngine;

[System.Serializable]
public class Loading : MonoBehaviour
{
    // The menus set this before they load the "Loading" scene.
    [System.NonSerialized]
    [HideInInspector]
    public static string levelName;

    public void Start()
    {
        Application.LoadLevel(levelName);
    }
}
