/*
 * Hides the standOn object while the player is inside this trigger and shows it again when they
 * leave.
 */
using UnityEngine;

public class trigerCloud : MonoBehaviour
{
	public GameObject standOn;
	public void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.CompareTag("Player"))
		{	
			standOn.gameObject.active=false;
		}
	}

	public void OnTriggerExit (Collider other)
	{
		if(other.gameObject.CompareTag("Player"))
		{	
			standOn.gameObject.active=true;
		}
	}
}
