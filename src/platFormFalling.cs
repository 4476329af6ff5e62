/*
 * When the player enters, plays the shake and fall tweens on the platform, with optional sound and
 * an optional delayed destroy through platBossCrumble, then removes this trigger.
 */
using UnityEngine;

public class platFormFalling : MonoBehaviour
{
	public GameObject    fallPlat;
	public bool destroyAfter;
	public platBossCrumble destroyScript;
	
	public AudioSource shakeSound;
	public bool needsSound;
	
	
	void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.CompareTag("Player"))
		{
			iTweenEvent.GetEvent(fallPlat , "shake").Play();
			
			if(needsSound){
				shakeSound.Play();
				}
		
			iTweenEvent.GetEvent(fallPlat , "fall").Play();
			
			if(destroyAfter){
			
			// The coroutine runs on destroyScript, so it keeps going after this trigger object is
			// destroyed below.
			destroyScript.StartCoroutine(destroyScript.manualDestroy());
			
			
		}
			
			Destroy(gameObject);
			
			
		}
	}
}
