/*
 * Moves the camera between fixed viewpoints behind a screen fade, and opens the hub loading scene
 * for a chosen chapter. Each posN method starts a fade-out and a coroutine that waits half a
 * second, moves the camera, then fades back in, so the move happens while the screen is dark. The
 * loadHub methods store the chapter in PlayerPrefs before the delayed scene load. The fader object
 * must carry iTween events named fadeIn and fadeOut.
 */
using UnityEngine;
using System.Collections;

public class cameraOptiosScreen : MonoBehaviour {

	public Transform target;
	public float smoothTime = .3f;
	public float camSpeed=1.5f;
	public float goSpeed=1.5f;
	public float stopSpeed=.5f;
	public GameObject camPos1;
	public GameObject camPos2;
	public GameObject camPos3;
	public GameObject camPos4;
	public bool followVert;
	public GameObject fader;
	public GameObject sync1;
	public GameObject sync2;
	public GameObject sync3;
	public int chapter=1;
	public int heightOffset=1;
	
	private Transform thisTransform;
	private Vector2 velocity;
	// Use this for initialization
	void Start () {
		iTweenEvent.GetEvent (fader, "fadeIn").Play ();
		// Starts at goSpeed; go and stop switch camSpeed between goSpeed and stopSpeed.
		camSpeed=goSpeed;
		thisTransform = transform;
	}
	
	public void pos1(){ 
		iTweenEvent.GetEvent (fader, "fadeOut").Play ();
		StartCoroutine (moveToPos1());
	}
	public IEnumerator moveToPos1(){
		// The half-second wait lets the fade-out cover the screen before the camera moves.
		yield return new WaitForSeconds(.5f);
		transform.position=camPos1.transform.position;
		iTweenEvent.GetEvent (fader, "fadeIn").Play ();
		// Only position 1 toggles the sync objects: sync1 is shown and sync2 and sync3 are hidden.
		sync1.gameObject.SetActiveRecursively(true);
		sync3.gameObject.SetActiveRecursively(false);
		sync2.gameObject.SetActiveRecursively(false);
	}
	
	public void pos2(){ 
		iTweenEvent.GetEvent (fader, "fadeOut").Play ();
		StartCoroutine (moveToPos2());
	}
	public IEnumerator moveToPos2(){
		yield return new WaitForSeconds(.5f);
		transform.position=camPos2.transform.position;
		iTweenEvent.GetEvent (fader, "fadeIn").Play ();
	}
	
	public void pos3(){ 
		iTweenEvent.GetEvent (fader, "fadeOut").Play ();
		StartCoroutine (moveToPos3());
	}
	public IEnumerator moveToPos3(){
		yield return new WaitForSeconds(.5f);
		transform.position=camPos3.transform.position;
		iTweenEvent.GetEvent (fader, "fadeIn").Play ();
	}
	
	public void pos4(){ 
		iTweenEvent.GetEvent (fader, "fadeOut").Play ();
		StartCoroutine (moveToPos4());
	}
	public IEnumerator moveToPos4(){
		yield return new WaitForSeconds(.5f);
		transform.position=camPos4.transform.position;
		iTweenEvent.GetEvent (fader, "fadeIn").Play ();
	}
	
	public void pos5(){ 
		iTweenEvent.GetEvent (fader, "fadeOut").Play ();
		StartCoroutine (moveToPos5());
	}
	public IEnumerator moveToPos5(){
		yield return new WaitForSeconds(.5f);
		// Only x changes, to 500; y and z keep the camera's current values, and pos6 does the same
		// with 600.
		var worldPos=500;
		Vector3 pos = transform.position;
		pos.x= worldPos;
		transform.position = pos;
		iTweenEvent.GetEvent (fader, "fadeIn").Play ();
	}
	
	public void pos6(){ 
		iTweenEvent.GetEvent (fader, "fadeOut").Play ();
		StartCoroutine (moveToPos6());
	}
	public IEnumerator moveToPos6(){
		yield return new WaitForSeconds(.5f);
		var worldPos=600;
		Vector3 pos = transform.position;
		pos.x= worldPos;
		transform.position = pos;
		iTweenEvent.GetEvent (fader, "fadeIn").Play ();
	}
	
	public void go(){
		camSpeed = goSpeed;
		
	}
	public void stop(){
		camSpeed = stopSpeed;
		
	}
	public void loadHub0(){ 
		iTweenEvent.GetEvent(fader,"fadeOut").Play();
		// The chapter key is written at once, so it is already stored when loadHubLoadingScreen
		// opens the loadHub scene half a second later.
		PlayerPrefs.SetInt ("chapter", 0);
		StartCoroutine (loadHubLoadingScreen());
	}
	
	public void loadHub2(){ 
		iTweenEvent.GetEvent(fader,"fadeOut").Play();
		PlayerPrefs.SetInt ("chapter", 2);
		StartCoroutine (loadHubLoadingScreen());
	}
	
	
	
	public IEnumerator loadHubLoadingScreen(){
		yield return new WaitForSeconds(.5f);
		Application.LoadLevel("loadHub");
	}
	
	public void skip(){ 
		var delay =new WaitForSeconds(.5f);
		// The soundTitle scene loads at once, with no fade.
		Application.LoadLevel("soundTitle");
	}
	public void otherGames(){ 
		
	}
}
