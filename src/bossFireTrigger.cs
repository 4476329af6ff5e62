/*
 * Sends a configurable damage value to any miniBoss-tagged object entering this trigger.
 */
using UnityEngine;

public class bossFireTrigger : MonoBehaviour {

	public int damage=3;
	void OnTriggerEnter(Collider other){
		if (other.gameObject.CompareTag("miniBoss")){
			other.gameObject.SendMessage("snowball",damage,SendMessageOptions.RequireReceiver);
		}
	}
}
