/*
 * Shows currentTutParent while the player stands in the trigger and hides it on exit. openTut
 * looks the panel up by name, shows it with the close button, and pauses the game by setting
 * timeScale to 0. closeTut hides "tutSwipe", sets timeScale back to 1 and hides the close button.
 */
using System;
using UnityEngine;

[System.Serializable]
public class actionButton : MonoBehaviour {
	public GameObject tut1;
	public GameObject swipeTut;
	public GameObject currentTutParent;
	public GameObject currentTut;
	public GameObject closeButton;

	
	public virtual void  Start (){
		
	}

	public virtual void  OnTriggerEnter ( Collider other  ){
		if (other.gameObject.CompareTag("Player"))
		currentTutParent.gameObject.active = true;
		
		
	}

	public virtual void  OnTriggerExit ( Collider other  ){
		if (other.gameObject.CompareTag("Player"))
		currentTutParent.gameObject.active = false;
		
		
	}
	
		public virtual void  openTut (){
		// GameObject.Find returns only active objects and gives null when none match, so the
		// lookup needs an active object with this name.
		currentTutParent = GameObject.Find("currentTutParent");
	
		currentTutParent.SetActiveRecursively(true);
		closeButton.SetActiveRecursively(true);
			// With timeScale at 0, physics and time-scaled waits freeze until closeTut sets it
			// back to 1.
			Time.timeScale = 0;
	}
	
	public virtual void  closeTut (){
		currentTut = GameObject.Find("tutSwipe");
	
		currentTut.SetActiveRecursively(false);
		
		Time.timeScale = 1;
		closeButton.SetActiveRecursively(false);
	}
	
	
	public virtual void Main (){}
}
