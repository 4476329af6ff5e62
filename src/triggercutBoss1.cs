using UnityEngine;
using System.Collections;

// Trigger cutscene by turning off player's control, killing their
// momentum, moving them by using WaitForSeconds, and then
// returning control all within a coroutine.
[System.Serializable]
public class triggercutBoss1 : MonoBehaviour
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
	public GameObject bossGuy;
	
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
			if (cut2) {
				// The boss is switched on on every player entry into a cut2 trigger, even after
				// the cutscene has played.
				bossGuy.gameObject.SetActiveRecursively(true);
				
				// Only the escort and music are one-shot; activation above is not.
				if (cinematic) {
					//call the "playerScript" script from whichever object you attach the jump script too
					target = GameObject.Find("dude");
					PlatformController jumpScript = (PlatformController) target.GetComponent(typeof(PlatformController));
					
					jumpScript.cutsceneRight();
					
					// Start music if true for music cue
					if (needsMusic)
						StartCoroutine(bossMusicStart());
					
					cinematic = false;
					yield return new WaitForSeconds(cutTime);
					jumpScript.cutsceneEnd();
				}
				
			}
		}
		
		// reset triggering baddies
		if (other.gameObject.CompareTag("baddie")){
			// DontRequireReceiver means objects without restartAttack are skipped with no error.
			other.gameObject.SendMessage("restartAttack", null, SendMessageOptions.DontRequireReceiver);
		}
	}
	
	// Wait to have boss start (called from trigger/cutscene script (this one)
	IEnumerator bossMusicStart () {
		GameObject gameMusic = GameObject.Find("gameMusic");
		
		// The level music, if found, is removed so the boss music never layers over it.
		if (gameMusic) {
			Destroy(gameMusic);
		}
		bossMusic.Play();
		
		// The trigger removes itself cutTime + 3 seconds later, 4.1 by default, after the escort
		// has ended.
		yield return new WaitForSeconds(cutTime + 3); 
		Destroy(this.gameObject);
	}
}
