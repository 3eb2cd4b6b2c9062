// Stands in for the AppLovin ad SDK: no ad network; each call prints what it does.
using System;

public static class AppLovin
{
    public static void SetSdkKey(string key)
    {
        Console.WriteLine("AppLovin: SDK key set");
    }

    public static void InitializeSdk()
    {
        Console.WriteLine("AppLovin: SDK initialized");
    }

    public static void ShowInterstitial()
    {
        Console.WriteLine("AppLovin: interstitial shown");
    }
}
