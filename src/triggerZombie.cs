/*
 * Acts as a hazard whose behavior depends on flags. With bomb set, Start checks the distance to
 * dude once, deals damage within 3.4 units and shakes the cam2 camera within 12, then removes
 * itself. With snowball set, it removes its Parent after five seconds. On trigger entry it passes
 * damage to destroyall objects or to the player, then applies the jump, parent removal, mine and
 * snowball options in that order.
 */
using UnityEngine;
using System.Collections;

public class triggerZombie : MonoBehaviour
{
	public bool bomb;
	public bool snowball;
	public int damage = 1;
	public GameObject cam2;
	public GameObject Parent;
	public GameObject poof;
	public bool causeJump;
	public bool destroyParent;
	public bool killJump;
	public bool mine;
	
	
	IEnumerator Start(){
		
		if(bomb)
		{
			
			GameObject other = GameObject.Find ("dude");
			cam2 = GameObject.Find ("cam2");
			cameraWithYoffset  camScript = cam2.GetComponent(typeof(cameraWithYoffset)) as cameraWithYoffset;
			
			if (other)
			{
				float dist = Vector3.Distance(other.transform.position, transform.position);
				print("Distance to other: " + dist);
				
				// For example, at 5 units the player takes no damage but the camera still shakes.
				if(dist <= 3.4f){
					other.gameObject.BroadcastMessage( "ApplyDamage" ,damage,SendMessageOptions.DontRequireReceiver);
				}
				
				if(dist <=12){
					camScript.shake();
				}
			}
			yield return new WaitForSeconds(.6f);
			Destroy(gameObject);
		}
		
		if(snowball)
		{
			yield return new WaitForSeconds(5);
			GameObject clone =  Instantiate(poof, transform.position, transform.rotation) as GameObject;
			Destroy(Parent);
		}

	}

	public void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.CompareTag("destroyall"))
		{
			
			other.gameObject.BroadcastMessage( "baddie2Baddie" ,damage,SendMessageOptions.DontRequireReceiver);
			Destroy(gameObject);
		
		}
		
		
		
		if(other.gameObject.CompareTag("Player"))
		{	
			// Without DontRequireReceiver, Unity reports an error if nothing in the player's
			// hierarchy handles ApplyDamage.
			other.gameObject.BroadcastMessage( "ApplyDamage" ,damage  );
						
			if(causeJump){
				other.gameObject.BroadcastMessage( "makeJump" ,SendMessageOptions.DontRequireReceiver);
			}
			
			if(killJump){
				other.gameObject.BroadcastMessage( "stopJump" ,SendMessageOptions.DontRequireReceiver);
			}
			
			if(destroyParent){
				
				GameObject clone =  Instantiate(poof, transform.position, transform.rotation) as GameObject;
				Destroy(Parent);
			}
			
			if(mine){
				
				// mine sends snowball to Parent, so a baddie parent takes the same damage path as
				// a thrown snowball.
				Parent.gameObject.BroadcastMessage( "snowball" ,damage,SendMessageOptions.DontRequireReceiver);
				
			}
			
			if(snowball){
				
				GameObject clone =  Instantiate(poof, transform.position, transform.rotation) as GameObject;
				Destroy(Parent);
			}
			
		}
		
		
		
	}
}
