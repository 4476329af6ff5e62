/*
 * An enemy component that removes itself after a fixed lifetime and reacts to hits from several
 * sources. Start caches the transform, finds the object named "dude" as its target, then destroys
 * the enemy 14 seconds later whatever its health. The hit coroutines baddie2Baddie, snowball and
 * fireBreath take health down, and the first hit that drops it below 1 runs a death sequence
 * guarded by shot. That sequence either drops an armed bomb or plays shrink and poof effects, then
 * destroys the object. snowball and fireBreath also award boss points through the target's
 * scoreKeeper, so they rely on Start having set target.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class mineBoss : MonoBehaviour
{
    public bool follows = false;
    public bool bomb = false;
    public bool oneWayLeft = false;
    public bool oneWayRight = false;
    public bool flightPath = false;
    public bool boss = false;
    public bool mount = false;
    public int health = 1;
    public GameObject particlePoof;
    public GameObject armedBomb;
    public GameObject targetA;
    public GameObject targetB;
    public float speed = 0.1f;
    public Rigidbody mover;
    public Animation animationTarget;
    public bool shot = false;
    public AudioSource baddieHitSound;
    public GameObject self;
    public GameObject flatPoof;
    public GameObject baddieTrigger;
    public GameObject PartBurned;
    public bool test = false;
    public bool ismine = false;
    public bool animates = true;
    public GameObject target;
    public int smoothTime = 2;
    public float xOffset = 1f;
    public float yOffset = 1f;
    private Transform thisTransform;
    private Vector2 velocity;

    /// <summary>
    /// Start runs as a coroutine, so the 14-second lifetime counts down from spawn even while the
    /// enemy is being hit.
    /// </summary>
    public virtual IEnumerator Start()
    {
        thisTransform = transform;
        target = GameObject.Find("dude");
        yield return new WaitForSeconds(14);
        Destroy(gameObject);
    }

    public virtual void flyRight()
    {
        if (animates)
            animationTarget.Play("Take 001");
        // Yaw 270 faces the model right and yaw 90 faces it left, and the animation plays only
        // when animates is set.
        transform.eulerAngles = new Vector3(0, 270, 0);
    }

    public virtual void flyLeft()
    {
        if (animates)
            animationTarget.Play("Take 001");
        transform.eulerAngles = new Vector3(0, 90, 0);
    }

    public virtual void walkRight()
    {
        // walkRight and walkLeft each set one direction flag and clear the other, so both are
        // never true together.
        oneWayRight = true;
        oneWayLeft = false;
    }

    public virtual void walkLeft()
    {
        oneWayLeft = true;
        oneWayRight = false;
    }

    public virtual IEnumerator baddie2Baddie(int damage)
    {
        baddieHitSound.Play();
        // For example, health 3 with damage 1 needs three hits, and the third leaves 0, which is
        // below 1. The hit sound plays on every call, including hits after death has begun.
        health -= damage;
        if (health < 1 && !shot)
        {
            // shot and the trigger removal happen before any wait, so a second hit during the poof
            // delay does not start the death again.
            shot = true;
            Destroy(baddieTrigger);
            // A bomb enemy spawns its armed bomb and is destroyed in the same step, with no shrink
            // or poof delay.
            if (bomb)
            {
                GameObject bombSpawn = (GameObject) Instantiate(armedBomb, transform.position, Quaternion.identity);
            }
            if (!bomb)
            {
                // The 0.1 s and 0.5 s waits keep the object alive for about 0.6 s while the shrink
                // tween and the flat poof play, and the particle poof comes at the end.
                yield return new WaitForSeconds(0.1f);
                iTweenEvent.GetEvent(self, "shrink").Play();
                GameObject poof2 = (GameObject) Instantiate(flatPoof, transform.position, Quaternion.identity);
                yield return new WaitForSeconds(0.5f);
                GameObject poofOne = (GameObject) Instantiate(particlePoof, transform.position, Quaternion.identity);
            }
            Destroy(gameObject);
        }
    }

    public virtual IEnumerator snowball(int damage)
    {
        // The scoreKeeper is read from the target on every hit, before the health check.
        scoreKeeper someScript = (scoreKeeper) target.GetComponent(typeof (scoreKeeper));
        baddieHitSound.Play();
        health -= damage;
        if (health < 1 && !shot)
        {
            shot = true;
            Destroy(baddieTrigger);
            if (bomb)
            {
                GameObject bombSpawn = (GameObject) Instantiate(armedBomb, transform.position, Quaternion.identity);
            }
            if (!bomb)
            {
                yield return new WaitForSeconds(0.1f);
                iTweenEvent.GetEvent(self, "shrink").Play();
                GameObject poof2 = (GameObject) Instantiate(flatPoof, transform.position, Quaternion.identity);
                yield return new WaitForSeconds(0.5f);
                GameObject poofOne = (GameObject) Instantiate(particlePoof, transform.position, Quaternion.identity);
            }
            // Points are awarded after the poof delay and only once, because the shot guard stops
            // any later death run.
            someScript.baddiePointBoss();
            Destroy(gameObject);
        }
    }

    public virtual IEnumerator fireBreath(int damage)
    {
        scoreKeeper someScript = (scoreKeeper) target.GetComponent(typeof (scoreKeeper));
        baddieHitSound.Play();
        health -= damage;
        if (health < 1 && !shot)
        {
            shot = true;
            Destroy(baddieTrigger);
            // fireBreath ignores bomb, so even bomb enemies poof here, and both poofs spawn
            // together after the 0.1 s wait.
            yield return new WaitForSeconds(0.1f);
            GameObject poof2 = (GameObject) Instantiate(flatPoof, transform.position, Quaternion.identity);
            GameObject poofOne = (GameObject) Instantiate(particlePoof, transform.position, Quaternion.identity);
            someScript.baddiePointBoss();
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// OnDeath neither changes health nor sets shot; it plays the shrink tween and removes the
    /// object one second later.
    /// </summary>
    public virtual IEnumerator OnDeath()
    {
        iTweenEvent.GetEvent(self, "shrink").Play();
        yield return new WaitForSeconds(1);
        Destroy(gameObject);
    }

    /// <summary>
    /// mine kills without checking health or shot, and it drops a bomb only when bomb is set.
    /// </summary>
    public virtual void mine()
    {
        baddieHitSound.Play();
        shot = true;
        if (bomb)
        {
            GameObject bombSpawn = (GameObject) Instantiate(armedBomb, transform.position, Quaternion.identity);
        }
        Destroy(gameObject);
    }
}
