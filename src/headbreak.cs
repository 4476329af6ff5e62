/*
 * Trigger handler for a player part: a head hit breaks breakBlock objects and stops dude's jump,
 * or spawns leafParts at a tree; a foot hit sends snowball with damage to a baddie, then makes
 * dude jump.
 */
using UnityEngine;

[System.Serializable]
public class headbreak : MonoBehaviour {
	public int damage = 2;
	public bool head = false;
	public bool foot = false;
	public GameObject target; //for controller
	public GameObject leafParts;

	public  virtual  void  Start (){
		// set up reference to the other gameobject
		target = GameObject.Find("dude");
	}
	public  virtual  void  OnTriggerEnter (Collider other){
		if(other.gameObject.CompareTag("breakBlock") && head == true){
			other.gameObject.SendMessage("headBreak",SendMessageOptions.DontRequireReceiver);
			PlatformController cont = (PlatformController)target.GetComponent(typeof(PlatformController));
			cont.StartCoroutine(cont.stopJump());
		}
		if(other.gameObject.CompareTag("baddie") && foot == true){
			other.gameObject.SendMessage("snowball",damage,SendMessageOptions.DontRequireReceiver);
			// The bounce through makeJump follows every foot hit on a baddie, whether or not the
			// baddie has a snowball receiver.
			PlatformController cont1 = (PlatformController)target.GetComponent(typeof(PlatformController));
			cont1.makeJump();
		}
		if(other.gameObject.CompareTag("tree") && head == true){
			Debug.Log("trees");
			// One leafParts copy is made per tree entry, placed at this object's position and
			// rotation rather than the tree's.
			GameObject leaves = (GameObject)Instantiate (leafParts, transform.position, transform.rotation);
		}
	
	}
	public  virtual  void  Main (){
	}
}
