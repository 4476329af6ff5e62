/*
 * When an object tagged "baddie" enters the trigger, sends it flyRight and/or flyLeft as the flags
 * say; with both set it gets both, right first.
 */
using System;
using UnityEngine;

[Serializable]
public class flightTrigger : MonoBehaviour
{
	public bool flyRight;
	
	public bool flyLeft;
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("baddie"))
		{
			if (flyRight)
			{
				// DontRequireReceiver means a baddie with no such method is simply skipped.
				other.gameObject.SendMessage("flyRight", SendMessageOptions.DontRequireReceiver);
			}
			if (flyLeft)
			{
				other.gameObject.SendMessage("flyLeft", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
