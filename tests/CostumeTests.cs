/*
 * Checks the costume pickups. Each is a triggerpresent built by Pickup with one flag set, and
 * touching it swaps the player's body objects, camera offsets, physics and time scale. A powerDown
 * pickup or nodragonCostume undoes the swap. The dragon and sled set-ups also attach their own
 * control scripts and tweens before the first run.
 */
using UnityEngine;
using Xunit;

public class CostumeTests : GameTest
{
    /// <summary>
    /// The trigger sits at (x, 20, 0), and the callback sets the flag that picks the costume it
    /// gives.
    /// </summary>
    static triggerpresent Pickup(float x, System.Action<triggerpresent> kind)
    {
        var pickup = Trigger<triggerpresent>(new Vector3(x, 20, 0));
        kind(pickup);
        return pickup;
    }

    [Fact]
    public void The_dragon_suit_comes_with_its_fire_and_the_power_down_takes_it_off()
    {
        var dude = Dude();
        var player = dude.GetComponent<PlatformController>();
        var suit = player.dragon.AddComponent<DragonSuitAnim>();
        suit.character = dude.GetComponent<CharacterController>();
        Host.Wire(suit);
        Host.Tweens(player.dragon, "turnRight", "turnLeft");
        suit.shooter.transform.parent = player.dragon.transform;
        var fire = suit.shooter.AddComponent<projectileSpawner>();
        fire.target = player.dragon;
        fire.animates = true;
        fire.delayed = 0.3f;
        fire.blastSpeed = 5;
        Host.Wire(fire);
        fire.projectile = Engine.MakePrefab(Host.Make("fireball", typeof(Rigidbody))).GetComponent<Rigidbody>();
        var dragon = Pickup(0, p => p.dragonCustume = true);
        var powerDown = Pickup(10, p => p.powerDown = true);
        Run(0.1f);
        Assert.False(suit.shooter.active);
        Touch(dude, dragon);
        Assert.True(player.dragon.active);
        Assert.False(player.monster.active);
        Assert.True(suit.shooter.active);
        Assert.True(dude.GetComponent<scoreKeeper>().dragonGame);
        Assert.Equal(15f, player.cameraScript.horOffset);
        Run(1.5f);
        // Shoot starts the attack clip at once. The fireball appears only after the spawner's
        // delayed 0.3 s and moves at blastSpeed 5 on x, and by 0.9 s after the shot the attack
        // flag is clear again.
        dude.BroadcastMessage("Shoot");
        Step();
        Assert.True(suit.attackanim);
        Assert.True(suit.animationTarget.IsPlaying("attack"));
        Assert.Null(GameObject.Find("fireball(Clone)"));
        Run(0.3f);
        var flame = GameObject.Find("fireball(Clone)");
        Assert.Equal(5f, flame.GetComponent<Rigidbody>().velocity.x);
        Run(0.6f);
        Assert.False(suit.attackanim);
        Touch(dude, powerDown);
        Assert.False(player.dragon.active);
        Assert.True(player.monster.active);
        Assert.False(suit.shooter.active);
        // The power down reverses the pickup, counts one switch and pops the monster back in once.
        Assert.Equal(1, player.switched);
        Assert.Equal(1, Played(player.monster, "pop"));
    }

    [Fact]
    public void The_sled_runs_right_on_stronger_gravity_and_faster_time_until_the_power_down()
    {
        var dude = Dude();
        var player = dude.GetComponent<PlatformController>();
        var sled = player.sledDude.AddComponent<SledControl>();
        sled.dude = dude.GetComponent<CharacterController>();
        Host.Wire(sled);
        sled.snow.AddComponent<ParticleEmitter>();
        Host.Tweens(sled.gameObject, "pointDown", "pointUp");
        var ride = Pickup(0, p => p.sled = true);
        Run(0.1f);
        Touch(dude, ride);
        Assert.Equal(4, player.playerType);
        Assert.Equal(1.3f, Time.timeScale);
        Assert.Equal(-25f, Physics.gravity.y);
        Assert.True(player.sledCam.active);
        Assert.Equal(-1f, player.cameraScript.heightOffset);
        Run(1.5f);
        float x = dude.transform.position.x;
        Run(1f);
        // The expected gain in one second is 1.4 × 6 × 1.3 = 10.92. Both sides are rounded to zero
        // decimals, so an actual gain from about 10.5 up to 11.5 passes.
        Assert.Equal(1.4f * 6 * 1.3f, dude.transform.position.x - x, 0);
        Assert.True(sled.snow.particleEmitter.emit);
        // A tween plays once each time the sled lands or leaves the ground: once as the pickup
        // comes (still grounded from the floor), then for the fall and the landing.
        Assert.Equal(1, Played(sled.gameObject, "pointUp"));
        Assert.Equal(2, Played(sled.gameObject, "pointDown"));
        // nodragonCostume restores time scale 1, hides the sled and leaves the player in the
        // jumping state.
        player.nodragonCostume();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(player.sledDude.active);
        Assert.True(player.isJumping);
    }

    [Fact]
    public void The_copter_and_submarine_fly_and_the_submarine_switches_the_light_and_snow()
    {
        var dude = Dude();
        var player = dude.GetComponent<PlatformController>();
        var copter = Pickup(0, p => p.coptor = true);
        var submarine = Pickup(10, p => p.submarine = true);
        GameObject.Find("snow").AddComponent<ParticleEmitter>();
        submarine.snowSwitchOff = true;
        Run(0.1f);
        Touch(dude, copter);
        Assert.Equal(2, player.playerType);
        Assert.True(player.boxCoptor.active);
        Assert.True(player.flyButton.active);
        Assert.True(copter);
        Touch(dude, submarine);
        Assert.True(player.submarine.active);
        Assert.False(player.boxCoptor.active);
        Assert.True(submarine.lightAlt.active);
        // snowSwitchOff makes the submarine stop the snow emitter, and its gravity is −1 rather
        // than the sled's −25.
        Assert.False(GameObject.Find("snow").particleEmitter.emit);
        Assert.Equal(-1f, Physics.gravity.y);
    }
}
