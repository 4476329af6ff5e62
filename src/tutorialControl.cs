/*
 * Shows a tutorial popup when the player touches the trigger. Each touch wiggles itemToWiggle;
 * with bouncer set, activate waits, places the popups under cam2, shows them with the close button
 * and freezes time. deactivate restores time and hides them through killbuttons. Start must find
 * cam2 before activate runs.
 */
using UnityEngine;
using System.Collections;

public class tutorialControl : MonoBehaviour
{

	public GameObject allPopUps;
	public GameObject itemToWiggle;
	public GameObject particlePoof;

	public bool used = false;
	public GameObject target;
	public AudioSource pushSound;
	public bool bouncer;
	public bool checkPoint;
	public GameObject shooter;
	public bool needsZoom = false;
	public GameObject cam;
	public int zoomLength = 2;

	public GameObject cam2;
	public GameObject closeButton;
	public bool needsAnim;
	public GameObject animatedThing;

	public void Start()
	{
		cam2 = GameObject.Find("cam2");
		
	}
	public IEnumerator activate()
		{
			// The wait counts scaled time, so it ends before timeScale is zeroed below.
			yield return new WaitForSeconds(.3f);
			pushSound.Play();

				Vector3 popUpPos = allPopUps.transform.position;
				popUpPos.x = cam2.transform.position.x;
				allPopUps.transform.position = popUpPos;
				popUpPos = allPopUps.transform.position;
				// Popups sit at cam2's x and four units below it; cam2 then moves to z = -25.
				popUpPos.y = (cam2.transform.position.y-4);
				allPopUps.transform.position = popUpPos;
				Vector3 camPos = cam2.transform.position;
				camPos.z = -25;
				cam2.transform.position = camPos;
				allPopUps.gameObject.SetActiveRecursively(true); 
				iTweenEvent.GetEvent(allPopUps, "popup").Play();
				closeButton.gameObject.SetActiveRecursively(true);
				// Zero time scale pauses the game until deactivate sets it back to one.
				Time.timeScale = 0;
			
		}
		public void deactivate()
	{
			Time.timeScale = 1;
			killbuttons();
	}
	public void killbuttons()
	{
			pushSound.Play();
			allPopUps.gameObject.SetActiveRecursively(false); 
			closeButton.gameObject.SetActiveRecursively(false); 
			

	}
	
	public void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.CompareTag("Player"))
		{
			iTweenEvent.GetEvent(itemToWiggle, "mushpop").Play();

			if(bouncer){				
					target = GameObject.Find("dude");
					StartCoroutine(activate());		
					}	
	}
	}

}
