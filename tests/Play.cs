using System;
using UnityEngine;
using Xunit;

// The game is one process-wide world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game through the example's scenes, as a player would.
static class Play
{
    // A new run at Intro, before its first frame.
    public static void Intro()
    {
        UnityEngine.Random.seed = 1;
        Scenes.Register();
        Host.Start("Intro");
    }

    // From Intro to the menu.
    public static void Menu()
    {
        Intro();
        Host.Wait(3.2f);
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    // From the menu through Loading to a round that has begun.
    public static void Fishing()
    {
        Menu();
        Tap("PlayFishing");
        Host.Wait(2.5f);
        Assert.Equal(GamePlayScript.GAMESTATUS.PLAY, GamePlayScript.gamestatus);
    }

    public static GameObject Find(string name)
    {
        return GameObject.Find(name);
    }

    public static void Tap(string name)
    {
        TapAt(Find(name).transform.position);
    }

    public static void TapAt(Vector3 world)
    {
        Host.Tap(400 + 80 * world.x, 240 + 80 * world.y);
    }

    public static void Until(Func<bool> done, float seconds)
    {
        for (float t = 0; t < seconds && !done(); t += Host.Step)
            Host.Frame();
        Assert.True(done());
    }

    public static string Sprite(string name)
    {
        Sprite sprite = Find(name).GetComponent<SpriteRenderer>().sprite;
        return sprite == null ? null : sprite.name;
    }

    public static int Count(string name)
    {
        return Host.Objects.FindAll(g => g.name == name).Count;
    }

    public static void NoException()
    {
        Assert.DoesNotContain(Host.Printed, line => line.StartsWith("exception"));
    }
}
