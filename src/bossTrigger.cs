/*
 * Reacts to baddie-tagged objects entering this trigger according to inspector flags: it tells the
 * object to go far or reset, or makes the boss cannon shoot.
 */
using UnityEngine;

public class bossTrigger : MonoBehaviour {
public GameObject Boss;
	public bool far;
	public bool near;
	public bool middle;
	public bool shoot;
	public GameObject bossShooter;
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.CompareTag ("baddie")) {
			Debug.Log("hit");
			// Only the first true flag in the order far, near, middle, shoot acts, and middle
			// sends the same message as far.
			if (far){
				other.gameObject.SendMessage("far" ,SendMessageOptions.RequireReceiver);
			}
			else if (near){
				other.gameObject.SendMessage("reset" ,SendMessageOptions.RequireReceiver);
			}
			else if (middle){
				other.gameObject.SendMessage("far" ,SendMessageOptions.RequireReceiver);
			}
			else if (shoot){
				bossCannon bcannon = (bossCannon) bossShooter.GetComponent(typeof(bossCannon));
				bcannon.shoot();
			}
		}
	}
}
