/*
 * Checks the player controller: walking and jumping on keys, the camera lead ahead of the facing
 * direction, and steering and flying with the touch stick. It also covers the capped fall speed
 * and how water changes it, plus the trigger that removes the camera lead. Each test spawns the
 * player with Dude, lets it settle on the floor at height 1, then feeds keys or touches and
 * measures position, stick value and controller fields.
 */
using UnityEngine;
using Xunit;

public class MovementTests : GameTest
{
    [Fact]
    public void The_player_walks_jumps_and_the_camera_follows_with_its_lead()
    {
        var dude = Dude();
        var player = dude.GetComponent<PlatformController>();
        var cam = GameObject.Find("cam2");
        Run(0.5f);
        // After half a second the player rests on the floor at height 1.
        Assert.Equal(1f, dude.transform.position.y, 2);
        Input.SetKey(KeyCode.RightArrow, true);
        Run(1f);
        Input.ReleaseAll();
        // One second of right arrow moves the player about 6 units, and facing right sets a lead
        // of 7.
        Assert.InRange(dude.transform.position.x, 5.5f, 6.5f);
        Assert.Equal(7f, player.cameraScript.horOffset);
        Run(3f);
        // With no saved setting the on-screen controls show once the level has faded in.
        Assert.True(dude.GetComponent<scoreKeeper>().controls.active);
        // The camera sits 7 ahead of the player and 5 above.
        Assert.Equal(dude.transform.position.x + 7, cam.transform.position.x, 1);
        Assert.Equal(dude.transform.position.y + 5, cam.transform.position.y, 1);

        // One Space press lifts the player above height 2. A second press while in the air plays
        // the flip tween once, and 3 seconds later the player is back on the floor.
        Press(KeyCode.Space);
        Run(0.2f);
        Assert.True(dude.transform.position.y > 2);
        Press(KeyCode.Space);
        Assert.Equal(1, Played(player.guyToFlip, "flip"));
        Run(3f);
        Assert.Equal(1f, dude.transform.position.y, 2);
        Input.SetKey(KeyCode.LeftArrow, true);
        Run(0.2f);
        // Facing left gives a lead of -4, not the mirror of 7.
        Assert.Equal(-4f, player.cameraScript.horOffset);
    }

    [Fact]
    public void The_stick_steers_by_the_touch_offset_on_its_pad_and_lifts_when_flying()
    {
        var dude = Dude();
        var player = dude.GetComponent<PlatformController>();
        player.keyboardEnabled = false;
        Run(0.5f);
        // The pad is at (20, 20) and 100 wide: a touch 25 right of its centre is half the stick.
        Input.SetTouches(new Touch { position = new Vector2(95, 70) });
        Run(1f);
        Assert.Equal(0.5f, player.stick.position.x, 2);
        Assert.InRange(dude.transform.position.x, 1.8f, 2.2f);
        // A touch outside the pad sets the stick back to zero, and the player stops.
        Input.SetTouches(new Touch { position = new Vector2(300, 70) });
        Run(0.5f);
        Assert.Equal(Vector2.zero.x, player.stick.position.x);
        float x = dude.transform.position.x;
        Run(0.5f);
        Assert.Equal(x, dude.transform.position.x, 3);

        // In the copter costume, a touch 45 above the pad centre (115 - 70) lifts the player.
        player.coptorCostume();
        Input.SetTouches(new Touch { position = new Vector2(70, 115) });
        Run(1f);
        Assert.True(dude.transform.position.y > 2);
    }

    [Fact]
    public void Falls_are_capped_and_water_changes_the_cap_and_jump()
    {
        var dude = Dude();
        var player = dude.GetComponent<PlatformController>();
        GameObject.Find("floor").active = false;
        Run(1f);
        // Without ground, velocity.y is kept at the cap before gravity is added on top.
        float y = dude.transform.position.y;
        Step();
        // The speed is the drop over one frame divided by the frame time. The 20 to 21.5 range
        // allows for the gravity added after the cap.
        float fall = (y - dude.transform.position.y) / Engine.frameTime;
        Assert.InRange(fall, 20f, 21.5f);
        // A water trigger with waterSpeed 3 lowers the fall cap to 3 and turns on water jumping.
        // Leaving it restores the saved fall cap and jump speed.
        var pool = Trigger<water>(dude.transform.position);
        pool.waterSpeed = 3;
        Step();
        Assert.Equal(3f, player.fallspeed);
        Assert.True(player.waterjump);
        Leave(dude);
        Assert.False(player.waterjump);
        Assert.Equal(player.setfallSpeed, player.fallspeed);
        Assert.Equal(player.jumpSpeed, player.setjumpSpeed);
    }

    [Fact]
    public void An_offset_trigger_takes_the_lead_away_until_the_player_leaves()
    {
        var dude = Dude();
        var player = dude.GetComponent<PlatformController>();
        var zone = Trigger<triggerOffset>(new Vector3(0, 30, 0));
        Run(0.2f);
        Touch(dude, zone);
        // Inside the zone the lead is off and set to zero, and leaving turns it back on.
        Assert.False(player.canOffset);
        Assert.Equal(0f, player.cameraScript.horOffset);
        Leave(dude);
        Assert.True(player.canOffset);
    }
}
