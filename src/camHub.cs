/*
 * Turns this object to face the target each frame, after Update calls have moved things.
 */
using UnityEngine;

public class camHub : MonoBehaviour {

	public Transform target;

	void LateUpdate () {
		transform.LookAt (target);
	
	}
}
