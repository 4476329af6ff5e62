/*
 * Tests objects that spawn projectiles: turrets, a boss cannon, a buzzard, triggers, bomb
 * spawners, and fire and boss hazards. Shot turns a host object with a Rigidbody into a prefab, so
 * the code under test creates "(Clone)" copies that Count tallies while they are alive. Each test
 * fires, advances time with Run, and checks clone counts, velocities, damage, score and played
 * tweens. This includes timers that must neither repeat early nor double up.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ProjectileTests : GameTest
{
    /// <summary>
    /// Returns the prefab's Rigidbody, which turret fields take directly. Callers that need a
    /// GameObject use .gameObject.
    /// </summary>
    static Rigidbody Shot(string name) => Engine.MakePrefab(Host.Make(name, typeof(Rigidbody))).GetComponent<Rigidbody>();
    /// <summary>
    /// Counts only clones that are still alive, so a falling count means clones were destroyed.
    /// </summary>
    static int Count(string name) => Engine.LiveClones(name);

    [Fact]
    public void A_turret_fires_on_its_timer_and_its_snowballs_hurt_the_baddies_they_reach()
    {
        var dude = Dude();
        var turret = Wired<projectileTurret>("turret");
        turret.projectile = Shot("snowball");
        // The prefab carries the snowball behaviour, an impact poof and a trigger collider, so
        // every clone has all three.
        var ball = turret.projectile.gameObject.AddComponent<snowball>();
        ball.particlePoof = Host.Make("poof");
        turret.projectile.gameObject.AddComponent<Collider>().isTrigger = true;
        turret.shootSpeed = 10;
        // With the turret turned 180 degrees about y, a shootSpeed of 10 is expected as -10 along
        // x, toward the baddie at x = -3.
        turret.transform.eulerAngles = new Vector3(0, 180, 0);
        var baddie = Body("baddie", "baddie").AddComponent<baddieYibiki>();
        baddie.test = true;
        Host.Wire(baddie);
        Host.Tweens(baddie.self, "shrink");
        baddie.transform.position = new Vector3(-3, 0, 0);
        Step();
        turret.shoot();
        // 0.55 s after one manual shot, exactly one snowball is alive.
        Run(0.55f);
        Assert.Equal(1, Count("snowball(Clone)"));
        Assert.Equal(-10f, GameObject.Find("snowball(Clone)").GetComponent<Rigidbody>().velocity.x, 3);
        // By 0.85 s in total, the snowball has reached the baddie and marked it as shot.
        Run(0.3f);
        Assert.True(baddie.shot);
        Run(0.7f);
        // 0.7 s after the hit the baddie is gone and the kill is scored as 100.
        Assert.False(baddie);
        Assert.Equal(100, dude.GetComponent<scoreKeeper>().score);
        // After dontShoot the live count may stay level or fall but never rise, and 3 s later
        // every snowball has expired.
        turret.dontShoot();
        int fired = Count("snowball(Clone)");
        Run(1f);
        Assert.Equal(fired, Count("snowball(Clone)"));
        Run(2f);
        Assert.Equal(0, Count("snowball(Clone)"));
        // An auto-fire turret switched off and on again keeps one timer.
        turret.autoFire = true;
        // Two disable/enable cycles must not add timers. With only one timer, 0.55 s gives exactly
        // one snowball.
        for (int i = 0; i < 2; i++) { turret.enabled = false; turret.enabled = true; }
        Run(0.55f);
        Assert.Equal(1, Count("snowball(Clone)"));
    }

    [Fact]
    public void Cannons_buzzards_and_triggers_spawn_their_shots()
    {
        var dude = Dude();
        var cannon = Wired<bossCannon>("cannon");
        cannon.projectile = Shot("cannonball");
        // A shootSpeed of 2 is expected as +2 along x on the cannonball.
        cannon.shootSpeed = 2;
        var buzzard = Wired<buzzardRide>("buzzard");
        buzzard.projectile = Shot("egg").gameObject;
        // With shootRate 1, one manual shoot plus 1.6 s gives two eggs.
        buzzard.shootRate = 1;
        var snowTrigger = Trigger<snowballTrigger>(new Vector3(0, 20, 0));
        snowTrigger.snowBall = Shot("bigSnowball").gameObject;
        var wep = Trigger<activateWep>(new Vector3(0, 30, 0));
        wep.bouncer = true;
        Host.Tweens(wep.itemToWiggle, "mushpop");
        var gun = wep.shooter.AddComponent<projectileTurret>();
        gun.projectile = Shot("rocket");
        gun.cannonActive = Host.Tweens(Host.Make("cannonActive"), "fire");
        Step();
        cannon.shoot();
        Assert.Equal(2f, GameObject.Find("cannonball(Clone)").GetComponent<Rigidbody>().velocity.x);
        buzzard.shoot();
        Run(1.6f);
        Assert.Equal(2, Count("egg(Clone)"));
        // Once the buzzard is moved 200 units away, the live egg count only reaches 3 after three
        // more seconds.
        buzzard.transform.position = new Vector3(200, 0, 0);
        Run(3f);
        Assert.Equal(3, Count("egg(Clone)"));
        // Touching the snow trigger spawns one big snowball and destroys the trigger.
        Touch(dude, snowTrigger);
        Assert.Equal(1, Count("bigSnowball(Clone)"));
        Assert.False(snowTrigger);
        // The weapon mushroom's shooter is a projectileTurret: one touch fires one rocket and
        // plays fire once on cannonActive.
        Touch(dude, wep);
        Assert.Equal(1, Count("rocket(Clone)"));
        Assert.Equal(1, Played(gun.cannonActive, "fire"));
    }

    [Fact]
    public void Bombs_arm_burst_and_shake_the_camera_near_the_player()
    {
        var dude = Dude();
        var cam = GameObject.Find("cam2").GetComponent<cameraWithYoffset>();
        // The bomb needs an Animation so its armed clip can be checked.
        var bomb = Engine.MakePrefab(Host.Make("bomb", typeof(Animation)));
        Host.Wire(bomb.AddComponent<armedBomb>());
        var blast = Engine.MakePrefab(Host.Make("blast"));
        // The blast is a triggerZombie in bomb mode, and it is the bomb's poof.
        blast.AddComponent<triggerZombie>().bomb = true;
        bomb.GetComponent<armedBomb>().particlePoof = blast;
        var spawner = Trigger<bombSpawn>(new Vector3(0, 20, 0));
        spawner.bouncer = true;
        spawner.badGuy = bomb;
        // The spawn point and the player share (0, 1, 0).
        spawner.spawnPoint.transform.position = dude.transform.position = new Vector3(0, 1, 0);
        Host.Tweens(spawner.itemToWiggle, "mushpop");
        Run(0.1f);
        // Touch, leave and touch again still give one bomb, so the spawner does not spawn a second
        // one before its wait is over.
        Touch(dude, spawner);
        Leave(dude);
        Touch(dude, spawner);
        Assert.Equal(1, Count("bomb(Clone)"));
        var armed = GameObject.Find("bomb(Clone)");
        Assert.True(armed.animation.IsPlaying("armed"));
        // At x = 2 the player is still hurt: health is expected at 3 after 1.35 s.
        dude.transform.position = new Vector3(2, 1, 0);
        Run(1.35f);
        Assert.Equal(3, dude.GetComponent<scoreKeeper>().health);
        // One shake for the hit, one for the blast.
        Assert.Equal(2, Played(cam.gameObject, "Shake"));
        // 0.6 s later the bomb is gone and its blast clones have expired.
        Run(0.6f);
        Assert.False(armed);
        Assert.Equal(0, Count("blast(Clone)"));
        // The mushroom booms, shakes the camera and can spawn again 3 s after its spawn.
        Run(1.1f);
        Assert.Equal(1, spawner.BoomSound.timesPlayed);
        Assert.Equal(3, Played(cam.gameObject, "Shake"));
        // Leaving and touching again now spawns a new bomb. The count is 1 because the first bomb
        // is already destroyed.
        Leave(dude);
        Touch(dude, spawner);
        Assert.Equal(1, Count("bomb(Clone)"));
    }

    [Fact]
    public void Fire_balls_and_boss_fire_send_their_messages_to_what_they_touch()
    {
        var score = Dude().GetComponent<scoreKeeper>();
        var boss = Body("miniBoss", "miniBoss").AddComponent<snowstabber>();
        Host.Wire(boss);
        Host.Tweens(boss.self, "shrink");
        // A health of 5 lets both hits be measured: the fire trigger takes it to 2.
        boss.health = 5;
        var fire = Trigger<bossFireTrigger>(new Vector3(0, 20, 0));
        var ball = Trigger<ballOfDeath>(new Vector3(0, 30, 0));
        var bossGuy = Host.Make("bossGuy", typeof(Animation));
        Host.Wire(bossGuy.AddComponent<bombGuyBoss>());
        Step();
        Touch(boss.gameObject, fire);
        Assert.Equal(2, boss.health);
        // ballOfDeath spawns one boomPoof on the mini boss but leaves its health at 2.
        Touch(boss.gameObject, ball);
        Assert.Equal(1, Count("boomPoof(Clone)"));
        Assert.Equal(2, boss.health);
        // A boss2 tagged baddie is destroyed by the same ball, which scores 100 and leaves one
        // particlePoof.
        var boss2 = Host.Wire(Body("boss2", "baddie").AddComponent<boss2>());
        Touch(boss2.gameObject, ball);
        Assert.False(boss2);
        Assert.Equal(100, score.score);
        Assert.Equal(1, Count("particlePoof(Clone)"));
        // bombGuyBoss plays run first, shows armed after 3.1 s and is gone 2 s later.
        Assert.True(bossGuy.animation.IsPlaying("run"));
        Run(3.1f);
        Assert.True(bossGuy.animation.IsPlaying("armed"));
        Run(2f);
        Assert.False(bossGuy);
    }
}
