/*
 * Moves this object onto the closeLocation transform's position once, when it starts.
 */
using UnityEngine;

[System.Serializable]
public class tutCloseButton : MonoBehaviour
{
	public Transform closeLocation;
	
	// Use this for initialization
	public virtual void Start () {
		this.transform.position = closeLocation.transform.position;
	}
}
