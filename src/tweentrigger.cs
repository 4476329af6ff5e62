/*
 * Handles a Player-tagged collider entering. It plays the mushpop tween and, when needsBounce is
 * set, the bounce tween. On the first touch of a non-bouncer it awards ten points via the
 * scoreKeeper on dude, plays growSound, spawns particlePoof and may save a checkpoint. bouncer and
 * bouncerHuge ask dude's PlatformController for a bigger jump on each touch.
 */
using UnityEngine;

public class tweentrigger : MonoBehaviour
{
	public GameObject itemToWiggle;
	public GameObject particlePoof;
	
	public bool used = false;
	public GameObject target;
	public AudioSource growSound;
	public bool bouncer;
	public bool checkPoint;
	public bool checkPointBoss;
	public bool needsBounce;
	public bool bouncerHuge;

	
	
	public void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.CompareTag("Player"))
		{
			iTweenEvent.GetEvent(itemToWiggle, "mushpop").Play();
			if(needsBounce) iTweenEvent.GetEvent(itemToWiggle, "bounce").Play();

				// used is set only in the non-bouncer branch, so bouncers never mark themselves
				// used.
				if(!used){
					if(!bouncer){				
							target = GameObject.Find("dude");
							scoreKeeper scoreScript = (scoreKeeper)target.GetComponent(typeof(scoreKeeper));
							scoreScript.tenPoints();
							growSound.Play();	
							GameObject clone;
							clone = (GameObject)Instantiate(particlePoof, transform.position, Quaternion.identity);
							used = true;
							// checkPointSave stores 1 for a checkpoint and 2 for a boss
							// checkpoint; with both flags set, 2 is written last and wins.
							if(checkPoint) PlayerPrefs.SetInt("checkPointSave", 1);	
							if(checkPointBoss){
								PlayerPrefs.SetInt("checkPointSave", 2);
								scoreKeeper scoreScriptRestart = (scoreKeeper)target.GetComponent(typeof(scoreKeeper));
								scoreScript.saveStatsRestart();
							
							}
			
				}
				}					
				if(bouncer){				
					target = GameObject.Find("dude");
					PlatformController platformControlBounce = (PlatformController)target.GetComponent(typeof(PlatformController));
					platformControlBounce.makeJumpBig();
					growSound.Play();	
					}
					if(bouncerHuge){				
					target = GameObject.Find("dude");
					PlatformController platformControlBounceHuge = (PlatformController)target.GetComponent(typeof(PlatformController));
					platformControlBounceHuge.makeJumpBigHuge();
					growSound.Play();	
					}
					

			
		}
	}
	
	
	public void OnTriggerExit(Collider other)
	{
		if(other.gameObject.CompareTag("Player"))
		{
		}
	}

}
