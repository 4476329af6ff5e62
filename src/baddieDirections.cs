/*
 * A trigger zone that steers enemies. For each baddie-tagged collider that enters, it sends one
 * message per set flag, so several flags send several messages.
 */
using UnityEngine;

[System.Serializable]
public class baddieDirections : MonoBehaviour {

	public bool makeRight;
	public bool makeLeft;
	public bool attack;
	public bool flyRight;
	public bool flyLeft;

	public virtual void  OnTriggerEnter ( Collider other  ){
		if (other.gameObject.CompareTag("baddie")){
			// The messages go in the order walkRight, walkLeft, attack, dragonRight, dragonLeft.
			// With DontRequireReceiver, an object that lacks the method is skipped without an
			// error.
			if (makeRight)
	   		other.gameObject.SendMessage("walkRight", SendMessageOptions.DontRequireReceiver);
	   		  
	   		if (makeLeft)
	   		other.gameObject.SendMessage("walkLeft", SendMessageOptions.DontRequireReceiver);
   			 
   			if (attack)
	   		other.gameObject.SendMessage("attack", SendMessageOptions.DontRequireReceiver);
	   		
	   		if (flyRight)
	   		other.gameObject.SendMessage("dragonRight", SendMessageOptions.DontRequireReceiver);
   			 
   			if (flyLeft)
	   		other.gameObject.SendMessage("dragonLeft", SendMessageOptions.DontRequireReceiver);
	   		}
	}

	
	public virtual void Main (){}
}
