/*
 * Checks the menu's wandering cloud stays within a box, that a message sets the parrot's animator
 * integer, and that the fishing boat is at set x positions over time.
 */
using UnityEngine;
using Xunit;

public class DecorationTests
{
    [Fact]
    public void HelpersWanderMoveSetTheLayerAndTheAnimator()
    {
        Play.Menu();
        Transform cloud = Play.Find("Cloud").transform;
        // Samples once a second for ten seconds, so a single drift outside the box fails the test.
        for (int i = 0; i < 10; i++)
        {
            Host.Wait(1);
            Assert.InRange(cloud.position.x, -4, 0);
            Assert.InRange(cloud.position.y, -2.5f, -1.5f);
        }
        Play.Find("Parrot").SendMessage("setStageValue", 2f);
        Assert.Equal(2, Play.Find("Parrot").GetComponent<Animator>().GetInteger("stage"));

        Play.Tap("PlayFishing");
        // About 1.3 s carries the run through Loading into the fishing scene.
        Host.Wait(1.3f);
        Transform boat = Play.Find("Boat").transform;
        Host.Wait(5);
        // Precision 1 allows the boat to be within about 0.05 of zero here; the later check uses 3
        // decimals.
        Assert.Equal(0, boat.position.x, 1);
        Host.Wait(5.1f);
        Assert.Equal(3, boat.position.x, 3);
        Assert.Equal("Effect", Play.Find("Seaweed").GetComponent<Renderer>().sortingLayerName);
        Assert.Equal("String", Play.Find("FishingString").GetComponent<Renderer>().sortingLayerName);
    }
}
