/*
 * Checks that the two toggle buttons mute all sound through AudioListener.volume with matching
 * sprites and keep that state across a replay, and that the intro sound, background music, parrot
 * and bubble sounds play.
 */
using UnityEngine;
using Xunit;

public class SoundTests
{
    [Fact]
    public void TheToggleButtonsSwitchAllSoundAndRememberIt()
    {
        Play.Menu();
        // Each tap flips the volume between 0 and 1.
        Play.Tap("ButtonMusic");
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal("SprOff", Play.Sprite("ButtonMusic"));
        Play.Tap("ButtonMusic");
        Assert.Equal(1, AudioListener.volume);

        Play.Tap("SoundButton");
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal("soundOff", Play.Sprite("SoundButton"));
        Play.Tap("Replay");
        // 3.1 s after Replay the run is back at the menu, and the muted state and its sprite have
        // carried over.
        Host.Wait(3.1f);
        Assert.Equal("soundOff", Play.Sprite("SoundButton"));
        Assert.Equal(0, AudioListener.volume);
        Play.Tap("PlayDressUp");
        // While muted, tapping a button prints no click sound.
        Assert.DoesNotContain("sound: soundOnClick", Host.Printed);
    }

    [Fact]
    public void MusicCheersAndEffectSoundsPlayAndDriveTheAnimator()
    {
        Play.Intro();
        // The intro sound starts between 1.4 s and 1.6 s into Intro.
        Host.Wait(1.4f);
        Assert.DoesNotContain("sound: introSound", Host.Printed);
        Host.Wait(0.2f);
        Assert.Contains("sound: introSound", Host.Printed);
        // This brings the run to 3.2 s, so the menu is loaded.
        Host.Wait(1.6f);

        Play.Find("GameManager").SendMessage("changeBackGround", 1f);
        // [^1] reads the last printed line, so the music must be the most recent sound.
        Assert.Equal("sound: backMusic1", Host.Printed[^1]);

        Animator parrot = Play.Find("Parrot").GetComponent<Animator>();
        Play.Tap("Parrot");
        Host.Frame();
        Assert.Equal("sound: parrotSound", Host.Printed[^1]);
        // The tap sets the parrot's stage to 1, and it returns to 0 within 2.1 s.
        Assert.Equal(1, parrot.GetInteger("stage"));
        Host.Wait(2.1f);
        Assert.Equal(0, parrot.GetInteger("stage"));

        Play.Tap("PopBubbles");
        Host.Frame();
        // Only the start of the line is checked, so any line beginning with goodMusic passes.
        Assert.StartsWith("sound: goodMusic", Host.Printed[^1]);
    }
}
