/*
 * Tests presentation behaviour: a jukebox that keeps its chosen song across a scene change,
 * control offsets saved to PlayerPrefs and applied to on-screen pads, buttons resized for a larger
 * screen, and Game Center sign-in, boards, achievements and the rating prompt. Each test builds
 * its objects, advances simulated time with Step or Run, then asserts on components, PlayerPrefs
 * or the engine log.
 */
using UnityEngine;
using Xunit;

public class MusicTests : GameTest
{
    [Fact]
    public void The_jukebox_keeps_one_song_across_scenes_as_each_scene_asks()
    {
        // The menu scene asks for song 3. The level scene below asks for song 100, and the asserts
        // after the load expect song 3 to be inactive by then.
        Engine.AddScene("menu", () => { Add<menumusic>("menuMusic"); Add<jukeBoxRemote>("remote").songNumber = 3; });
        Engine.AddScene("level", () =>
        {
            var music = Host.Make("gameMusic", typeof(AudioSource)).AddComponent<gamemusic>();
            // Hands the host-made AudioSource to the component as its music, so the later
            // isPlaying check reads that same source.
            music.music = music.audio;
            Add<jukeBoxRemote>("remote").songNumber = 100;
        });
        var box = Wired<jukeBox>("jukeBox");
        // Puts the ten song objects under the jukebox so they stay in its hierarchy. The box
        // itself must still exist after the level load, as asserted below.
        foreach (var song in new[] { box.song1, box.song2, box.song3, box.song4, box.song5, box.song6, box.song7, box.song8, box.song9, box.song10 })
            song.transform.parent = box.transform;
        Step();
        Engine.Boot("menu");
        Step();
        Assert.True(box.song3.active);
        Assert.False(box.song1.active);
        // After the load the jukebox is expected to survive, menuMusic to be gone and gameMusic to
        // be playing.
        Application.LoadLevel("level");
        Step();
        Step();
        Assert.True(box);
        Assert.False(GameObject.Find("menuMusic"));
        Assert.True(GameObject.Find("gameMusic").audio.isPlaying);
        Assert.False(box.song3.active);
        // s10 selects song 10 directly.
        box.s10();
        Assert.True(box.song10.active);
    }
}

public class ControlLayoutTests : GameTest
{
    [Fact]
    public void Saved_control_offsets_place_the_stick_from_where_it_started_frame_after_frame()
    {
        var layout = Add<setControls>("layout");
        Step();
        // Two padRight calls, one padXUp and one padSizeUp are saved as padX 10, padY 5 and padW
        // 5, per the asserts below.
        layout.padRight();
        layout.padRight();
        layout.padXUp();
        layout.padSizeUp();
        layout.saveControls();
        Assert.Equal(10, PlayerPrefs.GetInt("padX"));
        Assert.Equal(5, PlayerPrefs.GetInt("padY"));
        Assert.Equal(5, PlayerPrefs.GetInt("padW"));
        // A pad starting at (20, 20, 100, 100) must end at (30, 25, 105, 105). That is x + 10, y +
        // 5, and width and height + 5 each.
        var pad = Host.Make("pad", typeof(GUITexture));
        pad.guiTexture.pixelInset = new Rect(20, 20, 100, 100);
        pad.AddComponent<SetCOntrolMover>().joystick = true;
        // A full second of frames still gives a single offset, so the saved values are applied
        // relative to the starting rect and not added again each frame.
        Run(1f);
        Assert.Equal(new Rect(30, 25, 105, 105).ToString(), pad.guiTexture.pixelInset.ToString());
        // The recorded centre is the middle of the moved rect: 30 + 105 / 2 = 82.5 and 25 + 105 /
        // 2 = 77.5.
        Assert.Equal(new Vector2(82.5f, 77.5f).ToString(), pad.GetComponent<SetCOntrolMover>().startingScreenCenter.ToString());
    }

    [Fact]
    public void Wider_screens_resize_buttons_once_by_side_and_move_the_right_hud()
    {
        // The expected rects below depend on this 1024 x 768 screen.
        Screen.width = 1024;
        Screen.height = 768;
        var right = Host.Make("fire", typeof(GUITexture));
        // fire and jump start with the same 50-pixel size, yet they are expected to end at 125 and
        // 110 pixels at different x positions.
        right.guiTexture.pixelInset = new Rect(300, 10, 50, 50);
        right.AddComponent<buttonresize>();
        var left = Host.Make("jump", typeof(GUITexture));
        left.guiTexture.pixelInset = new Rect(10, 10, 50, 50);
        left.AddComponent<buttonresize>();
        var mover = Host.Make("jumpMover", typeof(GUITexture));
        mover.guiTexture.pixelInset = new Rect(10, 10, 50, 50);
        mover.AddComponent<SetCOntrolMover>().jumpbutton = true;
        var hud = Add<ResizeHud>("hudRight");
        hud.rightSide = true;
        // Half a second of frames must leave each button resized once, not scaled again on every
        // frame.
        Run(0.5f);
        Assert.Equal(new Rect(770, 140, 125, 125).ToString(), right.guiTexture.pixelInset.ToString());
        Assert.Equal(new Rect(35, 140, 110, 110).ToString(), left.guiTexture.pixelInset.ToString());
        Assert.Equal(new Rect(450, 150, 70, 70).ToString(), mover.guiTexture.pixelInset.ToString());
        Assert.Equal(1.05f, hud.transform.localPosition.x);
    }
}

public class GameCenterTests : GameTest
{
    [Fact]
    public void Game_center_signs_in_shows_boards_and_the_rating_prompt_waits_for_level_two()
    {
        var center = Add<gamecenter>("gameCenter");
        var rate = Add<rateApp>("rate");
        // With highestBeat at 1, no review is logged after 3.1 s.
        PlayerPrefs.SetInt("highestBeat", 1);
        Step();
        Assert.Contains(Engine.log, l => l.Contains("sign in"));
        center.getScoresDD();
        Assert.Contains(Engine.log, l => l.Contains("leaderboard dragndash, AllTime"));
        GameCenterBinding.reportAchievement("pm1", 100);
        center.getACH();
        Assert.Contains(Engine.log, l => l.Contains("achievements: pm1"));
        center.resetACH();
        Assert.Empty(GameCenterBinding.achievements);
        Run(3.1f);
        Assert.DoesNotContain(Engine.log, l => l.Contains("review"));
        PlayerPrefs.SetInt("highestBeat", 2);
        // A new rateApp reads highestBeat 2, and 3.1 s later it logs the review prompt.
        Add<rateApp>("rate");
        Run(3.1f);
        Assert.Contains(Engine.log, l => l.Contains("review"));
    }

    [Fact]
    public void More_than_twenty_valentine_hearts_earn_their_achievement_and_lower_scores_keep_the_best()
    {
        var score = Dude().GetComponent<scoreKeeper>();
        // A best of 900 is reported first. The level-end report must leave it at 900, so the
        // higher stored score is kept.
        GameCenterBinding.reportScore(900, "pmc1");
        Run(0.1f);
        // 21 is the smallest heart count above twenty.
        score.vdayHearts = 21;
        score.beatLevel();
        // Three seconds let the level-end reports reach the binding before the asserts.
        Run(3f);
        Assert.Equal(100f, GameCenterBinding.achievements["extraheart"]);
        Assert.Equal(900, GameCenterBinding.bestScores["pmc1"]);
    }
}
