/*
 * Checks two camera scripts by moving their targets and reading the camera transform back. cam2,
 * from the player set-up, is switched between targets by triggers and calls, and the hub camera
 * turns toward its target.
 */
using UnityEngine;
using Xunit;

public class CameraTests : GameTest
{
    [Fact]
    public void Camera_triggers_switch_what_cam2_follows_and_the_scroller_makes_it_climb()
    {
        var dude = Dude();
        var cam = GameObject.Find("cam2").GetComponent<cameraWithYoffset>();
        cam.platform2.position = new Vector3(40, 10, 0);
        var follow = Trigger<triggerCameraFollow>(new Vector3(0, 20, 0));
        follow.cameraFollow1 = false;
        follow.cameraFollow2 = true;
        var scroller = Trigger<scrollerTrigger>(new Vector3(0, 30, 0));
        Host.Tweens(scroller.moverUpper, "moveUp");
        Step();
        Touch(dude, follow);
        dude.transform.position = new Vector3(0, 1, 0);
        Run(3f);
        // Following platform2 at (40, 10) puts the camera at 40 + horOffset on x and 10 + 5 on y.
        // The scroller then lifts it by scrollSpeed per second, and ZoomOut moves z from −20 to
        // −20 − zoomOutDistance.
        Assert.Equal(40 + cam.horOffset, cam.transform.position.x, 0);
        Assert.Equal(10 + 5, cam.transform.position.y, 0);
        cam.followPlayer();
        Touch(dude, scroller);
        Assert.Equal(1, Played(scroller.moverUpper, "moveUp"));
        float y = cam.transform.position.y;
        Run(1f);
        Assert.Equal(y + cam.scrollSpeed, cam.transform.position.y, 1);
        cam.followPlayer();
        dude.transform.position = new Vector3(0, 1, 0);
        Run(3f);
        Assert.Equal(1 + 5, cam.transform.position.y, 0);
        cam.shake();
        Assert.Equal(1, Played(cam.gameObject, "Shake"));
        cam.ZoomOut();
        Run(3f);
        Assert.Equal(-20 - cam.zoomOutDistance, cam.transform.position.z, 0);
    }

    [Fact]
    public void The_hub_camera_keeps_looking_at_its_target()
    {
        var hub = Add<camHub>("hubCam");
        hub.target = Host.Make("hubTarget").transform;
        hub.target.position = new Vector3(10, 0, 10);
        Step();
        // A target at (10, 0, 10) gives a yaw of atan2(10, 10) = 45°, and a target straight behind
        // on −z gives 180°.
        Assert.Equal(45f, hub.transform.eulerAngles.y, 1);
        hub.target.position = new Vector3(0, 0, -10);
        Step();
        Assert.Equal(180f, hub.transform.eulerAngles.y, 1);
    }
}
