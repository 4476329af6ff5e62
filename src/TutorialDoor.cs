/*
 * When a Player-tagged collider enters the trigger, tut1 and its children are activated, its "pop"
 * tween plays and a sound plays. On exit, all four tutorial objects are deactivated, including any
 * of tut2 to tut4 that are active.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TutorialDoor : MonoBehaviour {
	
	public GameObject tut1;
	public GameObject tut2;
	public GameObject tut3;
	public GameObject tut4;
	public AudioSource tutSound;

	
	

	public virtual void  OnTriggerEnter ( Collider other  ){
		if (other.gameObject.CompareTag("Player")){
			tut1.SetActiveRecursively(true);
			iTweenEvent.GetEvent(tut1, "pop").Play();
			tutSound.Play();     
		}
	}

	public virtual void  OnTriggerExit ( Collider other  ){
		if (other.gameObject.CompareTag("Player")){
			tut1.SetActiveRecursively(false);
			tut2.SetActiveRecursively(false);
			tut3.SetActiveRecursively(false);
			tut4.SetActiveRecursively(false);
		}
		
		
		
	}
	
	
	public virtual void Main (){}
}
