/*
 * Ends a level. A Player-tagged collider entering the trigger plays "Take 001" for 2 s, then the
 * player object gets the "beatLevel" message. endLevel hides the joystick and drives the player's
 * PlatformController through a timed sequence: costume, speed, music and camera, then a wink held
 * 0.5 s. It then hands off to the controller's and the scoreKeeper's own endLevel.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class beatLevel : MonoBehaviour {
	
	public Animation animationTarget;
	public bool curtains;
	public GameObject endButton;
	public GameObject lightShow;
	public GameObject cam2;
	
	public GameObject letterbox;
	public GameObject controls;
	public GameObject padRight;
	public GameObject padLeft;
	
	 public IEnumerator OnTriggerEnter ( Collider other ) 
	{
		if (other.gameObject.CompareTag("Player"))
		{
			// Animation
		
			animationTarget.Play("Take 001");
			yield return new WaitForSeconds(2);
			animationTarget.Stop("Take 001");
			other.gameObject.SendMessage("beatLevel");
		}
	}
	
	 public IEnumerator endLevel ()
	{
		controls = GameObject.Find("joyStick");
		cam2 = GameObject.Find("cam2");
		var dude = GameObject.Find( "dude" );
		controls.gameObject.SetActiveRecursively(false);
		var endScript = dude.GetComponent(typeof (PlatformController)) as PlatformController;
		var endScript2 = dude.GetComponent(typeof (scoreKeeper)) as scoreKeeper;
		endScript.nodragonCostume();
		endScript.removeSpeed();
		endScript.endMusic();
		endScript.CenterCam();
		yield return new WaitForSeconds(1);
		endScript.wink();
		yield return new WaitForSeconds(0.5f);
		endScript.unwink();
		yield return new WaitForSeconds(1);
		// The coroutine is started on the controller, so it is tied to that component rather than
		// to this one.
		endScript.StartCoroutine(endScript.endLevel());
		endScript2.endLevel();
	
	}
}
