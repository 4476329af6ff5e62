/*
 * Fires copies of the projectile prefab from this object on a repeating timer, started by Start
 * when autoFire is set or by any call to shoot.
 */
using UnityEngine;

[System.Serializable]
public class buzzardRide : MonoBehaviour {
	public bool shot = false;
	public GameObject projectile;
	public float shootSpeed = 0.5f;
	public float shootRate = 0.5f;
	public float shotStart = 0.5f;
	public AudioSource bulletSound;
	public GameObject poof;
	public GameObject cannonActive;

	public bool miniBoss = false;
	public bool cannon = false;
	public bool autoFire = false;

	public GameObject dude;

	public  virtual  void  Start (){
		dude = GameObject.Find("dude");
		if (autoFire)shoot();
	}

	//this function starts the shooting
	public  virtual  void  shoot (){
		// The first shot comes after shotStart seconds, then one every shootRate seconds; calling
		// shoot again adds a second repeating timer.
		InvokeRepeating("shooting", shotStart, shootRate);
	}

	public  virtual  void  shooting (){
		if(dude){
			float distanceToDude = Vector3.Distance(dude.transform.position,transform.position);
			print("Distance to dude: "+distanceToDude);
			if(distanceToDude >= 100){
				// Cancelling stops only later shots, so this shot still fires; if no object named
				// dude was found, the distance check is skipped and firing never stops.
				CancelInvoke("shooting");
			}
		}
		bulletSound.Play ();
		GameObject bullet1 = (GameObject)Instantiate (projectile, transform.position, transform.rotation);

	}

	public  virtual  void  Main (){
	}
}
