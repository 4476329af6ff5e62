/*
 * Covers the title camera and its menus, the costume card swiper and the options camera. Title
 * builds a cameraTitle with every tween it plays, a costume selector with three shirts and two
 * hats, and a card scroller that starts hidden. Tests then call menu methods, press Escape or drag
 * the mouse. They assert on played tweens, escDoes, active costume pieces and camera positions.
 */
using UnityEngine;
using Xunit;

public class TitleTests : GameTest
{
    cameraTitle Title()
    {
        var title = Add<cameraTitle>("titleCam");
        Host.Tweens(title.gameObject, "pressStart", "mainMenu", "dash", "vday", "pressBack", "w1", "w2", "w3", "w4",
            "soon", "quickBack", "options", "dressingRoom", "IAP");
        title.setCostume = Add<costumeselector>("guyCostumes");
        title.setCostume.shirts = new[] { Host.Make("shirt0"), Host.Make("shirt1"), Host.Make("shirt2") };
        title.setCostume.hats = new[] { Host.Make("hat0"), Host.Make("hat1") };
        title.SelectSwipe = Add<SwipeControl>("swipe");
        // Swipe input starts off, and start turns it on later.
        title.SelectSwipe.allowInput = false;
        Host.Wire(title);
        // costumeScroller and the other object fields used below are read only after Host.Wire, so
        // these lines must follow it.
        var cards = title.costumeScroller.AddComponent<swipeYcontroller>();
        cards.obj = new[] { Host.Make("card0").transform, Host.Make("card1").transform, Host.Make("card2").transform };
        title.setCostume.cards = cards;
        // The scroller starts hidden, and dressingRoom shows it.
        title.costumeScroller.SetActiveRecursively(false);
        Host.Tweens(title.signStart, "pop");
        Host.Tweens(title.guy, "jump", "jumpSpin");
        Host.Tweens(title.backButton, "pop");
        Host.Tweens(title.startPopUp, "open", "close");
        Host.Tweens(title.exitPopUp, "open", "close");
        Host.Tweens(title.currencyHud, "shrink", "grow");
        Host.Tweens(title.fader, "fadeOut", "fadeIn");
        return title;
    }

    /// <summary>
    /// Each press gets 0.2 s so the step it starts can finish.
    /// </summary>
    static void Escape() { Press(KeyCode.Escape); Run(0.2f); }

    // Presses the mouse at one x, drags it to another a frame later, and lets go.
    static void Drag(float from, float to)
    {
        Input.SetMouse(new Vector3(from, 100, 0), true);
        Step();
        Input.SetMouse(new Vector3(to, 100, 0), true);
        Step();
        // Releasing at the end point completes the swipe.
        Input.SetMouse(new Vector3(to, 100, 0), false);
    }

    [Fact]
    public void Start_dresses_the_guy_opens_the_worlds_and_escape_steps_back_to_the_quit_popup()
    {
        var title = Title();
        Step();
        // start pops the sign, makes the guy jump and puts him in shirt 0 at once. Hat 0 follows
        // after 1.1 s.
        title.start();
        Assert.Equal(1, Played(title.gameObject, "pressStart"));
        Assert.Equal(1, Played(title.signStart, "pop"));
        Assert.True(title.animationTarget.IsPlaying("jump"));
        Assert.True(title.setCostume.shirts[0].active);
        Assert.False(title.setCostume.shirts[1].active);
        Run(1.1f);
        Assert.True(title.setCostume.hats[0].active);
        Assert.False(title.SelectSwipe.allowInput);
        // Swipe input opens about 2.1 s after start, by which time escDoes is 1.
        Run(1f);
        Assert.True(title.SelectSwipe.allowInput);
        Assert.Equal(1, title.escDoes);
        // From world 3, Escape plays w2, and two more presses reach pressBack and lock swiping.
        // After that, Escape opens and then closes the quit popup, leaving escDoes at 100.
        title.w3();
        Escape();
        Assert.Equal(1, Played(title.gameObject, "w2"));
        Escape();
        Escape();
        Assert.Equal(1, Played(title.gameObject, "pressBack"));
        Assert.False(title.SelectSwipe.allowInput);
        Escape();
        Assert.Equal(1, Played(title.exitPopUp, "open"));
        Escape();
        Assert.Equal(1, Played(title.exitPopUp, "close"));
        Assert.Equal(100, title.escDoes);

        // The dressing room's cards start at the last costume; one swipe back picks costume 1.
        title.dressingRoom();
        Run(0.2f);
        // A 270-pixel drag to the right is more than one card's 264 pixels, so the choice moves
        // from card 2 to card 1.
        Drag(100, 370);
        // mainMenu applies shirt 1 at once, and hat 1 replaces hat 0 after 1.1 s.
        title.mainMenu();
        Assert.True(title.setCostume.shirts[1].active);
        Assert.True(title.setCostume.hats[0].active);
        Run(1.1f);
        Assert.True(title.setCostume.hats[1].active);
        Assert.False(title.setCostume.hats[0].active);
        // A newly built title starts the guy in shirt 1, so the choice outlives the old title
        // object.
        title = Title();
        Step();
        title.start();
        Assert.True(title.setCostume.shirts[1].active);
        Assert.False(title.setCostume.shirts[2].active);
    }

    [Fact]
    public void The_side_menus_fade_in_and_escape_fades_back_from_each()
    {
        var title = Title();
        Step();
        title.dressingRoom();
        // Opening the dressing room shows the scroller and grows the currency HUD. After 0.2 s,
        // escDoes is 200.
        Assert.True(title.costumeScroller.active);
        Assert.Equal(1, Played(title.currencyHud, "grow"));
        Run(0.2f);
        Assert.Equal(200, title.escDoes);
        // Escape from a side menu plays quickBack and returns escDoes to 100.
        Escape();
        Assert.Equal(1, Played(title.gameObject, "quickBack"));
        Assert.Equal(100, title.escDoes);
        // Escape with the start popup open closes it.
        title.openMenu();
        Escape();
        Assert.Equal(1, Played(title.startPopUp, "close"));
        // dash, vday and gameCenter each open and fall back with quickBack, which brings its count
        // to 4.
        foreach (var open in new System.Action[] { title.dash, title.vday, title.gameCenter })
        {
            open();
            Run(0.2f);
            Escape();
        }
        Assert.Equal(4, Played(title.gameObject, "quickBack"));
        // IAPmenu hides the scroller and leaves escDoes at 100, and mainMenu then sets it to 101.
        title.IAPmenu();
        Assert.False(title.costumeScroller.active);
        Assert.Equal(100, title.escDoes);
        title.mainMenu();
        Assert.Equal(101, title.escDoes);
        Run(0.5f);
        // Ten fadeIns are expected across all the screen changes above.
        Assert.Equal(10, Played(title.fader, "fadeIn"));
    }

    [Fact]
    public void The_cinematic_drops_the_title_music_and_replays_the_logos()
    {
        var title = Title();
        Step();
        // cinematic destroys the title and loads titleLogos on the next step.
        title.cinematic();
        Step();
        Assert.False(title);
        Assert.Equal("titleLogos", Application.loadedLevelName);
        title = Title();
        // quit and cm are checked only through their Quit and OpenURL log entries.
        title.quit();
        title.cm();
        Assert.Contains(Engine.log, l => l.StartsWith("Quit"));
        Assert.Contains(Engine.log, l => l.StartsWith("OpenURL"));
    }

    [Fact]
    public void Swiping_the_cards_moves_the_choice_one_card_a_swipe_and_slides_them_smoothly()
    {
        var slider = Add<swipeYcontroller>("cards");
        slider.obj = new[] { Host.Make("card0").transform, Host.Make("card1").transform, Host.Make("card2").transform };
        // With maxXPos 100 and three cards, card 0 sits at -100 while the choice is 2 and at -50
        // once it is 1.
        slider.maxXPos = 100;
        slider.moveUp = true;
        Step();
        var swipe = slider.swipeCtrl;
        // The choice starts on the last card, and that card is raised to z = 1.
        Assert.Equal(2, swipe.currentValue);
        Assert.Equal(-100f, slider.obj[0].position.x, 2);
        Assert.Equal(1f, slider.obj[2].position.z, 2);
        // One card is 480 / 2 * 1.1 = 264 pixels of drag.
        Drag(300, 300 + 270);
        Assert.Equal(1, swipe.currentValue);
        // After 1 s the smoothed value has caught up to 1, which puts card 1 at x = 0 and raises
        // it to z = 1.
        Run(1f);
        Assert.Equal(1f, swipe.smoothValue);
        Assert.Equal(-50f, slider.obj[0].position.x, 2);
        Assert.Equal(0f, slider.obj[1].position.x, 2);
        Assert.Equal(1f, slider.obj[1].position.z, 2);
        // With input off, even a 600-pixel drag leaves the choice at 1.
        swipe.allowInput = false;
        Drag(400, 400 + 600);
        Assert.Equal(1, swipe.currentValue);
    }

    [Fact]
    public void The_options_camera_moves_between_screens_behind_its_fades()
    {
        // The empty loadHub scene gives loadHub2 something to load.
        Engine.AddScene("loadHub", () => { });
        var cam = Wired<cameraOptiosScreen>("optionsCam");
        Host.Tweens(cam.fader, "fadeIn", "fadeOut");
        cam.camPos1.transform.position = new Vector3(10, 2, -5);
        cam.sync2.active = true;
        Step();
        // The fader fades in once at start.
        Assert.Equal(1, Played(cam.fader, "fadeIn"));
        cam.pos1();
        // pos1 waits behind the fade: the camera is still at the origin after 0.4 s and at camPos1
        // by 0.6 s. By then sync1 has replaced sync2 and the fader has faded in again.
        Run(0.4f);
        Assert.Equal(Vector3.zero, cam.transform.position);
        Run(0.2f);
        Assert.Equal(new Vector3(10, 2, -5), cam.transform.position);
        Assert.True(cam.sync1.active);
        Assert.False(cam.sync2.active);
        Assert.Equal(2, Played(cam.fader, "fadeIn"));
        // pos6 is expected at (600, 2, -5) after 0.6 s.
        cam.pos6();
        Run(0.6f);
        Assert.Equal(new Vector3(600, 2, -5), cam.transform.position);
        cam.stop();
        Assert.Equal(cam.stopSpeed, cam.camSpeed);
        // loadHub2 stores chapter 2 and loads loadHub within 0.6 s.
        cam.loadHub2();
        Run(0.6f);
        Assert.Equal(2, PlayerPrefs.GetInt("chapter"));
        Assert.Equal("loadHub", Application.loadedLevelName);
        cam = Wired<cameraOptiosScreen>("optionsCam");
        Host.Tweens(cam.fader, "fadeIn");
        // skip loads soundTitle on the next step.
        cam.skip();
        Step();
        Assert.Equal("soundTitle", Application.loadedLevelName);
    }
}
