/*
 * Sets canPush on the push component of the object named dude while a Player-tagged collider is
 * inside this trigger, and clears it on exit.
 */
using UnityEngine;

[System.Serializable]
public class triggerPushArea : MonoBehaviour
{
	public GameObject target;
	public bool canPush = true;
	
	// Use this for initialization
	void Start () {
		// Found once at start, so both enter and exit reuse this object.
		target = GameObject.Find("dude");
	}
	
	void OnTriggerEnter (Collider other) {
		if (other.gameObject.CompareTag("Player")){
			push scriptCall = (push) target.GetComponent(typeof(push));
			scriptCall.canPush = true;
		}
	}
	
	void OnTriggerExit (Collider other) {
		if (other.gameObject.CompareTag("Player")){
			push scriptCall = (push) target.GetComponent(typeof(push));
			scriptCall.canPush = false;
		}
	}
}
