/*
 * The Start coroutine synchronizes P31Prefs, then waits 35 seconds and loads the "loadHub" scene.
 * Holding escape loads that scene at once from Update.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TitleControl : MonoBehaviour {
	public Animation stageAnim;
	public GameObject pmlogo;
	public GameObject pmlogoArt;
	public GameObject stageParts;
	public GameObject story;
	public bool canSkip;

	//*********************************
	//this is where the app starts
	//*********************************
	public virtual IEnumerator  Start (){
		
		P31Prefs.synchronize();
		
		// WaitForSeconds runs on scaled time, so a timeScale of 0 would stall this wait.
		yield return new WaitForSeconds(35);
		start();
		
		yield return new WaitForSeconds(3);
		yield return new WaitForSeconds(3);
		start();
		 yield return new WaitForSeconds(6);
	}

		public virtual void start ()
		{
		Application.LoadLevel("loadHub");
	}
	
	
	public virtual void  Update (){
		// GetKey is true on every frame the key is held, so start can run on several frames in a
		// row.
		if(Input.GetKey("escape"))
		start();
	}
	
	public virtual void Main (){}
}
