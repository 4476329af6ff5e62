/*
 * Moves the player when they enter the trigger by calling numbered transport methods on the
 * PlatformController of the object named "dude". Start looks that object and the fader up by name,
 * so both must exist in the scene under those names. When needsFade is set, a quick fade out and
 * fade in are played first.
 */
using UnityEngine;

public class portal : MonoBehaviour
{
	public bool needsFade = true;

	public GameObject target;
	public AudioSource trasnportSound;
	
	public bool port1;
	public bool port2;
	public bool port3;
	public bool port4;
	public bool port5;
	public bool port6;
	
	
	public GameObject fader;

	void Start ()
	{
		target =  GameObject.Find("dude");
		fader = GameObject.Find("Fader");
	
	}
	
	
	public void OnTriggerEnter (Collider other)
	{
		
		// Each set port flag calls its transport, so several flags call several transports in
		// order.
		
		if(other.gameObject.CompareTag("Player"))
		{
			PlatformController script = target.GetComponent(typeof(PlatformController)) as PlatformController;
			
			if(needsFade){
			
				iTweenEvent.GetEvent(fader , "quickFadeOut").Play();
				iTweenEvent.GetEvent(fader , "quickFadeIn").Play();
			
			}
			
			if(port1){
				script.transport1();
			}
		
			if(port2){
				script.transport2();
			}
			
			if(port3){
				script.transport3();
			}
			
			if(port4){
				script.transport4();
			}
			
			if(port5){
				script.transport5();
			}
			
			if(port6){
				script.transport6();
			}
			
		}
	}
}
