/*
 * Walks the scene flow from boot through the title logos, hub, level select, levelLoad and
 * controls. It also covers the title timeout, the additive loads of the controls scene, and the
 * return after a level. Tests drive it with key presses, sent messages and simulated time, and
 * assert on Application.loadedLevelName and PlayerPrefs.
 */
using UnityEngine;
using Xunit;

public class StartupTests : GameTest
{
    [Fact]
    public void The_game_walks_from_the_opener_through_the_hub_into_level1()
    {
        // Registers the game's scene builders so that Boot and each load create their objects.
        Scenes.Register();
        Engine.Boot("start");
        Run(0.3f);
        Assert.Equal("titleLogos", Application.loadedLevelName);
        // Escape skips the logos and goes straight to loadHub.
        Press(KeyCode.Escape);
        Step();
        Assert.Equal("loadHub", Application.loadedLevelName);
        // After 1.1 s in loadHub the flow moves on to level100 and sets complete1-0 to 1.
        Run(1.1f);
        Assert.Equal("level100", Application.loadedLevelName);
        Assert.Equal(1, PlayerPrefs.GetInt("complete1-0"));
        Step();
        // The level 1 button goes through levelLoad to controls after 0.6 s, and there the player
        // and stage end exist.
        GameObject.Find("level1Button").SendMessage("levelButton");
        Step();
        Assert.Equal("levelLoad", Application.loadedLevelName);
        Run(0.6f);
        Assert.Equal("controls", Application.loadedLevelName);
        Assert.True(GameObject.Find("dude"));
        Assert.True(GameObject.Find("stageEnd"));
    }

    [Fact]
    public void Title_moves_on_by_itself_after_35_seconds()
    {
        Engine.AddScene("titleLogos", () => Add<TitleControl>("title"));
        Engine.Boot("titleLogos");
        // At 34.9 s the title is still shown. 0.2 s more passes 35 s and moves to loadHub.
        Run(34.9f);
        Assert.Equal("titleLogos", Application.loadedLevelName);
        Run(0.2f);
        Assert.Equal("loadHub", Application.loadedLevelName);
    }

    [Fact]
    public void Controls_adds_the_cut_variant_when_a_cutscene_is_due_and_loadLevel_adds_noControls()
    {
        // Starts as null. C# treats null as empty in +=, so the first scene adds just its own
        // text.
        string added = null;
        Engine.AddScene("controls", () => { Add<levelControl>("loader"); Add<loadLevel>("noControlsLoader"); });
        Engine.AddScene("level1-2cut", () => added += "level1-2cut ");
        Engine.AddScene("noControls", () => added += "noControls");
        // gotoLevel 1-2 with cutscene 1 makes the loader add level1-2cut before noControls, while
        // controls stays the loaded level.
        PlayerPrefs.SetString("gotoLevel", "1-2");
        PlayerPrefs.SetInt("cutscene", 1);
        Engine.Boot("controls");
        Step();
        Step();
        Assert.Equal("level1-2cut noControls", added);
        Assert.Equal("controls", Application.loadedLevelName);
        Assert.True(GameObject.Find("noControlsLoader"));
        // The noControls loader removes itself within 1.1 s.
        Run(1.1f);
        Assert.False(GameObject.Find("noControlsLoader"));
    }

    [Fact]
    public void After_a_level_the_loader_returns_to_the_hub_and_levelLoad_clears_the_checkpoint()
    {
        Engine.AddScene("loadAfterLevel", () => Add<levelControl>("loader"));
        Engine.AddScene("level100", () => Host.Tweens(Host.Make("fader"), "fadeOut"));
        Engine.Boot("loadAfterLevel");
        // loadAfterLevel moves on to level100 within 1.05 s.
        Run(1.05f);
        Assert.Equal("level100", Application.loadedLevelName);
        PlayerPrefs.SetInt("checkPointSave", 2);
        // levelLoad resets checkPointSave from 2 to 0 as it loads the levelLoad scene.
        Add<levelControl>("loader").levelLoad();
        Step();
        Assert.Equal("levelLoad", Application.loadedLevelName);
        Assert.Equal(0, PlayerPrefs.GetInt("checkPointSave"));
    }
}
