/*
 * On any trigger contact, sends bossDeath to the other object and its children, then spawns
 * boomPoof at this position.
 */
using UnityEngine;

public class ballOfDeath : MonoBehaviour {

	public int damage = 1;
	
	public GameObject particlePoof;
	public GameObject baddieBlastPoof;
	public GameObject boomPoof;
	
	void OnTriggerEnter(Collider other) {


		other.gameObject.BroadcastMessage("bossDeath", SendMessageOptions.DontRequireReceiver);
		GameObject Poof = (GameObject)Instantiate(boomPoof, transform.position, Quaternion.identity);	

	}

}
