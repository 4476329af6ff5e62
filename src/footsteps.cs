/*
 * Plays the step sound whenever a collider tagged "breakBlock" enters this trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class footsteps : MonoBehaviour
{
	public AudioSource step;
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("breakBlock"))
		{
			step.Play();
		}
	}
}
