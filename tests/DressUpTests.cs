/*
 * Enters the dress-up scene, switches to one tab and checks every tab, dialog and icon sprite,
 * then taps an item and follows it until it reaches its slot.
 */
using UnityEngine;
using Xunit;

public class DressUpTests
{
    [Fact]
    public void AnItemFliesToItsSlotWithATrailThenTheSlotIsChecked()
    {
        Play.Menu();
        Play.Tap("PlayDressUp");
        // 1.5 s passes Loading and lets the scene start.
        Host.Wait(1.5f);
        Play.Tap("TabAo");
        Host.Frame();
        Assert.Equal("ActiveAo", Play.Sprite("TabAo"));
        Assert.Equal("DisActiveMu", Play.Sprite("TabMu"));
        Assert.Equal("DAo", Play.Sprite("Dialog"));
        Assert.Equal("IAo", Play.Sprite("IDialog"));

        // The tap sets the item sprite on the slot object at once and adds one child to it.
        Play.Tap("Item2");
        GameObject shirt = Play.Find("Ao");
        Assert.Equal("Item2Ao", Play.Sprite("Ao"));
        Assert.Equal(1, shirt.transform.childCount);
        // Waits up to 3 s for an exact match of positions, not a near one.
        Play.Until(() => Vector3.Distance(shirt.transform.position, Play.Find("AoPo").transform.position) == 0, 3);
        // A further frame is needed before the trail child is gone and the effect appears.
        Host.Frame();
        Assert.Equal(0, shirt.transform.childCount);
        Assert.Equal(1, Play.Find("EffectGroup").transform.childCount);
        Assert.Contains("sound: winSound", Host.Printed);
        Assert.Equal("CheckerImager", Play.Sprite("CheckAo"));
        // The other slot's check keeps no sprite, so Play.Sprite returns null.
        Assert.Null(Play.Sprite("CheckMu"));
    }
}
