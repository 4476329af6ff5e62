/*
 * Spawns one Orb at this marker's position and rotation on start and shows an editor icon there.
 */
using UnityEngine;

public class orbLocation : MonoBehaviour
{
	public GameObject Orb;
	
	void Start()
	{
		GameObject clone =  Instantiate(Orb, transform.position, transform.rotation) as GameObject;
	}
	
	void OnDrawGizmos ()
	{
		Gizmos.DrawIcon (this.transform.position, "gizmoOrb.PSD");
	}
	
	
}
