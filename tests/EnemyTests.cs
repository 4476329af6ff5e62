/*
 * Drives enemy behaviour through the GameTest helpers: a baddie woken by a trigger, its chase, and
 * its death from a stomp. It also covers blocks broken by a head hit, steering triggers, timed
 * attack patterns, self-detonating bombers and repeating sounds. Each test builds its actors with
 * the Baddie helper or trigger boxes, advances time with Run and Step, and then checks positions,
 * flags, scores and removed objects. A destroyed Unity object compares as false, which is how
 * removal is asserted.
 */
using UnityEngine;
using Xunit;

public class EnemyTests : GameTest
{
    /// <summary>
    /// Builds a kinematic body tagged "baddie" and named after the component type, places it at
    /// height 1 and the given x, then adds T and passes it through Host.Wire.
    /// </summary>
    static T Baddie<T>(float x) where T : MonoBehaviour
    {
        var body = Body(typeof(T).Name, "baddie");
        body.transform.position = new Vector3(x, 1, 0);
        return Host.Wire(body.AddComponent<T>());
    }

    [Fact]
    public void A_baddie_wakes_follows_the_player_and_a_stomp_kills_it_for_points()
    {
        var dude = Dude();
        var score = dude.GetComponent<scoreKeeper>();
        // Starts 20 units to the right of the player's x of 0, so one second of following should
        // bring it to between 17.5 and 18.5, about 2 units per second.
        var yibiki = Baddie<baddieYibiki>(20);
        yibiki.follows = true;
        Host.Tweens(yibiki.self, "shrink");
        var wake = Trigger<activateBaddie>(new Vector3(0, 20, 0));
        wake.baddie = yibiki.gameObject;
        // The foot box sits 40 up, out of the way until the baddie is moved into it.
        var foot = Host.Box<headbreak>("foot", new Vector3(0, 40, 0), Vector3.one, true);
        foot.foot = true;
        Step();
        // After the first frame the follower is inactive, and only the wake trigger turns it on.
        Assert.False(yibiki.gameObject.active);
        Touch(dude, wake);
        Assert.True(yibiki.gameObject.active);
        // The wake trigger removes itself once it has been used.
        Assert.False(wake);
        Run(1f);
        Assert.InRange(yibiki.transform.position.x, 17.5f, 18.5f);
        // A y angle of 270 turns its forward toward negative x, where the player stands.
        Assert.Equal(270f, yibiki.transform.eulerAngles.y, 1);
        Assert.True(yibiki.animationTarget.IsPlaying("run"));
        foot.gameObject.AddComponent<Rigidbody>().isKinematic = true;
        Touch(yibiki.gameObject, foot);
        // A stomp marks the baddie shot and bounces the player into a jump. Removal and the 100
        // points come after the death delay, within 0.7 seconds.
        Assert.True(yibiki.shot);
        Assert.True(dude.GetComponent<PlatformController>().isJumping);
        Run(0.7f);
        Assert.False(yibiki);
        Assert.Equal(100, score.score);
        // A head hit under an ice block breaks it a little later.
        var block = Host.Wire(Host.Box<blockBreak>("ice", new Vector3(0, 60, 0), Vector3.one, true));
        // The same box is switched from foot to head so it acts as the head contact against the
        // block.
        foot.foot = false;
        foot.head = true;
        Step();
        Touch(foot.gameObject, block);
        Run(4.3f);
        Assert.False(block);
        // A second hit during the death delay kills and scores only once.
        var boss = Baddie<bossThatFollows>(80);
        boss.test = true;
        Host.Tweens(boss.self, "shrink");
        Step();
        // Two snowball hits in a row take the score from 100 to 200, not 300, so the second hit
        // during the delay adds nothing.
        boss.SendMessage("snowball", 1);
        boss.SendMessage("snowball", 1);
        Run(0.7f);
        Assert.False(boss);
        Assert.Equal(200, score.score);
    }

    [Fact]
    public void Steering_triggers_turn_and_send_baddies_and_each_kind_keeps_its_own_pattern()
    {
        Dude();
        var follower = Baddie<bossThatFollows>(0);
        follower.test = true;
        Host.Tweens(follower.gameObject, "faceLeft", "faceRight");
        var turn = Trigger<baddieDirections>(new Vector3(0, 30, 0));
        turn.makeLeft = true;
        var fly = Trigger<flightTrigger>(new Vector3(0, 40, 0));
        fly.flyRight = true;
        var stabber = Baddie<snowstabber>(40);
        var mine = Baddie<mineBoss>(60);
        Step();
        // The makeLeft trigger locks the follower into one-way movement to the left. Half a second
        // later it is one unit left of where it was, which is 2 units per second.
        Touch(follower.gameObject, turn);
        Assert.True(follower.oneWayLeft);
        float x = follower.transform.position.x;
        Run(0.5f);
        Assert.Equal(x - 1, follower.transform.position.x, 1);
        Touch(follower.gameObject, fly);
        // The flyRight trigger turns the follower to a y angle of 270.
        Assert.Equal(270f, follower.transform.eulerAngles.y, 1);
        Run(1f);
        // The stabber runs on its own clock. It is walking right after the first second, stabbing
        // with the attack animation 2.5 seconds later, and walking left after 3 more.
        Assert.True(stabber.walkright);
        Run(2.5f);
        Assert.True(stabber.stab);
        Assert.True(stabber.animationTarget.IsPlaying("attack"));
        Run(3f);
        Assert.True(stabber.walkleft);
        Run(8f);
        // The mine boss removes itself by the end of the long final run, without being touched.
        Assert.False(mine);
    }

    [Fact]
    public void A_bomb_guy_walks_and_blows_up_by_himself_and_a_killed_bomber_leaves_its_bomb()
    {
        Dude();
        var bomber = Baddie<bombguy>(0);
        Host.Tweens(bomber.gameObject, "walkRight", "walkLeft");
        Host.Tweens(bomber.CharToTurn, "turnRight", "turnLeft");
        var bomb = Baddie<bossThatFollows>(10);
        bomb.test = bomb.bomb = true;
        var kill = Baddie<kill>(20);
        Run(2.1f);
        // In 2.1 seconds the walkRight tween has played exactly once.
        Assert.Equal(1, Played(bomber.gameObject, "walkRight"));
        Run(3f);
        // Within 3 more seconds the bomber has blown itself up and removed itself, leaving an
        // armedBomb clone in the scene.
        Assert.False(bomber);
        Assert.True(GameObject.Find("armedBomb(Clone)"));
        // With the bomb flag set, one snowball removes this boss within a single frame instead of
        // after the 0.7-second delay, and its baddieTrigger goes with it.
        bomb.SendMessage("snowball", 1);
        Step();
        Assert.False(bomb);
        Assert.False(bomb.baddieTrigger);
        // OnDeath sent to kill removes it by the next frame.
        kill.SendMessage("OnDeath");
        Step();
        Assert.False(kill);
    }

    [Fact]
    public void Baddie_sounds_repeat_on_their_own_timers_and_stop_when_disabled()
    {
        var sounds = Wired<baddieSound>("gablum");
        sounds.plays2 = true;
        sounds.every2 = 0.5f;
        var trigger = Host.Wire(Host.Make("soundTrigger", typeof(AudioSource)).AddComponent<baddieSoundTrigger>());
        trigger.gameObject.AddComponent<Collider>().isTrigger = true;
        var baddie = Body("baddie", "baddie");
        // Starting 50 units up keeps the baddie out of the trigger at the origin until Touch moves
        // it in.
        baddie.transform.position = new Vector3(0, 50, 0);
        // Sound2 repeats every 0.5 seconds, so two full intervals fit into 1.05 seconds and give
        // two plays, while Sound1 never plays.
        Run(1.05f);
        Assert.Equal(0, sounds.Sound1.timesPlayed);
        Assert.Equal(2, sounds.Sound2.timesPlayed);
        // Disabling the component stops further plays, and the count stays at 2.
        sounds.enabled = false;
        Run(1f);
        Assert.Equal(2, sounds.Sound2.timesPlayed);
        Touch(baddie, trigger);
        Run(1.1f);
        // Entering the trigger plays its audio once.
        Assert.Equal(1, trigger.audio.timesPlayed);
        // Leaving and entering again does not play it a second time, so the sound comes only on
        // the first entry.
        Leave(baddie);
        Touch(baddie, trigger);
        Run(1.1f);
        Assert.Equal(1, trigger.audio.timesPlayed);
    }
}
