/*
 * Drives the boss fights and cutscenes end to end. A player from Dude, a boss body placed by Boss
 * and a cutscene trigger from Cutscene are wired together, and then the player is touched into the
 * trigger. Over timed runs the tests check camera framing, music, animation, health text and
 * firing. Damage is dealt by sending the snowball message with an amount, and a boss is expected
 * to be gone one frame after its health runs out.
 */
using UnityEngine;
using Xunit;

public class BossTests : GameTest
{
    /// <summary>
    /// Places the boss body at the given x with y = 1 and returns the wired component of type T,
    /// which must derive from boss2.
    /// </summary>
    static T Boss<T>(float x) where T : boss2
    {
        var body = Body("boss", "baddie");
        body.transform.position = new Vector3(x, 1, 0);
        return Host.Wire(body.AddComponent<T>());
    }

    /// <summary>
    /// Puts the trigger at (x, 20, 0) and turns on cut2, needsMusic and cinematic through
    /// reflection. GetField gives null for a missing or non-public field, so each T used here must
    /// declare all three as public fields; otherwise SetValue is called on null and throws.
    /// </summary>
    static T Cutscene<T>(float x) where T : Component
    {
        var trigger = Trigger<T>(new Vector3(x, 20, 0));
        var type = typeof(T);
        foreach (var flag in new[] { "cut2", "needsMusic", "cinematic" }) type.GetField(flag).SetValue(trigger, true);
        return trigger;
    }

    [Fact]
    public void The_boss_cutscene_frames_the_boss_starts_its_health_and_music_and_hits_end_the_fight()
    {
        var dude = Dude();
        var player = dude.GetComponent<PlatformController>();
        var cam = player.cameraScript;
        var boss = Boss<boss2>(30);
        cam.bossTarget = boss.transform;
        var scene = Cutscene<triggerCutscene>(0);
        scene.bossScript = boss;
        Step();
        Touch(dude, scene);
        Assert.True(player.noMoving);
        Assert.True(player.letterbox.renderer.enabled);
        Assert.True(scene.babySpawner.active);
        Assert.True(boss.animationTarget.IsPlaying("intro"));
        Assert.False(GameObject.Find("gameMusic"));
        Run(1f);
        Assert.Equal(boss.transform.position.x + cam.horOffset, cam.transform.position.x, 0);
        Run(0.2f);
        Assert.False(player.noMoving);
        // The health text reads 10 once control returns at 1.2 s, and each snowball lowers it by
        // its amount: 10 − 4 = 6.
        Assert.Equal("10", boss.healthGUI.text);
        Run(3f);
        Assert.Equal(dude.transform.position.x + cam.horOffset, cam.transform.position.x, 0);
        Run(2f);
        Assert.True(scene.bossMusic.isPlaying);
        boss.SendMessage("snowball", 4);
        Assert.Equal("6", boss.healthGUI.text);
        Touch(dude, scene);
        Assert.False(player.noMoving);
        // 7 is more than the 6 left, so after one frame the boss is gone, the player has 100
        // points and one poof clone exists.
        boss.SendMessage("snowball", 7);
        Step();
        Assert.False(boss);
        Assert.Equal(100, dude.GetComponent<scoreKeeper>().score);
        Assert.Equal(1, Engine.LiveClones("particlePoof(Clone)"));
    }

    [Fact]
    public void The_walking_boss_goes_to_its_far_trigger_and_back_firing_while_it_has_health()
    {
        var dude = Dude();
        var boss = Boss<boss3>(0);
        boss.shooter = Wired<bossCannon>("bossShooter");
        boss.shooter.projectile = Engine.MakePrefab(Host.Make("bossShot", typeof(Rigidbody))).GetComponent<Rigidbody>();
        // The far trigger sits at x = 6 and the near one at x = −1.5. The boss turns at each, and
        // the clone count goes from 1 to 2 across the two legs.
        var far = Trigger<bossTrigger>(new Vector3(6, 1, 0));
        far.far = true;
        var near = Trigger<bossTrigger>(new Vector3(-1.5f, 1, 0));
        near.near = true;
        var scene = Cutscene<triggercutBoss3>(0);
        scene.bossScript = boss;
        Step();
        Touch(dude, scene);
        Run(1.2f);
        Assert.True(scene.bossMusic.isPlaying);
        Run(3f);
        Assert.True(boss.walking);
        Assert.Equal(1, boss.direction);
        Assert.Equal(1, Engine.LiveClones("bossShot(Clone)"));
        Assert.False(scene);
        Run(2f);
        Assert.Equal(-1, boss.direction);
        // By 8.1 s the boss has stopped short of the near trigger, between x = −0.6 and −0.5, and
        // it waits about 1.1 s before walking and firing again.
        Run(1.9f);
        Assert.False(boss.walking);
        Assert.InRange(boss.transform.position.x, -0.6f, -0.5f);
        Run(1.1f);
        Assert.True(boss.walking);
        Assert.Equal(2, Engine.LiveClones("bossShot(Clone)"));
        boss.SendMessage("snowball", 20);
        Step();
        Assert.False(boss);
    }

    [Fact]
    public void The_last_boss_attacks_after_its_intro_until_its_stop_trigger_is_reached()
    {
        var dude = Dude();
        var boss = Boss<boss4>(10);
        boss.shooter.projectile = Engine.MakePrefab(Host.Make("squid", typeof(Rigidbody))).GetComponent<Rigidbody>();
        boss.shooter.shootRate = 1;
        var stop = Trigger<boss4StopAttack>(new Vector3(0, 40, 0));
        stop.boss = boss;
        var scene = Cutscene<triggerCutsceneboss4>(0);
        scene.bossScript = boss;
        Step();
        Touch(dude, scene);
        Assert.True(scene.soundBossIntro.isPlaying);
        Run(1.2f);
        Assert.False(scene.soundBossIntro.isPlaying);
        Assert.True(scene.bossMusic.isPlaying);
        Run(1.4f);
        Assert.Equal(1, Engine.LiveClones("squid(Clone)"));
        // With shootRate 1, one squid exists by 2.6 s. After the stop trigger is touched, three
        // more seconds bring no new one.
        Touch(dude, stop);
        Run(3f);
        Assert.Equal(1, Engine.LiveClones("squid(Clone)"));
    }

    [Fact]
    public void The_intro_locks_the_player_shows_its_help_and_the_monster_then_loads_the_controls()
    {
        Engine.AddScene("controls", () => { });
        var dude = Dude();
        Host.Make("bg3", typeof(Renderer)).renderer.enabled = false;
        Host.Make("hudForExport");
        var intro = Add<CutSceneControl>("intro");
        Host.Wire(intro);
        Host.Tweens(intro.littleGuy, "shake");
        Host.Tweens(intro.mutoid, "run");
        foreach (var help in new[] { intro.textHelp1, intro.textHelp2, intro.text1OMG }) help.transform.parent = intro.allText.transform;
        intro.mutoid.active = false;
        PlayerPrefs.SetInt("cutscene", 1);
        Step();
        Assert.True(dude.GetComponent<PlatformController>().noMoving);
        Assert.False(GameObject.Find("hudForExport"));
        Assert.False(intro.textHelp2.active);
        // Timeline in total time: the second help text by 1.05 s, the player's moveRight tween
        // once by 4.05 s, the mutoid swapped in with its taunt by 10.05 s, its run tween by 14.05
        // s, and the controls scene loaded by 17.15 s with the cutscene pref reset from 1 to 0.
        Run(1.05f);
        Assert.True(intro.textHelp2.active);
        Run(3f);
        Assert.Equal(1, Played(dude, "moveRight"));
        Run(6f);
        Assert.True(intro.mutoid.active);
        Assert.False(intro.littleGuy.active);
        Assert.True(intro.mutoidAnim.IsPlaying("taunt"));
        Run(4f);
        Assert.Equal(1, Played(intro.mutoid, "run"));
        Run(3.1f);
        Assert.Equal("controls", Application.loadedLevelName);
        Assert.Equal(0, PlayerPrefs.GetInt("cutscene"));
    }

    [Fact]
    public void The_first_boss_wakes_on_every_entry_and_its_message_shows_once()
    {
        var dude = Dude();
        var scene = Cutscene<triggercutBoss1>(0);
        var message = Trigger<bossMessage>(new Vector3(0, 30, 0));
        message.message.active = false;
        Step();
        // bossGuy is switched off by hand before each entry, so the checks prove that every touch
        // turns it on again. The message instead disables its collider after the first touch.
        scene.bossGuy.active = false;
        Touch(dude, scene);
        Assert.True(scene.bossGuy.active);
        Assert.True(scene.bossMusic.isPlaying);
        scene.bossGuy.active = false;
        Leave(dude);
        Touch(dude, scene);
        Assert.True(scene.bossGuy.active);
        Run(4.2f);
        Assert.False(scene);
        Touch(dude, message);
        Assert.True(message.message.active);
        Assert.False(message.collider.enabled);
    }
}
