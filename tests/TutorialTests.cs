/*
 * Checks tutorial pop-ups: a mushroom that pauses time and frames its pop-ups, a door with pages,
 * a close button that moves into place at start, and the swipe tutorial with its action button.
 * The player touches and leaves the triggers, and the asserts read Time.timeScale, active flags
 * and sound counts.
 */
using UnityEngine;
using Xunit;

public class TutorialTests : GameTest
{
    [Fact]
    public void A_tutorial_mushroom_pauses_with_its_popups_and_closing_plays_on()
    {
        var dude = Dude();
        var mushroom = Trigger<tutorialControl>(new Vector3(0, 20, 0));
        mushroom.bouncer = true;
        Host.Tweens(mushroom.itemToWiggle, "mushpop");
        Host.Tweens(mushroom.allPopUps, "popup");
        // The pop-ups and close button start hidden, so the touch is what reveals them.
        mushroom.allPopUps.active = mushroom.closeButton.active = false;
        var door = Trigger<TutorialDoor>(new Vector3(0, 30, 0));
        Host.Tweens(door.tut1, "pop");
        var pages = Wired<tutorial>("pages");
        var close = Wired<tutCloseButton>("closeTut");
        close.closeLocation.position = new Vector3(3, 4, 5);
        Step();
        // On the first step the close button moves to closeLocation.
        Assert.Equal(new Vector3(3, 4, 5), close.transform.position);
        Touch(dude, mushroom);
        // 0.35 s after the touch, time is frozen, the pop-ups show, and cam2 sits 3.5 to 4.5 above
        // them at z = -25.
        Run(0.35f);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(mushroom.allPopUps.active);
        Assert.InRange(GameObject.Find("cam2").transform.position.y - mushroom.allPopUps.transform.position.y, 3.5f, 4.5f);
        Assert.Equal(-25f, GameObject.Find("cam2").transform.position.z, 0);
        // deactivate restores time and hides the close button.
        mushroom.deactivate();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(mushroom.closeButton.active);
        Touch(dude, door);
        Assert.True(door.tut1.active);
        Assert.Equal(1, door.tutSound.timesPlayed);
        // showTut3 swaps the page from tut1 to tut3.
        pages.showTut3();
        Assert.True(pages.tut3.active);
        Assert.False(pages.tut1.active);
        // Leaving the door hides the door's own tut1.
        Leave(dude);
        Assert.False(door.tut1.active);
    }

    [Fact]
    public void The_swipe_tutorial_shows_its_action_button_and_the_button_opens_and_closes_it()
    {
        var dude = Dude();
        var parentOfTuts = Host.Make("currentTutParent");
        var actionParent = Host.Tweens(Host.Make("actionButtonParent"), "pop");
        Host.Make("ButtonAction").transform.parent = actionParent.transform;
        var swipe = Trigger<swipeTutActivate>(new Vector3(0, 20, 0));
        swipe.currentTutParent = parentOfTuts;
        var action = Trigger<actionButton>(new Vector3(0, 30, 0));
        action.currentTutParent = parentOfTuts;
        Host.Make("tutSwipe").transform.parent = parentOfTuts.transform;
        Step();
        Assert.False(swipe.tut1.active);
        // Touching the swipe tutorial pops the action button. Leaving it hides the tutorial
        // parent, and ButtonAction can no longer be found.
        Touch(dude, swipe);
        Assert.Equal(1, Played(actionParent, "pop"));
        Leave(dude);
        Assert.False(parentOfTuts.active);
        Assert.False(GameObject.Find("ButtonAction"));
        parentOfTuts.active = true;
        // openTut pauses time and shows the close button. closeTut resumes time, and tutSwipe can
        // no longer be found.
        action.openTut();
        Assert.Equal(0f, Time.timeScale);
        Assert.True(action.closeButton.active);
        action.closeTut();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(GameObject.Find("tutSwipe"));
        // The action trigger shows the tutorial parent while touched and hides it on leave.
        Touch(dude, action);
        Assert.True(parentOfTuts.active);
        Leave(dude);
        Assert.False(parentOfTuts.active);
    }
}
