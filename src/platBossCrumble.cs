/*
 * Removes a platform after a delay in one of three ways: on start when manaulDestruction is set,
 * when a collider tagged destroyer enters its trigger, or when another script starts
 * manualDestroy. The trigger path shakes the block, can detach and show crumble pieces, and can
 * leave a poof.
 */
using UnityEngine;
using System.Collections;

public class platBossCrumble : MonoBehaviour
{
	
	public float seconds =1.0f;
	public bool canpoof;
	public bool canCrumble;
	public GameObject poof;
	public GameObject block;
	public GameObject crumbleParts;
	public bool manaulDestruction;
	
	
	IEnumerator Start ()
	{
		if(manaulDestruction){
			yield return new WaitForSeconds(seconds);
			Destroy(gameObject);
		}
	}
	
	
	IEnumerator OnTriggerEnter (Collider other)
	{
		if(other.gameObject.CompareTag("destroyer"))
		{
			iTweenEvent.GetEvent(block , "shake").Play();
			
			if(canCrumble){
				crumbleParts.gameObject.SetActiveRecursively(true);
				// Unparenting keeps the crumble pieces in the scene when this object is destroyed.
				crumbleParts.gameObject.transform.parent = null;
			}
			
			yield return new WaitForSeconds(seconds);
			
			
			if(canpoof){
				GameObject clone =  Instantiate(poof, transform.position, transform.rotation) as GameObject;
			}
			
			Destroy(gameObject);
			
			
			
		}
	}
	
	
	public IEnumerator manualDestroy ()
	{
		yield return new WaitForSeconds(seconds);
		
		if(canpoof){
			
			GameObject clone =  Instantiate(poof, transform.position, transform.rotation) as GameObject;
			
		}
		
		Destroy(gameObject);
	}
	
	
	
}
