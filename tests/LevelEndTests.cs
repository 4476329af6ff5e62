/*
 * Covers the end of a level. The approach trigger freezes and stages the player, and the end
 * trigger saves progress and counts orbs down into score, currency and board results. Level 16
 * goes on to its cutscene, and chapter totals are built from saved per-level scores. Tests set
 * prefs and scoreKeeper fields, touch the triggers or call beatLevel, then run long enough for the
 * timed steps before reading prefs, score and what GameCenterBinding recorded.
 */
using UnityEngine;
using Xunit;

public class LevelEndTests : GameTest
{
    [Fact]
    public void The_end_triggers_stage_the_player_count_the_orbs_and_save_the_progress()
    {
        var dude = Dude();
        var player = dude.GetComponent<PlatformController>();
        var score = dude.GetComponent<scoreKeeper>();
        var music = GameObject.Find("gameMusic");
        var stage = Host.Make("stage");
        // The camera's stageTarget is where the camera is expected to end up, which is checked at
        // the end of the approach.
        player.cameraScript.stageTarget = stage.transform;
        var end = Trigger<beatLevel>(new Vector3(30, 1, 0));
        var approach = Trigger<TriggerBasic>(new Vector3(20, 1, 0));
        approach.endStuff = end.gameObject;
        Run(0.2f);
        // One candy (100) and one present (1000) give the totals that the end screen counts later.
        score.Candy();
        score.Present();
        Touch(dude, approach);
        // The approach trigger removes itself and turns on item1 as it does.
        Assert.False(approach);
        Assert.True(approach.item1.active);
        Step();
        // One frame later the gameMusic object is gone and the player is held still at zero speed.
        Assert.False(music);
        Assert.True(player.noMoving);
        Assert.Equal(0f, player.howFast);
        Run(2.6f);
        // By 2.6 seconds the endMove tween has played once. By 2.1 seconds more the player runs,
        // the on-screen controls are hidden and the camera has reached the stage's x.
        Assert.Equal(1, Played(dude, "endMove"));
        Run(2.1f);
        Assert.True(player.animationGuy.IsPlaying("run"));
        Assert.False(score.controls.active);
        Assert.Equal(stage.transform.position.x, GameObject.Find("cam2").transform.position.x, 0);

        Touch(dude, end);
        Run(2.1f);
        // Reaching the end saves completion, the highest beaten level both in PlayerPrefs and in
        // P31Prefs, and the level's key count.
        Assert.Equal(1, PlayerPrefs.GetInt("complete1"));
        Assert.Equal(1, PlayerPrefs.GetInt("highestBeat"));
        Assert.Equal(1, P31Prefs.getInt("highestCloud"));
        Assert.Equal(1, PlayerPrefs.GetInt("jigscore1"));
        Assert.True(score.menulevelComplete.active);
        Run(3f);
        // 100 candy + 1000 present + 1500 for one key of three + 10 for the single orb counted
        // down = 2610. That total is also saved as pointscore1 and reported as the pmc1 best.
        Assert.Equal(100 + 1000 + 1500 + 10, score.score);
        Assert.Equal("1/3 \n 1500", score.keysBonus.text);
        Assert.Equal(2610, PlayerPrefs.GetInt("pointscore1"));
        Assert.Equal(2610, GameCenterBinding.bestScores["pmc1"]);
        Assert.True(score.menuCompleteButtons.active);
    }

    [Fact]
    public void The_orb_countdown_pays_currency_at_every_fifty_and_the_keys_in_steps()
    {
        var dude = Dude();
        var score = dude.GetComponent<scoreKeeper>();
        Run(4.1f);
        score.orbsCurr = 100;
        score.blueDScore = 3;
        // Calling beatLevel directly starts the countdown without going through the end triggers.
        score.beatLevel();
        Run(8f);
        // Orbs 100 and 50 each pay a currency and 1000; every orb pays 10.
        Assert.Equal(2, P31Prefs.getInt("currency"));
        Assert.Equal(3000, score.orbsEnd);
        // Three keys give a 5000 bonus, so the score is that plus the 3000 from orbs. This is
        // enough to show the new-high marker, and the orb count ends at zero.
        Assert.Equal(5000 + 3000, score.score);
        Assert.True(score.newHigh.active);
        Assert.Equal(0, score.orbsCurr);
    }

    [Fact]
    public void Level_16_goes_on_to_its_cutscene_and_the_dragon_game_reports_its_board()
    {
        Engine.AddScene("level16cut", () => { });
        var dude = Dude();
        var score = dude.GetComponent<scoreKeeper>();
        PlayerPrefs.SetString("gotoLevel", "16");
        Run(0.1f);
        score.level = "16";
        // With the dragon game set, finishing level 16 with 60 orbs and 25000 points takes the
        // path checked below.
        score.setDragonGame();
        score.orbsCurr = 60;
        score.score = 25000;
        score.beatLevel();
        Run(6f);
        // Level 16 loads its cutscene scene and leaves highestBeat at 0. ddscore2 and gb1 are
        // reported but not sb150, and the dragndash best ends above the 25000 the score started
        // from.
        Assert.Equal("level16cut", Application.loadedLevelName);
        Assert.Equal(0, PlayerPrefs.GetInt("highestBeat"));
        Assert.True(GameCenterBinding.achievements.ContainsKey("ddscore2"));
        Assert.True(GameCenterBinding.achievements.ContainsKey("gb1"));
        Assert.False(GameCenterBinding.achievements.ContainsKey("sb150"));
        Assert.True(GameCenterBinding.bestScores["dragndash"] > 25000);
    }

    [Fact]
    public void Chapter_sums_add_four_levels_each_and_keep_valentine_levels_apart()
    {
        // Each level's saved score equals its number, so every sum can be checked by hand.
        for (int level = 1; level <= 22; level++) PlayerPrefs.SetInt("pointscore" + level, level);
        var saver = Add<scoreSaver>("saver");
        Step();
        // Chapters take four levels each: c1 = 1+2+3+4 = 10 and c4 = 13+14+15+16 = 58, while
        // levels 17 to 22 make up vday.
        Assert.Equal(1 + 2 + 3 + 4, saver.c1);
        Assert.Equal(13 + 14 + 15 + 16, saver.c4);
        Assert.Equal(17 + 18 + 19 + 20 + 21 + 22, saver.vday);
        // The combined total covers levels 1 through 16 only, 136, so the valentine levels are
        // left out of it and out of the pmcombined board.
        Assert.Equal(136, saver.cCombined);
        Assert.Equal(136, GameCenterBinding.bestScores["pmcombined"]);
    }
}
