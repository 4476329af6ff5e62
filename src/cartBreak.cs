/*
 * Trigger handler for a player part: with head set, touching a breakBlock-tagged object sends it
 * headBreak and starts stopJump on dude's PlatformController; with foot set, touching a baddie
 * sends it snowball with damage.
 */
using UnityEngine;

[System.Serializable]
public class cartBreak : MonoBehaviour {
	public int damage = 2;
	public bool head = false;
	public bool foot = false;
	public GameObject target; //for controller
	public  virtual  void  Start (){
		// set up reference to the other gameobject
		target = GameObject.Find("dude");
	}
	public  virtual  void  OnTriggerEnter (Collider other){
		if(other.gameObject.CompareTag("breakBlock") && head){
			other.gameObject.SendMessage("headBreak",SendMessageOptions.DontRequireReceiver);
			// target comes from Start, so an object named dude with a PlatformController must
			// exist.
			PlatformController cont = (PlatformController)target.GetComponent(typeof(PlatformController));
			cont.StartCoroutine(cont.stopJump());
		}
		if(other.gameObject.CompareTag("baddie") && foot){
			other.gameObject.SendMessage("snowball",damage,SendMessageOptions.DontRequireReceiver);
		}

	}
	public  virtual  void  Main (){
	}
}
