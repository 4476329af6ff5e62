/*
 * Runs a present pickup that the player can open once for points, and a bounce pad that enlarges
 * the player's jump. On the first player entry it pops itemToWiggle, plays the open animation,
 * gives points through the scoreKeeper on the object named dude, spawns a poof, and after a short
 * wait turns on emission in OpenParts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class present : MonoBehaviour
{
    public GameObject itemToWiggle;
    //others
    public GameObject particlePoof;
    public bool used;
    public GameObject target;
    public AudioSource growSound;
    public bool bouncer;
    public bool checkPoint;
    public Animation animationTarget;
    public GameObject OpenParts;
    public GameObject buttonArt;
    public bool needsRotate;
    /// <summary>
    /// Marks the present as opened without awarding points or playing effects, so a later entry
    /// skips the reward branch.
    /// </summary>
    public virtual void isUsed()
    {
        animationTarget.Play("open");
        used = true;
    }
    /// <summary>
    /// Runs as a coroutine, so on the first entry the bouncer branch below runs only after the
    /// wait.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            if (!used)
            {
                iTweenEvent.GetEvent(itemToWiggle, "pop").Play();
                target = GameObject.Find("dude");
                animationTarget.Play("open");
                var someScript = (scoreKeeper)target.GetComponent(typeof(scoreKeeper));
                someScript.tenPoints();
                growSound.Play();
                //Castle poof
                var poofOne = (GameObject)Instantiate(particlePoof, transform.position, Quaternion.identity);
                if (needsRotate == true) iTweenEvent.GetEvent(buttonArt, "rotate").Play();
                // Set before the yield so that a second entry during the wait cannot award points
                // again.
                used = true;
                yield return new WaitForSeconds(0.267f);
                OpenParts.particleEmitter.emit = true;
            }
            //bouncer mat
            if (bouncer)
            {
                target = GameObject.Find("dude");
                var bounceScript = (PlatformController)target.GetComponent(typeof(PlatformController));
                bounceScript.makeJumpBig();
                growSound.Play();
            }
        }
    }
    public virtual void OnTriggerExit(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {

        }
    }
}
