using UnityEngine;
using System.Collections;

// Trigger cutscene by turning off player's control, killing their
// momentum, moving them by using WaitForSeconds, and then
// returning control all within a coroutine.
[System.Serializable]
public class triggercutBoss3 : MonoBehaviour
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
	public boss3 bossScript;
	
	/// <summary>
	/// Runs as a coroutine; enemy entries are handled after the player branch.
	/// </summary>
	IEnumerator OnTriggerEnter (Collider other) {
		if (other.gameObject.CompareTag("Player")){
			// Cutscene 1 (auto-escort)
			if (cut1 && cinematic) {
				//call the "playerScript" script from whichever object you attach the jump script too
				target = GameObject.Find("dude");
				PlatformController jumpScript = (PlatformController) target.GetComponent(typeof(PlatformController));
				
				jumpScript.cutsceneLeft();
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
				
				// One-shot guard set before yielding so re-entry mid-escort is ignored.
				cinematic = false;
				yield return new WaitForSeconds(cutTime);
				jumpScript.cutsceneEnd();
				
			}
		}
		
		// reset triggering baddies
		if (other.gameObject.CompareTag("baddie")){
			// Enemies entering the trigger restart their attack; those without a receiver are
			// skipped.
			other.gameObject.SendMessage("restartAttack", null, SendMessageOptions.DontRequireReceiver);
		}
	}
	
	// Wait to have boss start
	IEnumerator bossMusicStart () {
		// Level music is removed first so it never overlaps the intro.
		GameObject gameMusic = GameObject.Find("gameMusic");
		if (gameMusic) {
			Destroy(gameMusic);
		}
		
		//call the "playerScript" script from whichever object you attach the jump script too
		boss3 bossScriptCall = (boss3) bossScript.GetComponent(typeof(boss3));
		
		bossScript.introScene();
		
		// Start boss health, then eventually music
		bossScript.StartCoroutine(bossScript.startHealth());
		
		// Boss music starts when the escort ends, cutTime seconds in.
		yield return new WaitForSeconds(cutTime); 
		bossMusic.Play();
		
		// The boss starts attacking 3 seconds after its music, 4.1 seconds in by default.
		yield return new WaitForSeconds(3);
		
		bossScript.StartCoroutine(bossScript.MainAttack());
		// The trigger destroys itself, ending this coroutine, but the attack runs on the boss
		// object and keeps going.
		Destroy(this.gameObject);
	}
}
