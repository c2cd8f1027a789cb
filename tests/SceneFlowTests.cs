/*
 * Follows the scene order: Intro switches to Menu between 2.9 s and 3.1 s, menu buttons go through
 * Loading or load directly, and Loading with no stored scene name opens Intro.
 */
using UnityEngine;
using Xunit;

public class SceneFlowTests
{
    [Fact]
    public void TheIntroLeadsToTheMenuWhoseButtonsLoadThroughLoadingOrDirectly()
    {
        Play.Intro();
        Host.Wait(2.9f);
        Assert.Equal("Intro", Application.loadedLevelName);
        Host.Wait(0.2f);
        Assert.Equal("Menu", Application.loadedLevelName);

        Play.Tap("PlayDressUp");
        Host.Frame();
        // One frame after the tap, Loading is the current scene; 1.3 s later DressUp is.
        Assert.Equal("Loading", Application.loadedLevelName);
        Host.Wait(1.3f);
        Assert.Equal("DressUp", Application.loadedLevelName);

        Application.LoadLevel("Menu");
        Host.Frame();
        Play.Tap("Replay");
        // No frame is run after the tap, so Replay loads Intro at once.
        Assert.Equal("Intro", Application.loadedLevelName);
    }

    [Fact]
    public void LoadingWithNoStoredSceneOpensTheFirstScene()
    {
        Play.Menu();
        // Clearing the stored name makes Loading fall back to Intro.
        GameManager.nextLevelname = null;
        Application.LoadLevel("Loading");
        Host.Wait(1.3f);
        Assert.Equal("Intro", Application.loadedLevelName);
    }
}
