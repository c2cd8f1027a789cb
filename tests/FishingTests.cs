/*
 * Covers a fishing round: catching fish raises the score and its label, a shark or bomb loses the
 * round, a score of 100 wins it, and the number of each spawned kind depends on the score.
 */
using UnityEngine;
using Xunit;

public class FishingTests
{
    [Fact]
    public void ACatchRisesFliesToTheBasketAndScoresAndTheHookDropsAgain()
    {
        Play.Fishing();
        Transform hook = Play.Find("Hook").transform;
        for (int catches = 1; catches <= 2; catches++)
        {
            // Picks a fish that is not already on the hook, so the second pass skips nothing left
            // from the first catch.
            GameObject fish = Host.Objects.Find(g => g.name == "Fish1(Clone)" && g.transform.parent != hook);
            Play.TapAt(fish.transform.position);
            // A tapped fish is parented to the hook within 4 s.
            Play.Until(() => fish.transform.parent == hook, 4);
            float depth = fish.transform.position.y;
            Host.Wait(0.5f);
            // Half a second later the fish is higher, so the hook is pulling it up.
            Assert.True(fish.transform.position.y > depth);
            // Unity's equality makes a destroyed object compare equal to null, so this waits up to
            // 8 s for the fish to be destroyed.
            Play.Until(() => fish == null, 8);
            Assert.Equal(catches, GamePlayScript.score);
            // The label shows the new score only after another frame.
            Host.Frame();
            Assert.Equal(catches.ToString(), Play.Find("Score").GetComponent<UILabel>().text);
            Assert.Equal(90, Play.Find("Score").GetComponent<UILabel>().fontSize);
        }
        Assert.Contains("sound: throwSound", Host.Printed);
        // Fails if any printed line begins with "exception".
        Play.NoException();
    }

    [Theory]
    [InlineData("Shark", 30, "sound: sharkSound")]
    [InlineData("Bomb", 20, "sound: explosionSound")]
    public void ASharkOrABombOnTheHookLosesTheRound(string kind, int score, string sound)
    {
        Play.Fishing();
        // The score is set before a frame runs, so it is already in place when the caught object
        // is handled.
        GamePlayScript.score = score;
        Host.Frame();
        GameObject caught = Play.Find(kind + "(Clone)");
        // Moves the object to (0, 1.5), which Play.TapAt turns into the screen point (400, 360).
        caught.transform.position = new Vector3(0, 1.5f);
        Play.TapAt(caught.transform.position);
        Play.Until(() => GamePlayScript.gamestatus == GamePlayScript.GAMESTATUS.END, 4);
        Assert.Equal(Endialog.MODE.LOST, Endialog.mode);
        Assert.Contains(sound, Host.Printed);
        // The lost dialog shows its sprite only after about a second.
        Host.Wait(1.1f);
        Assert.Equal("lostS", Play.Sprite("DialogWin"));
        // A bomb is destroyed when caught, while a shark remains.
        Assert.Equal(kind == "Bomb", caught == null);
        if (kind == "Bomb")
            Assert.Equal("Effect", Play.Find("Explosion(Clone)").GetComponent<Renderer>().sortingLayerName);
    }

    [Fact]
    public void AScoreOf100WinsTheRoundAndEndsItWithThePromoAndWithoutTheBanner()
    {
        Play.Fishing();
        // A score of 100 ends the round within one frame, but the next-step button appears only
        // after 1.1 s.
        GamePlayScript.score = 100;
        Host.Frame();
        Assert.Equal(GamePlayScript.GAMESTATUS.END, GamePlayScript.gamestatus);
        Assert.Null(Play.Find("btnNextStep"));
        Host.Wait(1.1f);
        Assert.Equal("winS", Play.Sprite("DialogWin"));
        Assert.NotNull(Play.Find("btnNextStep"));
        Assert.Contains("sound: WinSound", Host.Printed);
        Assert.False(MyAdsManager.bannerUp);
        // The landscape camera fills the full height once the banner is down, unlike the 0.1
        // offset while the banner is up.
        Assert.Equal(1, Play.Find("CamLanscape").GetComponent<Camera>().rect.height);
        Assert.NotNull(Play.Find("menu2"));
        Assert.Equal("end", Play.Sprite("PromoEnd"));
        Play.NoException();
    }

    [Fact]
    public void SpawnCapsFollowTheScore()
    {
        Play.Fishing();
        // At the start of a round exactly one fish exists and no bomb or shark.
        Assert.Equal(1, Play.Count("Fish1(Clone)") + Play.Count("Fish2(Clone)"));
        Assert.Equal(0, Play.Count("Bomb(Clone)") + Play.Count("Shark(Clone)"));
        GamePlayScript.score = 45;
        // At a score of 45, one second later there are ten fish with some of the second kind, two
        // bombs and one shark; Play.Intro seeds Random with 1, so these counts repeat from run to
        // run.
        Host.Wait(1);
        Assert.Equal(10, Play.Count("Fish1(Clone)") + Play.Count("Fish2(Clone)"));
        Assert.NotEqual(0, Play.Count("Fish2(Clone)"));
        Assert.Equal(2, Play.Count("Bomb(Clone)"));
        Assert.Equal(1, Play.Count("Shark(Clone)"));
    }
}

