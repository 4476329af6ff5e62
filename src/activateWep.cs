/*
 * When a Player-tagged collider enters, the "mushpop" tween plays on itemToWiggle. If bouncer is
 * set, it also finds "dude", calls Action on the shooter's projectileTurret and plays growSound.
 * The constructor sets zoomLength to 2.
 */
using UnityEngine;

[System.Serializable]

public class activateWep : MonoBehaviour {
	public GameObject itemToWiggle;
	public GameObject particlePoof;
	public bool used;
	public GameObject target;
	public AudioSource growSound;
	public bool bouncer;
	public bool checkPoint;
	public GameObject shooter;
	public bool needsZoom;
	public GameObject cam;
	public int zoomLength;	
	
	public activateWep (){
		zoomLength = 2;
	}
	
	public virtual void  OnTriggerEnter ( Collider other  ){
		if (other.gameObject.CompareTag("Player")){
				iTweenEvent.GetEvent(itemToWiggle, "mushpop").Play();
		if (bouncer){
			target = GameObject.Find("dude");
			// GetComponent returns null if shooter has no projectileTurret, and the Action call
			// would then throw.
			projectileTurret wep = (projectileTurret)shooter.GetComponent(typeof(projectileTurret));
			wep.Action();
			growSound.Play();
		}
      	}
	}
	
	public virtual void  OnTriggerExit ( Collider other  ){
	}

	
	public virtual void Main (){}
}
