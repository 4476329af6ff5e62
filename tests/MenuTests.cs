/*
 * Drives the in-level buttons, the pause menu, the title settings and the currency tracker through
 * their public methods, key presses and application pause. The tests check the saved prefs, time
 * scale, quality level, audio volume and the scene that ends up loaded. Some paths load their
 * scene after a delay, so those tests run in short steps on either side of the expected moment.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    ezButtonsInGame Buttons()
    {
        var buttons = Add<ezButtonsInGame>("buttons");
        buttons.skipButton = Host.Make("skipButton");
        // The skip button starts inactive so a test can see whether the buttons turn it on.
        buttons.skipButton.active = false;
        return buttons;
    }

    [Fact]
    public void Next_goes_on_to_the_following_level_with_its_background()
    {
        Engine.AddScene("levelLoad", () => { });
        PlayerPrefs.SetString("gotoLevel", "4");
        PlayerPrefs.SetInt("checkPointSave", 1);
        var buttons = Buttons();
        Step();
        // Calling next twice advances only once: level 4 becomes 5, not 6, with background 202 and
        // the checkpoint save cleared.
        buttons.next();
        buttons.next();
        Assert.Equal("5", PlayerPrefs.GetString("gotoLevel"));
        Assert.Equal(202, PlayerPrefs.GetInt("background"));
        Assert.Equal(0, PlayerPrefs.GetInt("checkPointSave"));
        // The load happens between 1 and 1.2 seconds after the press.
        Run(1f);
        Assert.Equal("", Application.loadedLevelName);
        Run(0.2f);
        Assert.Equal("levelLoad", Application.loadedLevelName);
    }

    [Fact]
    public void The_next_chain_keeps_backgrounds_where_a_level_has_none_and_ends_at_the_hub()
    {
        Engine.AddScene("level100", () => { });
        PlayerPrefs.SetInt("background", 7);
        PlayerPrefs.SetString("gotoLevel", "1");
        // Level 2 has no background of its own, so the saved 7 stays.
        Buttons().next();
        Assert.Equal("2", PlayerPrefs.GetString("gotoLevel"));
        Assert.Equal(7, PlayerPrefs.GetInt("background"));
        PlayerPrefs.SetString("gotoLevel", "22");
        // After the last level, 22, next loads level100 instead and leaves gotoLevel at "22".
        Buttons().next();
        Step();
        Assert.Equal("level100", Application.loadedLevelName);
        Assert.Equal("22", PlayerPrefs.GetString("gotoLevel"));
    }

    [Fact]
    public void Exit_main_menu_and_skip_leave_the_level()
    {
        PlayerPrefs.SetInt("cutscene", 1);
        var buttons = Buttons();
        Step();
        // With the cutscene pref set, the skip button shows on start.
        Assert.True(buttons.skipButton.active);
        buttons.exitWorld();
        // exitWorld loads loadAfterLevel between 0.45 and 0.55 seconds later.
        Run(0.45f);
        Assert.Equal("", Application.loadedLevelName);
        Run(0.1f);
        Assert.Equal("loadAfterLevel", Application.loadedLevelName);
        // Stopping time first shows that mainMenu puts the time scale back to 1 as it loads
        // levelSelect.
        Time.timeScale = 0;
        Buttons().mainMenu();
        Step();
        Assert.Equal("levelSelect", Application.loadedLevelName);
        Assert.Equal(1f, Time.timeScale);
        // skip goes to controls, clears the cutscene pref and sets toggleButtons.
        Buttons().skip();
        Step();
        Assert.Equal("controls", Application.loadedLevelName);
        Assert.Equal(0, PlayerPrefs.GetInt("cutscene"));
        Assert.Equal(1, PlayerPrefs.GetInt("toggleButtons"));
    }

    [Fact]
    public void Escape_pauses_with_the_menu_and_ticks_and_resume_plays_on()
    {
        var dude = Dude();
        var pause = GameObject.Find("pauseMenu").GetComponent<pauseMenu>();
        // The menus start hidden, so the pause itself must show them.
        foreach (var menu in new[] { pause.menuPause, pause.menuPauseChP, pause.audioToggler }) menu.active = false;
        // graphics 1 ticks the touch-pad option, checkTP, rather than the joystick one.
        PlayerPrefs.SetInt("graphics", 1);
        Run(0.1f);
        // Escape pauses by setting the time scale to 0 and shows the plain pause menu, not the
        // checkpoint one.
        Press(KeyCode.Escape);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(pause.menuPause.active);
        Assert.False(pause.menuPauseChP.active);
        Assert.False(pause.removeJoystick.active);
        Assert.True(pause.checkTP.renderer.enabled);
        Assert.False(pause.checkJS.renderer.enabled);
        float x = dude.transform.position.x;
        // The right arrow stays held. While paused the player does not move, and after resume it
        // moves right.
        Input.SetKey(KeyCode.RightArrow, true);
        Run(0.5f);
        Assert.Equal(x, dude.transform.position.x);
        pause.resume();
        Run(0.5f);
        Assert.True(dude.transform.position.x > x);
        Assert.False(pause.menuPause.active);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void The_app_going_away_pauses_with_the_checkpoint_menu_unless_pausing_is_off()
    {
        var pause = Wired<pauseMenu>("pauseMenu");
        Host.Tweens(pause.fader, "menuHalfFade");
        pause.menuPauseChP.active = false;
        PlayerPrefs.SetInt("checkPointSave", 2);
        Step();
        // While cantPause is in force, an application pause leaves time running. After canPause
        // the same event stops time and, with checkPointSave at 2, shows the checkpoint pause
        // menu.
        pause.cantPause();
        Engine.ApplicationPause(true);
        Assert.Equal(1f, Time.timeScale);
        pause.canPause();
        Engine.ApplicationPause(true);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(pause.menuPauseChP.active);
    }

    [Fact]
    public void Quality_ticks_restart_exit_and_the_other_games_page()
    {
        Engine.AddScene("level3", () => { });
        Engine.Boot("level3");
        var pause = Wired<pauseMenu>("pauseMenu");
        // ControlsTP picks the fastest quality and saves graphics 1. ControlsJS picks good quality
        // and ticks CPcheckJS.
        pause.ControlsTP();
        Assert.Equal(QualityLevel.Fastest, QualitySettings.currentLevel);
        Assert.Equal(1, PlayerPrefs.GetInt("graphics"));
        pause.ControlsJS();
        Assert.Equal(QualityLevel.Good, QualitySettings.currentLevel);
        Assert.True(pause.CPcheckJS.renderer.enabled);
        // CM leaves a log entry containing other-games.
        pause.CM();
        Assert.Contains(Engine.log, l => l.Contains("other-games"));
        // restart reloads the booted level3 and sets the time scale back to 1, and exit loads
        // menuTitle.
        Time.timeScale = 0;
        pause.restart();
        Step();
        Assert.Equal("level3", Application.loadedLevelName);
        Assert.Equal(1f, Time.timeScale);
        Wired<pauseMenu>("pauseMenu").exit();
        Step();
        Assert.Equal("menuTitle", Application.loadedLevelName);
    }

    [Fact]
    public void Title_settings_apply_the_saved_graphics_and_the_sound_toggle_starts_from_the_saved_setting()
    {
        // With graphics 1 the title applies the fastest quality and ticks checkTP. With sound 1 it
        // starts muted at volume 0.
        PlayerPrefs.SetInt("graphics", 1);
        PlayerPrefs.SetInt("sound", 1);
        var settings = Wired<settingsTitleMenu>("settings");
        var sound = Wired<audioToggle>("sound");
        var graphics = Add<graphicsSettings>("graphics");
        Step();
        Assert.Equal(QualityLevel.Fastest, QualitySettings.currentLevel);
        Assert.True(settings.checkTP.renderer.enabled);
        Assert.Equal(0f, AudioListener.volume);
        // The first push turns sound on at 0.7 and hides the ghost bars. The second turns it off
        // again and saves sound as 1.
        sound.push();
        Assert.Equal(0.7f, AudioListener.volume);
        Assert.False(sound.ghostBars.renderer.enabled);
        sound.push();
        Assert.Equal(1, PlayerPrefs.GetInt("sound"));
        settings.toggleScreen();
        Assert.True(Screen.fullScreen);
        // bestQuality switches back to the good level.
        graphics.bestQuality();
        Assert.Equal(QualityLevel.Good, QualitySettings.currentLevel);
    }

    [Fact]
    public void Currency_adds_spends_refuses_and_follows_the_cloud()
    {
        var tracker = Wired<CurrencyTracker>("currecnyTracker");
        P31Prefs.setInt("currency", 4);
        Step();
        // 4 + 5 = 9. spend10 is refused because 9 is short of 10, leaving 9, and spend3 then
        // leaves 6.
        tracker.add5();
        Assert.Equal(9, P31Prefs.getInt("currency"));
        Assert.Equal("9", tracker.currencyGUI.text);
        tracker.spend10();
        Assert.Equal(9, P31Prefs.getInt("currency"));
        tracker.spend3();
        Assert.Equal(6, P31Prefs.getInt("currency"));
        // A cloud change shows 40 as the balance, and spend20 leaves 20 of it.
        iCloudManager.changeFromOtherDevice("currency", 40);
        Assert.Equal("40", tracker.currencyGUI.text);
        tracker.spend20();
        Assert.Equal(20, P31Prefs.getInt("currency"));
        // After 4.1 seconds the tracker's own currency field holds the saved 20.
        Run(4.1f);
        Assert.Equal(20, tracker.currency);
        // A destroyed tracker no longer follows the cloud, so its text stays "20" after the change
        // to 1.
        Object.Destroy(tracker.gameObject);
        Step();
        iCloudManager.changeFromOtherDevice("currency", 1);
        Assert.Equal("20", tracker.currencyGUI.text);
    }

    [Fact]
    public void A_balance_at_the_top_refuses_to_overflow_and_keeps_what_was_saved()
    {
        var tracker = Wired<CurrencyTracker>("currecnyTracker");
        P31Prefs.setInt("currency", int.MaxValue);
        // add1 at int.MaxValue throws OverflowException instead of wrapping, and the saved balance
        // is left as it was.
        Assert.Throws<System.OverflowException>(() => tracker.add1());
        Assert.Equal(int.MaxValue, P31Prefs.getInt("currency"));
    }
}
