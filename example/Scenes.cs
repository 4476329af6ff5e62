/*
 * Builds in code each scene a run passes through, and registers every builder by name with Engine,
 * which runs it when that scene loads. Each builder makes its objects through Host, sets the
 * fields a scene file would carry, then calls Host.Wire to fill what is left with plain objects.
 * Order matters: Wire skips a field that already holds a live object, so chosen references go in
 * before it, and tween events for objects Wire creates can only be added after it.
 */
using System;
using UnityEngine;

/// <summary>
/// The scenes the start walks through, built in code with the objects their scripts look up:
/// the first scene (opener), "titleLogos", "loadHub", the hub "level100" with the level-1 button,
/// "levelLoad", "controls" and the additive "level1".
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Every builder announces its scene through this delegate, so assigning another action moves
    /// or silences those lines.
    /// </summary>
    public static Action<string> report = Console.WriteLine;

    public static void Register()
    {
        // These names are the ones scene loads ask for; Program boots "start" and then waits for
        // "titleLogos" and "level100" by these same names.
        Engine.AddScene("start", () => { Scene("start"); Host.Add<opener>("opener"); });
        Engine.AddScene("titleLogos", () => { Scene("titleLogos"); Host.Wire(Host.Add<TitleControl>("titleControl")); });
        Engine.AddScene("loadHub", () => Loader("loadHub"));
        Engine.AddScene("level100", Hub);
        Engine.AddScene("levelLoad", () => Loader("levelLoad"));
        Engine.AddScene("controls", () => Loader("controls"));
        Engine.AddScene("level1", Level1);
    }

    static void Scene(string name) => report("scene: " + name);

    static void Loader(string name)
    {
        Scene(name);
        Host.Wire(Host.Add<levelControl>("levelControl"));
    }

    static void Hub()
    {
        Scene("level100");
        Host.Tweens(Host.Make("fader"), "fadeOut", "fadeIn");
        var button = Host.Make("level1Button", typeof(Renderer)).AddComponent<levelSelectHandler>();
        button.gotoLevel = "1";
        // Set before Wire, which then keeps this levelControl instead of making one of its own.
        button.levelControl = Host.Add<levelControl>("levelControl");
        Host.Wire(button);
    }

    /// <summary>
    /// The player "dude" (PlatformController, scoreKeeper, CharacterController) standing on a
    /// floor, with the camera "cam2", the "fader", the "joyStick", the pause menu, the HUD and the
    /// menus.
    /// </summary>
    public static GameObject Player()
    {
        // The floor spans x -50 to 150 with its top at y 0 (-0.5 plus half of 1), so the dude
        // below, at y 1 with the controller's height of 2, starts with its bottom exactly on that
        // top.
        Host.Box<Collider>("floor", new Vector3(50, -0.5f, 0), new Vector3(200, 1, 10), false);

        var dude = Host.Make("dude", typeof(CharacterController), typeof(Renderer), typeof(AudioSource));
        dude.tag = "Player";
        dude.transform.position = new Vector3(0, 1, 0);
        var cam = Host.Tweens(Host.Make("cam2", typeof(Camera)), "Shake").AddComponent<cameraWithYoffset>();
        cam.transform.position = new Vector3(7, 6, -20);
        var fader = Host.Tweens(Host.Make("fader"), "fadeIn", "fadeOut", "menuHalfFade", "meneOut");
        var stick = Host.Make("joyStick", typeof(GUITexture)).AddComponent<Joystick3D>();
        // Joystick3D reads this rect as its pad: its centre is (70, 70), so a touch at (120, 70)
        // gives position (1, 0).
        stick.guiTexture.pixelInset = new Rect(20, 20, 100, 100);
        var pause = Host.Add<pauseMenu>("pauseMenu");
        pause.fader = fader;
        Host.Wire(pause);

        // Set before Wire, so Wire does not aim the camera at a plain object named target.
        cam.target = dude.transform;
        Host.Wire(cam, 0);
        var player = dude.AddComponent<PlatformController>();
        player.keyboardEnabled = true;
        player.howFast = 6;
        player.jumpSpeed = player.setjumpSpeed = 30;
        player.cam2 = cam.gameObject;
        player.cameraScript = cam;
        player.stick = stick;
        player.vStick = stick.gameObject;
        player.pauseMenu = pause;
        player.fader = fader;
        player.monster = Host.Tweens(Host.Make("monster", typeof(Renderer)), "pop");
        player.dragon = Host.Make("dragon");
        player.dragon.transform.parent = dude.transform;
        player.monster.transform.parent = dude.transform;
        Host.Wire(player, 0);
        // guyToFlip, boxBase and dragBase are filled only by the Wire call above, so their flip
        // events must come after it; the HUD pops and hearts below follow the same order.
        foreach (var flipper in new[] { player.guyToFlip, player.boxBase, player.dragBase }) Host.Tweens(flipper, "flip");
        Host.Tweens(dude, "turnToStage", "endMove", "moveRight", "turnRight", "moveLeft", "turnLeft");

        var score = dude.AddComponent<scoreKeeper>();
        score.takeDamage = true;
        score.cam2 = cam.gameObject;
        score.fader = fader;
        score.PauseMenu = pause;
        score.currTracker = Host.Make("currecnyTracker", typeof(CurrencyTracker));
        Host.Wire(score.currTracker.GetComponent<CurrencyTracker>());
        score.scoreSaver = Host.Add<scoreSaver>("scoreSaver");
        score.gameMusic = Host.Make("gameMusic", typeof(AudioSource));
        Host.Wire(score, 0);
        foreach (var pop in new[] { score.popKeys, score.popTotal, score.popOrbs }) Host.Tweens(pop, "pop");
        foreach (var heart in new[] { score.health1, score.health2, score.health3 }) Host.Tweens(heart, "popBack");
        // Hidden at the start; Program takes menuCompleteButtons turning active as the sign that
        // the win screen is up.
        foreach (var menu in new[] { score.menuDeath, score.menuDeathChP, score.menulevelComplete, score.menuCompleteButtons, score.newHigh })
            menu.active = false;
        return dude;
    }

    /// <summary>
    /// Level 1: the player "dude" on a floor, the camera "cam2", the HUD and menus, a candy, a
    /// present, something that hurts, and the end trigger.
    /// </summary>
    public static void Level1()
    {
        Scene("level1 (added)");
        Player();
        // Along x, the dude meets the candy (4), the present (8), the spikes (12) and the stage
        // end (20) in turn while Right is held.
        var candy = Host.Box<triggerpresent>("candy", new Vector3(4, 1, 0), Vector3.one, true);
        candy.candy = true;
        Host.Wire(candy, 0);
        var present = Host.Box<triggerpresent>("present", new Vector3(8, 1, 0), Vector3.one, true);
        present.present = true;
        present.collectable = true;
        present.jigNumber = 1;
        Host.Wire(present, 0);
        Host.Wire(Host.Box<triggerZombie>("spikes", new Vector3(12, 0.5f, 0), Vector3.one, true), 0);
        // The end trigger runs from y -1 to 3, covering the dude's whole height from 0 to 2 while
        // it stands on the floor.
        Host.Wire(Host.Box<beatLevel>("stageEnd", new Vector3(20, 1, 0), new Vector3(1, 4, 10), true), 0);
    }
}
