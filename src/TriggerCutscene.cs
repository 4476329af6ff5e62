using UnityEngine;
using System.Collections;

// Trigger cutscene by turning off player's control, killing their
// momentum, moving them by using WaitForSeconds, and then
// returning control all within a coroutine.
[System.Serializable]
public class triggerCutscene : MonoBehaviour
{
	// The first cutscene auto-escorts you forward and has the "cutTime"
	public bool cut1;

	// Same as the first
	public bool cut2;

	public bool needsMusic;
	public bool insideElevTrigger;
	public bool isUp;
	public bool isDown;

	// The time the cutscene should disrupt the player for and to escort them forward
	public float cutTime = 1.1f;

	// Whether this trigger may still play its cutscene; cleared once it has played
	public bool cinematic;
	public GameObject target;
	public AudioSource bossMusic;
	public boss2 bossScript;

	public GameObject babySpawner;
	
	/// <summary>
	/// Unity runs an IEnumerator OnTriggerEnter as a coroutine, so the wait below pauses only this
	/// trigger, not the frame.
	/// </summary>
	IEnumerator OnTriggerEnter (Collider other) {
		if (other.gameObject.CompareTag("Player")){
			// Cutscene 1 (auto-escort)
			if (cut1 && cinematic) {
				//call the "playerScript" script from whichever object you attach the jump script too
				target = GameObject.Find("dude");
				PlatformController jumpScript = (PlatformController) target.GetComponent(typeof(PlatformController));
				
				jumpScript.cutsceneLeft();
				// Cleared before the wait so a second overlap during the escort cannot restart the
				// cutscene.
				cinematic = false;
				yield return new WaitForSeconds(cutTime);
				// Control returns cutTime seconds after the escort starts, 1.1 by default.
				jumpScript.cutsceneEnd();
			}
			
			// Cutscene 2 (auto-escort)
			if (cut2 && cinematic) {
				//call the "playerScript" script from whichever object you attach the jump script too
				target = GameObject.Find("dude");
				PlatformController jumpScript = (PlatformController) target.GetComponent(typeof(PlatformController));
				
				jumpScript.cutsceneRight();
				
				// Start music if true for music cue
				if (needsMusic)
					StartCoroutine(bossMusicStart());
				
				// Cleared before yielding, as in cut1, so re-entry during the escort is ignored.
				cinematic = false;
				yield return new WaitForSeconds(cutTime);
				jumpScript.cutsceneEnd();
				
			}
		}
	}
	
	// Wait to have boss start
	IEnumerator bossMusicStart () {
		//call the "playerScript" script from whichever object you attach the jump script too
		boss2 bossScriptCall = (boss2) bossScript.GetComponent(typeof(boss2));
		
		// The spawner is switched on before the intro so it is live when the boss fight begins.
		babySpawner.gameObject.SetActiveRecursively(true);
		
		bossScript.introScene();
		
		// Start boss health, then eventually music
		bossScript.StartCoroutine(bossScript.startHealth());
		// Any object named "gameMusic" is removed so the level track stops before the boss track.
		GameObject gameMusic = GameObject.Find("gameMusic");
		if (gameMusic) {
			Destroy(gameMusic);
		}
		
		// Boss music starts a fixed 6 seconds after the intro and health start, independent of
		// cutTime.
		yield return new WaitForSeconds(6); 
		bossMusic.Play();
	}
}
