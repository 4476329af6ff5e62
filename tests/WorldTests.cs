using UnityEngine;
using Xunit;

public class WorldTests : GameTest
{
    [Fact]
    public void Job15_blocks_break_for_points_switches_flip_and_the_player_pushes_only_inside_the_area()
    {
        var dude = Dude();
        var score = dude.GetComponent<scoreKeeper>();
        var block = Host.Wire(Host.Box<blockBreak>("block", new Vector3(0, 20, 0), Vector3.one, true));
        var head = Host.Box<cartBreak>("head", new Vector3(0, 40, 0), Vector3.one, true);
        head.head = true;
        head.gameObject.AddComponent<Rigidbody>().isKinematic = true;
        var steps = Host.Wire(head.gameObject.AddComponent<footsteps>());
        var wheel = Add<Rotater>("wheel");
        var toggle = Host.Wire(Host.Box<onOff>("switch", new Vector3(10, 20, 0), Vector3.one, true));
        toggle.SwitchTarget = wheel;
        toggle.offSpeed = 5;
        toggle.off.active = false;
        var group = Add<tagChilds>("group");
        var child = Host.Make("child");
        child.transform.parent = group.transform;
        var crate = Host.Box<Rigidbody>("crate", new Vector3(3, 1, 0), Vector3.one, false);
        var area = Host.Box<triggerPushArea>("area", new Vector3(2, 1, 0), new Vector3(8, 4, 4), true);
        var pusher = dude.AddComponent<push>();
        Step();
        Assert.Equal("breakBlock", child.tag);
        Touch(head.gameObject, toggle);
        Assert.True(toggle.off.active);
        Assert.False(toggle.on.active);
        Assert.Equal(5, wheel.rotateSpeed);
        Touch(head.gameObject, block);
        // The switch is a breakBlock too.
        Assert.Equal(2, steps.step.timesPlayed);
        block.SendMessage("fireBreath");
        Assert.Equal(20, score.score);
        Run(0.2f);
        Assert.False(block);

        Assert.True(pusher.canPush);
        Input.SetKey(KeyCode.RightArrow, true);
        Run(0.5f);
        Assert.Equal(pusher.pushPower, crate.velocity.x, 3);
        Assert.True(crate.transform.position.x > 3.1f);
        Input.ReleaseAll();
        Leave(dude);
        Assert.False(pusher.canPush);
    }
}
