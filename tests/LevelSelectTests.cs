/*
 * Checks level select buttons. A button unlocks from the higher of the local and cloud
 * highest-beaten level, shows its keys and best score, and loads its level only when enough keys
 * are held in total. The Button helper sets the level, the beaten level it needs (required) and
 * the key total it needs (requirement), along with a levelControl and a fader. Cloud changes
 * arrive through iCloudManager.changeFromOtherDevice and update a live button.
 */
using UnityEngine;
using Xunit;

public class LevelSelectTests : GameTest
{
    levelSelectHandler Button(string level, int required, int requirement)
    {
        var button = Host.Make("level" + level + "Button", typeof(Renderer)).AddComponent<levelSelectHandler>();
        button.gotoLevel = level;
        button.required = required;
        button.requirement = requirement;
        // cutscene = 1 is the value the button writes to the cutscene pref when it loads.
        button.cutscene = 1;
        button.levelControl = Add<levelControl>("levelControl");
        Host.Tweens(Host.Make("fader"), "fadeOut");
        return Host.Wire(button);
    }

    [Fact]
    public void A_level_button_shows_the_best_progress_and_loads_when_enough_keys_are_held()
    {
        Engine.AddScene("levelLoad", () => { });
        PlayerPrefs.SetInt("highestBeat", 1);
        P31Prefs.setInt("highestCloud", 4);
        PlayerPrefs.SetInt("jigscore5", 2);
        PlayerPrefs.SetInt("pointscore5", 4321);
        PlayerPrefs.SetInt("jigTotal", 6);
        var button = Button("5", 4, 6);
        Step();
        // The button takes the larger of the local highestBeat (1) and the cloud value (4), so
        // level 5, which needs 4, is open.
        Assert.Equal(4, button.highestBeat);
        Assert.NotSame(button.lockedArt, button.renderer.material.mainTexture);
        Assert.True(button.paperClips.active);
        // Keys show as jigscore5 out of 3, and two keys select the paperclips02 art.
        Assert.Equal("2/3", button.keysGUI.text);
        Assert.Equal("4321", button.scoreGUI.text);
        Assert.Same(button.paperclips02, button.paperClips.renderer.material.mainTexture);
        // With jigTotal 6 meeting the requirement of 6, pressing saves the level, the cutscene and
        // toggleButtons prefs, and loads levelLoad.
        button.levelButton();
        Step();
        Assert.Equal("5", PlayerPrefs.GetString("gotoLevel"));
        Assert.Equal(1, PlayerPrefs.GetInt("cutscene"));
        Assert.Equal(1, PlayerPrefs.GetInt("toggleButtons"));
        Assert.Equal("levelLoad", Application.loadedLevelName);
    }

    [Fact]
    public void A_level_above_the_progress_is_locked_and_its_button_does_nothing()
    {
        PlayerPrefs.SetInt("highestBeat", 2);
        var button = Button("4", 3, 0);
        Step();
        // highestBeat 2 is below the 3 this level needs, so the locked art shows and pressing
        // writes no choice.
        Assert.Same(button.lockedArt, button.renderer.material.mainTexture);
        Assert.False(button.paperClips.active);
        button.levelButton();
        Step();
        Assert.Equal("", PlayerPrefs.GetString("gotoLevel"));
        Assert.Equal("", Application.loadedLevelName);
    }

    [Fact]
    public void Too_few_keys_write_the_choice_but_load_nothing_and_a_cloud_change_unlocks()
    {
        PlayerPrefs.SetInt("jigTotal", 2);
        var button = Button("3", 1, 5);
        // The art is assigned before Step. The lock swaps it out, and unlocking later must put
        // this same texture back.
        var art = button.renderer.material.mainTexture = new Texture();
        Step();
        Assert.False(button.paperClips.active);
        button.levelButton();
        Step();
        // While the button is locked, pressing writes nothing.
        Assert.Equal("", PlayerPrefs.GetString("gotoLevel"));
        // A highestCloud of 2 from the cloud reaches the live button and unlocks it at once.
        iCloudManager.changeFromOtherDevice("highestCloud", 2);
        Assert.Same(art, button.renderer.material.mainTexture);
        Assert.True(button.paperClips.active);
        // The cloud keys count per level.
        iCloudManager.changeFromOtherDevice("jigCloud2", 2);
        Assert.Equal("0/3", button.keysGUI.text);
        iCloudManager.changeFromOtherDevice("jigCloud3", 3);
        Assert.Equal("3/3", button.keysGUI.text);
        // Now that it is unlocked, pressing saves "3", but with jigTotal 2 below the requirement
        // of 5 nothing loads.
        button.levelButton();
        Step();
        Assert.Equal("3", PlayerPrefs.GetString("gotoLevel"));
        Assert.Equal("", Application.loadedLevelName);
    }

    [Fact]
    public void The_select_trigger_shows_its_object_only_while_the_button_is_forward()
    {
        var trigger = Wired<levelSelectTrigger>("selectTrigger");
        // A z of -20 shows the object, and -10 hides it.
        trigger.mainButton.position = new Vector3(0, 0, -20);
        Step();
        Assert.True(trigger.@object.active);
        trigger.mainButton.position = new Vector3(0, 0, -10);
        Step();
        Assert.False(trigger.@object.active);
    }
}
