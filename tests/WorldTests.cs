/*
 * Covers level objects that react to contact: breakable blocks, a switch driving a Rotater, child
 * tagging, and a push area for crates. It also covers portals, carrying and falling platforms,
 * crumbling platforms, and enter/leave triggers for clouds, quicksand, a ferris wheel, triggerUni
 * animations and secret hiders. Tests place objects with Host.Box or Trigger, touch and leave
 * them, advance time, and check activity, destruction, score, sounds and physics.
 */
using UnityEngine;
using Xunit;

public class WorldTests : GameTest
{
    [Fact]
    public void Blocks_break_for_points_switches_flip_and_the_player_pushes_only_inside_the_area()
    {
        var dude = Dude();
        var score = dude.GetComponent<scoreKeeper>();
        var block = Host.Wire(Host.Box<blockBreak>("block", new Vector3(0, 20, 0), Vector3.one, true));
        var head = Host.Box<cartBreak>("head", new Vector3(0, 40, 0), Vector3.one, true);
        // The head is a kinematic cartBreak with footsteps, so each break it touches plays a step.
        head.head = true;
        head.gameObject.AddComponent<Rigidbody>().isKinematic = true;
        var steps = Host.Wire(head.gameObject.AddComponent<footsteps>());
        var wheel = Add<Rotater>("wheel");
        var toggle = Host.Wire(Host.Box<onOff>("switch", new Vector3(10, 20, 0), Vector3.one, true));
        toggle.SwitchTarget = wheel;
        toggle.offSpeed = 5;
        // The off object starts hidden. Touching swaps on for off and sets the wheel to offSpeed
        // 5.
        toggle.off.active = false;
        var group = Add<tagChilds>("group");
        var child = Host.Make("child");
        child.transform.parent = group.transform;
        // The crate at x = 3 lies inside the 8-wide area centred on x = 2.
        var crate = Host.Box<Rigidbody>("crate", new Vector3(3, 1, 0), Vector3.one, false);
        var area = Host.Box<triggerPushArea>("area", new Vector3(2, 1, 0), new Vector3(8, 4, 4), true);
        var pusher = dude.AddComponent<push>();
        Step();
        // tagChilds has tagged the child by the first step.
        Assert.Equal("breakBlock", child.tag);
        Touch(head.gameObject, toggle);
        Assert.True(toggle.off.active);
        Assert.False(toggle.on.active);
        Assert.Equal(5, wheel.rotateSpeed);
        Touch(head.gameObject, block);
        // The switch is a breakBlock too.
        Assert.Equal(2, steps.step.timesPlayed);
        // The block is still there after 4.1 s with one poof out, and it is gone 0.2 s later.
        Run(4.1f);
        Assert.Equal(1, Engine.LiveClones("particlePoof(Clone)"));
        Assert.True(block);
        Run(0.2f);
        Assert.False(block);
        var ice = Host.Wire(Host.Box<blockBreak>("ice", new Vector3(0, 60, 0), Vector3.one, true));
        Step();
        // Fire breath breaks the ice at once for 20 points, and the object goes within 0.2 s.
        ice.SendMessage("fireBreath");
        Assert.Equal(20, score.score);
        Run(0.2f);
        Assert.False(ice);

        // The player starts inside the area, so pushing is allowed.
        Assert.True(pusher.canPush);
        Input.SetKey(KeyCode.RightArrow, true);
        Run(0.5f);
        // Holding right for 0.5 s drives the crate at exactly pushPower along x and moves it past
        // x = 3.1.
        Assert.Equal(pusher.pushPower, crate.velocity.x, 3);
        Assert.True(crate.transform.position.x > 3.1f);
        Input.ReleaseAll();
        // Leaving the area turns pushing off.
        Leave(dude);
        Assert.False(pusher.canPush);
    }
}

public class MovingWorldTests : GameTest
{
    [Fact]
    public void Portals_carry_the_player_platforms_carry_him_along_and_falling_ones_go_away()
    {
        var dude = Dude();
        var player = dude.GetComponent<PlatformController>();
        // The portal fades through these quick tweens on the Fader object.
        Host.Tweens(Host.Make("Fader"), "quickFadeOut", "quickFadeIn");
        Host.Make("portSpawn3").transform.position = new Vector3(60, 1, 4);
        var door = Trigger<portal>(new Vector3(0, 20, 0));
        door.port3 = true;
        var lift = Trigger<parent>(new Vector3(0, 30, 0));
        lift.parentItem = true;
        var shaky = Trigger<platFormFalling>(new Vector3(0, 40, 0));
        Host.Tweens(shaky.fallPlat, "shake", "fall");
        shaky.destroyAfter = true;
        shaky.destroyScript = Host.Wire(shaky.fallPlat.AddComponent<platBossCrumble>());
        shaky.destroyScript.canpoof = true;
        shaky.destroyScript.seconds = 2;
        Step();
        // port3 sends the player to portSpawn3, sets his zpos to its z of 4, and plays the warp
        // sound once.
        Touch(dude, door);
        Assert.Equal(new Vector3(60, 1, 4), dude.transform.position);
        Assert.Equal(4, player.zpos);
        Assert.Equal(1, player.warpSound.timesPlayed);
        // The lift becomes the player's parent, so moving it 5 along x moves him to x = 5. Leaving
        // the lift unparents him.
        Touch(dude, lift);
        Assert.Same(lift.transform, dude.transform.parent);
        lift.transform.position += new Vector3(5, 0, 0);
        Assert.Equal(5f, dude.transform.position.x, 1);
        Leave(dude);
        Assert.Null(dude.transform.parent);
        // The falling trigger removes itself and plays fall. platBossCrumble then destroys the
        // platform after its 2 seconds, leaving one poof: the platform is alive at 1.9 s and gone
        // at 2.1 s.
        Touch(dude, shaky);
        Assert.False(shaky);
        Assert.Equal(1, Played(shaky.fallPlat, "fall"));
        Run(1.9f);
        Assert.True(shaky.fallPlat);
        Run(0.2f);
        Assert.False(shaky.fallPlat);
        Assert.Equal(1, Engine.LiveClones("poof(Clone)"));
    }

    [Fact]
    public void A_crumbling_platform_shakes_and_goes_when_the_destroyer_reaches_it()
    {
        var crumble = Trigger<platBossCrumble>(new Vector3(0, 0, 0));
        Host.Tweens(crumble.block, "shake");
        crumble.canCrumble = true;
        // The parts start hidden under the platform. The destroyer's touch shows them and detaches
        // them.
        crumble.crumbleParts.active = false;
        crumble.crumbleParts.transform.parent = crumble.transform;
        var destroyer = Body("destroyer", "destroyer");
        destroyer.transform.position = new Vector3(10, 0, 0);
        Step();
        Touch(destroyer, crumble);
        Assert.True(crumble.crumbleParts.active);
        Assert.Null(crumble.crumbleParts.transform.parent);
        // Because the parts were detached, destroying the platform 1.1 s later leaves them alive.
        Run(1.1f);
        Assert.False(crumble);
        Assert.True(crumble.crumbleParts);
    }

    [Fact]
    public void Clouds_sand_wheels_and_secrets_answer_the_player_entering_and_leaving()
    {
        var dude = Dude();
        var cloud = Trigger<trigerCloud>(new Vector3(0, 20, 0));
        var sand = Trigger<quickSandTrigger>(new Vector3(0, 30, 0));
        Host.Tweens(sand.quickSand, "sink", "reset");
        var wheel = Trigger<FerrisWheel>(new Vector3(0, 40, 0));
        var uni = Trigger<triggerUni>(new Vector3(0, 50, 0));
        uni.start = uni.animTwo = uni.resetsOnExit = true;
        uni.playSpeed = 2;
        var secret = Trigger<secretHider>(new Vector3(0, 60, 0));
        Step();
        // The wheel's animation is not playing before the player arrives.
        Assert.False(wheel.Wheel.isPlaying);
        Touch(dude, cloud);
        // The cloud hides standOn while touched and restores it on leave.
        Assert.False(cloud.standOn.active);
        Leave(dude);
        Assert.True(cloud.standOn.active);
        Touch(dude, sand);
        // Touching and then leaving plays the quicksand reset once.
        Leave(dude);
        Assert.Equal(1, Played(sand.quickSand, "reset"));
        Touch(dude, wheel);
        // Touching loops Take 001 at speed 1.1, and leaving stops it.
        Assert.Equal(WrapMode.Loop, wheel.Wheel["Take 001"].wrapMode);
        Assert.Equal(1.1f, wheel.Wheel["Take 001"].speed);
        Leave(dude);
        Assert.False(wheel.Wheel.isPlaying);
        Touch(dude, uni);
        // With animTwo and playSpeed 2, the second animation plays Take 001 at speed 4. On leave,
        // resetsOnExit stops only the first animation.
        Assert.Equal(4f, uni.thingToAnimate2["Take 001"].speed);
        Assert.True(uni.thingToAnimate2.IsPlaying("Take 001"));
        Leave(dude);
        Assert.False(uni.thingToAnimate.isPlaying);
        Assert.True(uni.thingToAnimate2.isPlaying);
        Touch(dude, secret);
        // The secret's renderer is hidden while the player is inside.
        Assert.False(secret.renderer.enabled);
        Leave(dude);
        Assert.True(secret.renderer.enabled);
    }
}
