/*
 * Checks scoreKeeper's health, death and checkpoint flow. Hits from triggers or ApplyDamage remove
 * hearts and hide their icons, a short period after each hit ignores further hits, and death picks
 * its menu from the checkPointSave pref. The checkpoint test saves at a flag, restores through the
 * start trigger and retries through ezButtonsInGame, and the last test reloads the scene for a
 * full retry.
 */
using UnityEngine;
using Xunit;

public class DamageTests : GameTest
{
    [Fact]
    public void Hits_take_hearts_until_the_player_dies_and_the_death_menu_shows()
    {
        var dude = Dude();
        var score = dude.GetComponent<scoreKeeper>();
        var cam = GameObject.Find("cam2");
        var spikes = Trigger<triggerZombie>(new Vector3(10, 20, 0));
        spikes.causeJump = true;
        var bullet = Trigger<bulletBaddie>(new Vector3(20, 30, 0));
        var pit = Trigger<triggerDeath>(new Vector3(30, 40, 0));
        Run(0.1f);
        Touch(dude, spikes);
        // Spikes take health from 4 to 3 and shake cam2. The bullet touched straight after does
        // nothing, and only after 1.2 s does it take a second heart.
        Assert.Equal(3, score.health);
        Assert.False(score.health4.active);
        Assert.Equal(1, Played(cam, "Shake"));
        Leave(dude);
        Touch(dude, bullet);
        Assert.Equal(3, score.health);
        Run(1.2f);
        Leave(dude);
        Touch(dude, bullet);
        Assert.Equal(2, score.health);
        Assert.False(score.health3.renderer.enabled);
        Run(1.2f);
        Touch(dude, pit);
        // The pit kills outright, whatever health is left. With no checkpoint pref the plain death
        // menu shows and the fader plays menuHalfFade.
        Assert.False(dude.active);
        Assert.True(score.menuDeath.active);
        Assert.False(score.menuDeathChP.active);
        Assert.Equal(1, Played(score.fader, "menuHalfFade"));
    }

    [Fact]
    public void A_hit_bigger_than_the_health_left_ends_the_player_and_a_checkpoint_picks_its_menu()
    {
        var dude = Dude();
        var score = dude.GetComponent<scoreKeeper>();
        Run(0.1f);
        PlayerPrefs.SetInt("checkPointSave", 1);
        score.health = 1;
        // Damage of 2 against health 1 goes below zero and still ends the player, and
        // checkPointSave 1 selects the checkpoint death menu.
        score.ApplyDamage(2);
        Assert.False(dude.active);
        Assert.False(score.health1.renderer.enabled);
        Assert.True(score.menuDeathChP.active);
        Assert.False(score.menuDeath.active);
    }

    [Fact]
    public void In_the_dragon_game_death_ends_the_run_once()
    {
        var dude = Dude();
        var score = dude.GetComponent<scoreKeeper>();
        Run(0.1f);
        score.setDragonGame();
        score.orbsCurr = 2;
        score.health = 1;
        score.ApplyDamage(1);
        // With two orbs, the dragon-game death gives 20 points after 3 s, and a second death adds
        // nothing.
        Assert.True(score.menulevelComplete.active);
        Run(3f);
        Assert.Equal(20, score.score);
        score.ApplyDamage(1);
        Run(3f);
        Assert.Equal(20, score.score);
    }

    [Fact]
    public void Hits_during_the_red_flash_are_ignored_and_death_waits_for_damage_to_be_on()
    {
        var dude = Dude();
        var score = dude.GetComponent<scoreKeeper>();
        Run(0.1f);
        score.ApplyDamage(1);
        // Both hits land in the same frame and only the first counts. OnDeath during the red flash
        // is ignored too.
        score.ApplyDamage(1);
        Assert.Equal(3, score.health);
        score.OnDeath();
        Assert.True(dude.active);
        Run(1.2f);
        score.ApplyDamage(1);
        Assert.Equal(2, score.health);
    }

    [Fact]
    public void Checkpoints_save_the_run_and_the_start_trigger_or_retry_brings_it_back()
    {
        var dude = Dude();
        var score = dude.GetComponent<scoreKeeper>();
        var pause = GameObject.Find("pauseMenu").GetComponent<pauseMenu>();
        Host.Make("spawnPoint").transform.position = new Vector3(-5, 1, 0);
        var checkPoint = Host.Make("checkPoint");
        checkPoint.transform.position = new Vector3(40, 1, 0);
        var flag = Trigger<tweentrigger>(new Vector3(0, 20, 0));
        flag.checkPointBoss = true;
        Host.Tweens(flag.itemToWiggle, "mushpop");
        var start = Trigger<startTrigger>(new Vector3(0, 30, 0));
        var bullet = Trigger<bulletBaddie>(new Vector3(0, 50, 0));
        var pit = Trigger<triggerDeath>(new Vector3(0, 60, 0));
        var buttons = Add<ezButtonsInGame>("buttons");
        buttons.scoreScript = score;
        buttons.PauseScript = pause;
        Host.Wire(buttons);
        Host.Tweens(buttons.fader, "fadeOut");
        Run(0.1f);
        score.Candy();
        Touch(dude, flag);
        // One Candy brings the score to 110, and the checkpoint flag stores it along with
        // checkPointSave 2 and restButtons 1.
        Assert.Equal(2, PlayerPrefs.GetInt("checkPointSave"));
        Assert.Equal(110, PlayerPrefs.GetInt("restScore"));
        Assert.Equal(1, PlayerPrefs.GetInt("restButtons"));

        score.checkPointSave = 2;
        score.score = 0;
        // The start trigger moves the player to the checkPoint object when checkPointSave is 2,
        // restoring the saved 110 points, and to spawnPoint when it is 0.
        Touch(dude, start);
        Assert.Equal(new Vector3(40, 1, 0), dude.transform.position);
        Assert.Equal(110, score.score);
        score.checkPointSave = 0;
        Leave(dude);
        Touch(dude, start);
        Assert.Equal(-5f, dude.transform.position.x);

        PlayerPrefs.SetInt("checkPointSave", 1);
        score.health = 1;
        Touch(dude, bullet);
        Assert.True(score.menuDeathChP.active);
        // Time is stopped as it would be under the death menu. The retry must bring it back to 1,
        // with health 3 and the checkpoint x of 40.
        Time.timeScale = 0;
        buttons.retryCheckPoint();
        Run(1.2f);
        Assert.True(dude.active);
        Assert.Equal(3, score.health);
        Assert.Equal(40f, dude.transform.position.x);
        Assert.False(score.menuDeathChP.active);
        Assert.Equal(1f, Time.timeScale);
        // Pausing and dying work again after the retry.
        Press(KeyCode.Escape);
        Assert.True(pause.menuPauseChP.active);
        Assert.Equal(0f, Time.timeScale);
        pause.resume();
        Touch(dude, pit);
        Assert.False(dude.active);
        Assert.True(score.menuDeathChP.active);
    }

    [Fact]
    public void A_full_retry_clears_the_checkpoint_and_reloads_the_scene()
    {
        int built = 0;
        Engine.AddScene("controls", () => built++);
        Engine.Boot("controls");
        var buttons = Add<ezButtonsInGame>("buttons");
        buttons.fader = Host.Tweens(Host.Make("fader"), "fadeOut");
        PlayerPrefs.SetInt("checkPointSave", 2);
        Physics.gravity = new Vector3(0, -1, 0);
        buttons.retry();
        // The scene is built once by Boot and a second time only after more than 1 s of the fade,
        // by 1.2 s, and gravity goes back to −20.
        Run(1f);
        Assert.Equal(1, built);
        Run(0.2f);
        Assert.Equal(2, built);
        Assert.Equal(0, PlayerPrefs.GetInt("checkPointSave"));
        Assert.Equal(-20f, Physics.gravity.y);
    }
}
