/*
 * Drives a run from the menu into the fishing scene and checks the ad calls made on the way: the
 * banner goes away during Loading, an interstitial appears, and the banner returns before the game
 * scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AdsTests
{
    [Fact]
    public void LoadingHidesTheBannerShowsAnInterstitialAndBringsTheBannerBack()
    {
        Play.Menu();
        Play.Tap("PlayFishing");
        Host.Frame();
        // One frame after the tap is enough for the banner to be down.
        Assert.False(MyAdsManager.bannerUp);
        Host.Wait(1.3f);
        // Skip(2) passes over the two matching lines printed before the tap, so the expected
        // sequence starts at Loading.
        Assert.Equal(new[] { "level loaded: Loading", "ads: banner hidden", "ads: interstitial shown", "ads: banner shown", "level loaded: Fishing" },
            Host.Printed.Where(line => line.StartsWith("ads") || line.StartsWith("level")).Skip(2));
        Assert.True(MyAdsManager.bannerUp);
        // Compared to three decimal places.
        Assert.Equal(0.1f, Play.Find("CamLanscape").GetComponent<Camera>().rect.y, 3);
    }
}
