/*
 * A Player-tagged collider entering the trigger always plays the "mushpop" tween on itemToWiggle.
 * When bouncer is set and canShoot allows it, it also spawns badGuy at spawnPoint and plays
 * growSound. canShoot then stays false until makeTrue ends, so spawning has a 3 s cooldown.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bombSpawn : MonoBehaviour {
	
	public GameObject itemToWiggle;
	public GameObject particlePoof;
	public bool used;
	public GameObject target;
	
	public AudioSource growSound;
	
	public bool bouncer;
	public bool checkPoint;
	
	public GameObject shooter;
	public GameObject spawnPoint;
	
	public GameObject badGuy;
	
	public GameObject poofOne;
	
	public bool canShoot = true;
	
	public AudioSource BoomSound;
	
	 public void OnTriggerEnter ( Collider other ) 
	{
		if (other.gameObject.CompareTag("Player"))
		{
			iTweenEvent.GetEvent( itemToWiggle , "mushpop" ).Play(); 
			
		if (bouncer)
		{
			target = GameObject.Find("dude");
			if (canShoot == true)
			{
				poofOne = Instantiate (badGuy, spawnPoint.transform.position, Quaternion.identity) as GameObject;
				growSound.Play();
				
				// Clearing canShoot before makeTrue starts makes entries during the 0.5 + 2.5 s
				// wait spawn nothing.
				canShoot = false;
				StartCoroutine(makeTrue());
			}
		}
		}
	}
	
	 public void OnTriggerExit ( Collider other ) 
	{
		if (other.gameObject.CompareTag("Player"))
		{
		}
	}
	
	 public IEnumerator makeTrue ()
	{
		var cam2 = GameObject.Find("cam2");
		yield return new WaitForSeconds(0.5f);
		BoomSound.Play();
		yield return new WaitForSeconds(2.5f);
		// The shake runs on the object named "cam2" just before spawning is allowed again.
		iTweenEvent.GetEvent( cam2 , "Shake" ).Play(); 
		canShoot = true;
	}
}
