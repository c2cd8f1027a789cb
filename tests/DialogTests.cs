/*
 * Opens each dialog twice and checks that only one clone exists, then closes the home dialog by a
 * tap and checks it can open again.
 */
using UnityEngine;
using Xunit;

public class DialogTests
{
    [Fact]
    public void TheQuitAndHomeDialogsOpenOneAtATimeAndAgainOnceClosed()
    {
        Play.Menu();
        GameObject manager = Play.Find("GameManager");
        foreach (string dialog in new[] { "QuitDialog", "HomeDialog" })
        {
            manager.SendMessage("show" + dialog);
            manager.SendMessage("show" + dialog);
            Assert.Equal(1, Play.Count(dialog + "(Clone)"));
        }
        // Play.TapAt maps (4.5, -1.5) to the screen point (400 + 80 × 4.5, 240 + 80 × -1.5) =
        // (760, 120).
        Play.TapAt(new Vector3(4.5f, -1.5f));
        Assert.Equal(0, Play.Count("HomeDialog(Clone)"));
        manager.SendMessage("showHomeDialog");
        Assert.Equal(1, Play.Count("HomeDialog(Clone)"));
        // Closing the home dialog leaves the quit dialog open.
        Assert.Equal(1, Play.Count("QuitDialog(Clone)"));
    }
}
