/*
 * Taps menu buttons and checks what each does: popping destroys an object and empties a parent,
 * the cloud buttons hide and restore an object, and the store button prints its URL.
 */
using Xunit;

public class ButtonTests
{
    [Fact]
    public void ButtonsDestroyObjectsOrTheirChildrenShowOrHideAndOpenTheStore()
    {
        Play.Menu();
        Play.Tap("PopBubbles");
        Assert.Null(Play.Find("Bubble"));
        Assert.Equal(0, Play.Find("Bubbles").transform.childCount);

        Play.Tap("HideCloud");
        Assert.Null(Play.Find("Cloud"));
        Play.Tap("ShowCloud");
        Assert.NotNull(Play.Find("Cloud"));

        Play.Tap("MoreGames");
        Assert.Contains("open url: https://play.google.com/store/apps/developer?id=Example+Games", UnityEngine.Host.Printed);
    }
}
