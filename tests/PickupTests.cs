/*
 * Checks what pickups do to score, saved keys, health, currency and the valentine door. Each
 * pickup is a trigger box whose kind is chosen by flags. The player is moved into it with Touch,
 * and score, GUI text and prefs are read back. Keys are saved per level as jig followed by the key
 * number and then the level, so key 2 of level 1 is jig21, and a key saved in an earlier play only
 * scores.
 */
using UnityEngine;
using Xunit;

public class PickupTests : GameTest
{
    [Fact]
    public void Candy_presents_boxes_and_mushrooms_score_once_each()
    {
        var dude = Dude();
        var score = dude.GetComponent<scoreKeeper>();
        // Candy gives 100 points and one orb, and is removed on pickup.
        var candy = Trigger<triggerpresent>(new Vector3(0, 20, 0));
        candy.candy = true;
        var present = Trigger<triggerpresent>(new Vector3(0, 30, 0));
        // A collectable present with key 2 in level 1 adds 1000 and one key: "1/3", jigTotal 1 and
        // jig21 saved.
        present.present = present.collectable = true;
        present.jigNumber = 2;
        var box = Trigger<present>(new Vector3(0, 40, 0));
        Host.Tweens(box.itemToWiggle, "pop");
        box.OpenParts.AddComponent<ParticleEmitter>().emit = false;
        var mushroom = Trigger<tweentrigger>(new Vector3(0, 50, 0));
        Host.Tweens(mushroom.itemToWiggle, "mushpop");
        Run(0.1f);
        Touch(dude, candy);
        Assert.Equal(100, score.score);
        Assert.Equal("1", score.orbsGUI.text);
        Assert.False(candy);
        Touch(dude, present);
        Assert.Equal(1100, score.score);
        Assert.Equal("1/3", score.bluedbGUI.text);
        Assert.Equal(1, PlayerPrefs.GetInt("jigTotal"));
        Assert.Equal(1, PlayerPrefs.GetInt("jig21"));
        // Touching the box twice, with a leave in between, adds 10 only once, and its parts start
        // emitting within 0.3 seconds.
        Touch(dude, box);
        Leave(dude);
        Touch(dude, box);
        Assert.Equal(1110, score.score);
        Run(0.3f);
        Assert.True(box.OpenParts.particleEmitter.emit);
        // The mushroom's pop tween plays on each of the two touches, yet it scores 10 only once.
        // The running score is also saved as pointscore1.
        Touch(dude, mushroom);
        Leave(dude);
        Touch(dude, mushroom);
        Assert.Equal(1120, score.score);
        Assert.Equal(2, Played(mushroom.itemToWiggle, "mushpop"));
        Assert.Equal(1120, PlayerPrefs.GetInt("pointscore1"));
    }

    [Fact]
    public void A_present_collected_in_an_earlier_play_scores_without_counting_its_key_again()
    {
        // jig31 marks key 3 of level 1 as already held.
        PlayerPrefs.SetInt("jig31", 1);
        PlayerPrefs.SetInt("jigTotal", 5);
        var dude = Dude();
        var score = dude.GetComponent<scoreKeeper>();
        var present = Trigger<triggerpresent>(new Vector3(0, 30, 0));
        present.present = present.collectable = true;
        present.jigNumber = 3;
        Run(0.1f);
        // An already held key shows half-transparent.
        Assert.Equal(0.5f, present.renderer.material.color.a);
        Touch(dude, present);
        // Touching it still gives 1000 points but adds no key to blueDScore or jigTotal.
        Assert.Equal(1000, score.score);
        Assert.Equal(0, score.blueDScore);
        Assert.Equal(5, PlayerPrefs.GetInt("jigTotal"));
    }

    [Fact]
    public void Hearts_refill_to_three_and_a_mount_skips_the_candy_it_also_is()
    {
        var dude = Dude();
        var score = dude.GetComponent<scoreKeeper>();
        var heart = Trigger<triggerpresent>(new Vector3(0, 20, 0));
        heart.heart = true;
        var mount = Trigger<triggerpresent>(new Vector3(0, 30, 0));
        mount.mount = mount.candy = true;
        Run(0.1f);
        score.health = 1;
        // From health 1 a heart refills to 3 and plays popBack on the third heart once.
        Touch(dude, heart);
        Run(0.5f);
        Assert.Equal(3, score.health);
        Assert.Equal(1, Played(score.health3, "popBack"));
        // A mount that is also candy gives no candy points, and is removed.
        Touch(dude, mount);
        Assert.Equal(0, score.score);
        Assert.False(mount);
        // Nothing on the player takes "mount": Unity logs that, as the stand-in does.
        Assert.Equal("SendMessage mount has no receiver!", Assert.Single(Engine.errors));
        // Dispose fails the test on any logged error, so the expected one is cleared here.
        Engine.errors.Clear();
    }

    [Fact]
    public void A_card_pays_one_currency_once_and_stays_collected()
    {
        var tracker = Host.Wire(Host.Make("currecnyTracker").AddComponent<CurrencyTracker>());
        Host.Tweens(Host.Make("ezGC_notification"), "in", "out");
        Host.Make("gcText", typeof(TextMesh));
        var dude = Dude();
        var card = Trigger<GCCollect>(new Vector3(0, 20, 0));
        card.goldButton = card.collectable = true;
        card.GCNumber = 5;
        Run(0.1f);
        // The first card pays one currency, saves GC5, reports the pm5 achievement at 100 and
        // shows the found text.
        Touch(dude, card);
        Assert.Equal(1, P31Prefs.getInt("currency"));
        Assert.Equal(1, PlayerPrefs.GetInt("GC5"));
        Assert.Equal(100f, GameCenterBinding.achievements["pm5"]);
        Assert.Equal("Found \n Adventure Card 5", GameObject.Find("gcText").GetComponent<TextMesh>().text);
        var again = Trigger<GCCollect>(new Vector3(0, 30, 0));
        again.goldButton = again.collectable = true;
        again.GCNumber = 5;
        // again.Present gets an Animation as its animationTarget before its first frame.
        again.Present.animationTarget = again.Present.gameObject.AddComponent<Animation>();
        Step();
        // With GC5 already saved, a card with the same number starts uncollectable with its
        // present marked used, and touching it pays nothing more.
        Assert.False(again.collectable);
        Assert.True(again.Present.used);
        Touch(dude, again);
        Assert.Equal(1, P31Prefs.getInt("currency"));
    }

    [Fact]
    public void The_twentieth_valentine_heart_opens_the_end_door()
    {
        var dude = Dude();
        var score = dude.GetComponent<scoreKeeper>();
        var door = Host.Make("enddoor", typeof(AudioSource)).AddComponent<vday_endDoor>();
        Host.Wire(door);
        var hearts = new triggerpresent[20];
        for (int i = 0; i < 20; i++)
        {
            // The hearts sit 5 apart along x so that each Touch reaches only one of them.
            hearts[i] = Trigger<triggerpresent>(new Vector3(i * 5, 20, 0));
            hearts[i].vheart = true;
        }
        Run(0.1f);
        // Nineteen hearts are removed, each leaving a live poof clone, and the door's blocker
        // stays up.
        for (int i = 0; i < 19; i++) Touch(dude, hearts[i]);
        Assert.False(hearts[0]);
        Assert.Equal(19, Engine.LiveClones("thePoof(Clone)"));
        Run(2f);
        Assert.True(door.blocker.active);
        // The twentieth heart shows "20", drops the blocker, plays the door's open animation and
        // holds the player still. The player is released within 1.3 more seconds.
        Touch(dude, hearts[19]);
        Run(1.3f);
        Assert.Equal("20", score.vdayHeartsGUI.text);
        Assert.False(door.blocker.active);
        Assert.True(door.bossDoor.IsPlaying("open"));
        Assert.True(dude.GetComponent<PlatformController>().noMoving);
        Run(1.3f);
        Assert.False(dude.GetComponent<PlatformController>().noMoving);
    }
}
