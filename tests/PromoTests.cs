/*
 * Checks the menu promo: with a working list it shows the first app and a tap opens that app's
 * store page, and with a missing or empty list file the promo is removed.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class PromoTests
{
    [Fact]
    public void TheMenuPromoShowsTheFirstAppAndATapOpensItsStorePage()
    {
        Play.Menu();
        Assert.Equal("first", Play.Sprite("Promo"));
        Play.Tap("Promo");
        Assert.Contains("open url: market://details?id=com.example.first", Host.Printed);
        // The promo is gone only after the next frame.
        Host.Frame();
        Assert.Null(Play.Find("Promo"));
    }

    [Theory]
    [InlineData("missing.xml", "")]
    [InlineData("empty.xml", "<apps></apps>")]
    public void ThePromoHidesWhenTheListDoesNotAnswerOrHasNoEntry(string file, string content)
    {
        // The file is deleted first, so the missing case never reads a file left from an earlier
        // run.
        string path = Path.Combine(Path.GetTempPath(), file);
        File.Delete(path);
        if (content != "")
            File.WriteAllText(path, content);
        Play.Intro();
        GameObject ads = Play.Find("LoadAdsApp");
        // Both components read the same local file, given as a file URI built with
        // Uri.AbsoluteUri.
        ads.GetComponent<TestConnect>().url = ads.GetComponent<LoadXmlImage>().url = new System.Uri(path).AbsoluteUri;
        // 3.2 s reaches the menu, as in Play.Menu.
        Host.Wait(3.2f);
        Assert.Equal("Menu", Application.loadedLevelName);
        // Connected is true only for the case where the file exists.
        Assert.Equal(content != "", ads.GetComponent<TestConnect>().Connected);
        Assert.Null(Play.Find("Promo"));
    }
}
