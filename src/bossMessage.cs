/*
 * Reveals a message object the first time a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class bossMessage : MonoBehaviour {
	
	public GameObject message;
	
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.CompareTag ("Player")) {
			message.gameObject.SetActiveRecursively(true);
			// Disabling the collider stops later entries from firing again.
			collider.enabled= false;
		}
		
	}
}
