// Stands in for the AdMob banner service that the settings screen's ADs object carries: no ad
// network; it prints that the banner is shown.
using System;

public class AdMob : UnityEngine.MonoBehaviour
{
    public void ShowAdmob()
    {
        Console.WriteLine("AdMob: banner shown");
    }
}
