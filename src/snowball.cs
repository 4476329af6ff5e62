/*
 * A thrown snowball that damages baddies through a snowball message and breaks breakBlock objects
 * through fireBreath, and otherwise removes itself after two seconds.
 */
using UnityEngine;
using System.Collections;

public class snowball : MonoBehaviour
{
	public int damage = 1;
	public GameObject particlePoof;
 
	private Transform thisTransform;

	
	void Start() 
	{		
		thisTransform = GetComponent (typeof(Transform)) as Transform;
	}
	
	 
	IEnumerator OnTriggerEnter(Collider other)
	{
		
		if (other.gameObject.CompareTag ("baddie")|| other.gameObject.CompareTag ("destroyall")) 
		{
			// DontRequireReceiver lets the hit land on objects that have no snowball handler.
			other.gameObject.SendMessage( "snowball" ,damage,SendMessageOptions.DontRequireReceiver);
			
			GameObject poofOne =  Instantiate(particlePoof, transform.position, transform.rotation) as GameObject;
			
			Destroy(gameObject);
		}
		
		
		if(other.gameObject.CompareTag ("breakBlock")){
			other.gameObject.SendMessage( "fireBreath" ,SendMessageOptions.DontRequireReceiver);
			yield return new WaitForSeconds(.5f);
			Destroy(gameObject);
			
			}
			
		
		// Each trigger entry, whatever it touched, ends with a two-second timer before
		// destruction.
		yield return new WaitForSeconds(2);
		Destroy(gameObject);
	}
	
		
	
}
