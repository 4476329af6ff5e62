/*
 * Runs a timed sequence at start: "run" plays for 3 s, then a crossfade to "armed" for 1.5 s. It
 * then spawns particlePoof, hides bombHide's renderer and destroys itself 0.5 s later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bombGuyBoss : MonoBehaviour {
	
	public GameObject particlePoof;
	public GameObject bombHide;
	public GameObject cam2;
	
	 public IEnumerator Start () 
	{
		animation.Play("run");
		yield return new WaitForSeconds(3);
		animation.CrossFade("armed");
		yield return new WaitForSeconds(1.5f);
		var poofOne = Instantiate (particlePoof, transform.position, Quaternion.identity);
		bombHide.gameObject.renderer.enabled = false;
		yield return new WaitForSeconds(0.5f);
		Destroy(gameObject);
	}
}
