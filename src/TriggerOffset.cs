/*
 * Calls noOffset on the player's PlatformController when a Player-tagged collider enters this
 * trigger, and Offset when it leaves.
 */
using UnityEngine;

[System.Serializable]
public class triggerOffset : MonoBehaviour
{
	public GameObject dude;
	
	void OnTriggerEnter (Collider other) {
		if (other.gameObject.CompareTag("Player")){
			// Looked up by name on every event, which overwrites any object assigned to dude in
			// the inspector.
			dude = GameObject.Find("dude");
			PlatformController playerScriptCall = (PlatformController) dude.GetComponent(typeof(PlatformController));
			playerScriptCall.noOffset();
		}
	}
	
	void OnTriggerExit (Collider other) {
		if (other.gameObject.CompareTag("Player")){
			dude = GameObject.Find("dude");
			PlatformController playerScriptCall = (PlatformController) dude.GetComponent(typeof(PlatformController));
			playerScriptCall.Offset();
		}
	}
}
