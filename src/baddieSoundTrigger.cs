/*
 * Plays this object's audio Delay seconds after a "baddie"-tagged collider enters its trigger,
 * then blocks further plays for two seconds.
 */
using UnityEngine;
using System.Collections;

public class baddieSoundTrigger : MonoBehaviour {

	public bool canPlay = true;
    public bool hasDealy;
    public float Delay = 1;

    IEnumerator OnTriggerEnter(Collider other) {

        if (other.gameObject.CompareTag("baddie") && canPlay){

            yield return new WaitForSeconds(Delay);
            audio.Play ();
            // This is set only after the wait, so the two-second lockout counts from playback.
            canPlay = false;
            StartCoroutine(Playable());
        }

    }
    IEnumerator Playable(){

        yield return new WaitForSeconds(2f);
        canPlay = true;
    }
}
