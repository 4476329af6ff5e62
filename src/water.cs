/*
 * When the player enters, sends waterSpeed to the player and its children; when it leaves, sends
 * fallSpeed with no argument.
 */
using UnityEngine;

public class water : MonoBehaviour
{
	public int waterSpeed=20;
	public void OnTriggerEnter(Collider other) {
		if(other.gameObject.CompareTag("Player"))
		{	
			other.gameObject.BroadcastMessage("waterSpeed", waterSpeed);		
		}
	}
		public void OnTriggerExit(Collider other) {
		if(other.gameObject.CompareTag("Player"))
		{	
			other.gameObject.BroadcastMessage("fallSpeed");
		}
	}
}
