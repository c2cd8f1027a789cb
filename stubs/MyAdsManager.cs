// A stand-in for the ad network, which is not rebuilt: it shows no ad, prints what it is asked and
// keeps whether the banner is up.
using UnityEngine;

public class MyAdsManager
{
    // The banner goes up when the app starts.
    public static bool bannerUp = true;

    public static void ShowBanner()
    {
        bannerUp = true;
        Host.Print("ads: banner shown");
    }

    public static void HideBanner()
    {
        bannerUp = false;
        Host.Print("ads: banner hidden");
    }

    public static void ShowInterStitial()
    {
        Host.Print("ads: interstitial shown");
    }
}
