using UnityEngine;
using System.Collections;

// Trigger cutscene by turning off player's control, killing their
// momentum, moving them by using WaitForSeconds, and then
// returning control all within a coroutine.
[System.Serializable]
public class triggerCutsceneboss4 : MonoBehaviour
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
	public AudioSource soundBossIntro;
	public boss4 bossScript;
	
	/// <summary>
	/// Runs as a coroutine; only cut2 with needsMusic set starts the boss sequence.
	/// </summary>
	IEnumerator OnTriggerEnter (Collider other) {
		if (other.gameObject.CompareTag("Player")){
			// Cutscene 1 (auto-escort)
			if (cut1 && cinematic) {
				//call the "playerScript" script from whichever object you attach the jump script too
				target = GameObject.Find("dude");
				PlatformController jumpScript = (PlatformController) target.GetComponent(typeof(PlatformController));
				
				jumpScript.cutsceneLeft();
				// Cleared before the wait so re-entering during the escort does not replay the
				// cutscene.
				cinematic = false;
				yield return new WaitForSeconds(cutTime);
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
				
				// Same one-shot guard as cut1, set before yielding.
				cinematic = false;
				yield return new WaitForSeconds(cutTime);
				jumpScript.cutsceneEnd();
				
			}
		}
	}
	
	// Wait to have boss start
	IEnumerator bossMusicStart () {
		//call the "playerScript" script from whichever object you attach the jump script too
		boss4 bossScriptCall = (boss4) bossScript.GetComponent(typeof(boss4));
		
		// Here introScene is run as a coroutine on the boss, so its timing belongs to the boss
		// object.
		bossScript.StartCoroutine(bossScript.introScene());
		
		// Start boss health, then eventually music
		bossScript.StartCoroutine(bossScript.startHealth());
		// Level music is destroyed before the intro sound so the two never overlap.
		GameObject gameMusic = GameObject.Find("gameMusic");
		if (gameMusic) {
			Destroy(gameMusic);
		}
		
		// The intro sound plays for exactly cutTime, matching the escort length, then gives way to
		// the boss music.
		soundBossIntro.Play();
		yield return new WaitForSeconds(cutTime); 
		soundBossIntro.Stop();
		bossMusic.Play();
	}
}
