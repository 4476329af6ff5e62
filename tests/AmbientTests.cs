/*
 * Checks the scene-dressing scripts by building each one on a bare object, running the game clock
 * and reading back rotations, texture offsets, light intensities, sprite names, clip states and
 * clone counts. Each test sets everything up first and then alternates timed runs with assertions.
 * Later expectations build on the time already run, so the timed values in these comments are
 * totals since the first run.
 */
using UnityEngine;
using Xunit;

public class AmbientTests : GameTest
{
    [Fact]
    public void Wheels_turn_textures_scroll_lights_flicker_and_dim_and_fireworks_repeat()
    {
        var wheel = Add<CircleRotate1>("wheel");
        var slow = Add<CircleRotate2>("slowWheel");
        var spinner = Add<Rotater>("spinner");
        spinner.rotateSpeed = 30;
        var water = Host.Make("water", typeof(Renderer)).AddComponent<UVScrollerAnimation>();
        var river = Host.Make("river", typeof(Renderer)).AddComponent<UVScrollerAnimation2>();
        var flicker = Host.Make("torch", typeof(Light)).AddComponent<firelIght>();
        var dimmer = Host.Make("lamp", typeof(Light)).AddComponent<lightDimmer>();
        dimmer.light.intensity = 0;
        var show = Wired<fireworks>("show");
        var sign = Host.Wire(Host.Make("sign", typeof(Renderer)).AddComponent<renderVisible>());
        Host.Tweens(sign.itemToActivate, "pop");
        Run(2f);
        // The angles after 2 s give the rates: 30° means 15°/s for the first wheel, 4° means 2°/s
        // for the slow one, and 60° on z means the spinner turns its rotateSpeed of 30 each
        // second.
        Assert.Equal(30f, wheel.transform.eulerAngles.y, 0);
        Assert.Equal(4f, slow.transform.eulerAngles.y, 0);
        Assert.Equal(60f, spinner.transform.eulerAngles.z, 0);
        Assert.Equal(0.2f, water.renderer.material.GetTextureOffset("_MainTex").y, 2);
        Assert.Equal(0.02f, river.renderer.material.GetTextureOffset("_MainTex").x, 2);
        Assert.InRange(flicker.light.intensity, 10f, 90f);
        // The dimmer starts at 0 and is expected near 2 after 2 s and 3.1 after 4 s, so it
        // brightens more slowly later. After turnOff it should fall about 1 in the next second, to
        // 2.1.
        Assert.Equal(2f, dimmer.light.intensity, 1);
        Run(2f);
        Assert.Equal(3.1f, dimmer.light.intensity, 2);
        dimmer.turnOff();
        Run(1f);
        Assert.Equal(2.1f, dimmer.light.intensity, 1);
        // Two fireworks clones are alive at 5 s, and disabling the component still leaves two four
        // seconds later.
        Assert.Equal(2, Engine.LiveClones("fireW1(Clone)"));
        show.enabled = false;
        Run(4f);
        Assert.Equal(2, Engine.LiveClones("fireW1(Clone)"));
        // The sign pops when a camera starts drawing it, and again each time it comes back.
        Assert.Equal(0, Played(sign.itemToActivate, "pop"));
        Host.Make("camera", typeof(Camera));
        Run(0.5f);
        Assert.Equal(1, Played(sign.itemToActivate, "pop"));
        sign.renderer.enabled = false;
        Step();
        sign.renderer.enabled = true;
        Step();
        Assert.Equal(2, Played(sign.itemToActivate, "pop"));
    }

    [Fact]
    public void Faces_teasers_trains_and_movies_play_their_clips_on_cue()
    {
        var face = Host.Wire(Add<faceAnimations>("face"));
        var teaser = Wired<teaserAnmation>("teaser");
        var train = Wired<trainaniation>("train");
        train.Speedage = 2;
        var title = Host.Make("movie", typeof(Renderer)).AddComponent<titleScript>();
        title.movTexture = new MovieTexture();
        // One frame is enough for the start-up state: the idle clip, the land clip's Once wrap
        // mode, the train speed taken from Speedage, and the movie playing as the renderer's main
        // texture.
        Step();
        Assert.True(face.animationTarget.IsPlaying("idle"));
        Assert.Equal(WrapMode.Once, face.animationTarget["land"].wrapMode);
        Assert.Equal(2f, train.trainAnim["TrainBackground"].speed);
        Assert.True(title.movTexture.isPlaying);
        Assert.Same(title.movTexture, title.renderer.material.mainTexture);
        Run(3.1f);
        Assert.Equal("blink", face.faceSprite.currentAnimation);
        Run(1f);
        Assert.Equal("oooh", face.faceSprite.currentAnimation);
        Assert.True(teaser.mutoidAnim.IsPlaying("attack"));
        // frown switches the sprite at once, with no frame run, and 2.1 s later the sprite is back
        // on the clip named New Animation.
        face.frown();
        Assert.Equal("frown", face.faceSprite.currentAnimation);
        Run(2.1f);
        Assert.Equal("New Animation", face.faceSprite.currentAnimation);
    }

    [Fact]
    public void Intro_scrolls_the_end_pops_markers_spawn_their_orbs_and_gizmos_draw_in_the_editor()
    {
        var scroller = Add<introScroller>("credits");
        scroller.scroll = true;
        var pop = Wired<gablum_end_pop>("endPop");
        pop.guy.active = false;
        var marker = Wired<orbLocation>("orbMarker");
        var paper = Add<gizmos_paper>("paper");
        paper.bomb = paper.flyer = true;
        Run(1.2f);
        Assert.Equal(6f, scroller.transform.position.y, 1);
        Assert.True(pop.guy.active);
        Assert.False(pop.Gablum.active);
        Assert.Equal(1, Engine.LiveClones("Orb(Clone)"));
        // OnDrawGizmos is sent by hand. With the bomb and flyer flags set, the paper draws
        // gizmoFlyer.png, and the spawn point draws Player Icon.tif.
        paper.SendMessage("OnDrawGizmos");
        Add<SpawnPoint>("spawn").SendMessage("OnDrawGizmos");
        Assert.Contains(Engine.log, l => l.StartsWith("icon gizmoFlyer.png"));
        Assert.Contains(Engine.log, l => l.StartsWith("icon Player Icon.tif"));
        Run(103f);
        Assert.False(scroller.scroll);
    }
}
