/*
 * Spins a wheel animation while a Player-tagged collider is inside this trigger, looping "Take
 * 001" at rotationSpeed and stopping it when the player leaves.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class FerrisWheel : MonoBehaviour
{
	public Animation Wheel;
	
	public float rotationSpeed;
	
	public FerrisWheel()
	{
		rotationSpeed = 1.1f;
	}
	
	public void Start()
	{
		// The wheel is stopped at startup, so it turns only once the player enters.
		this.Wheel.Stop();
	}
	
	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("Player"))
		{
			this.Wheel.animation["Take 001"].wrapMode = UnityEngine.WrapMode.Loop;
			this.Wheel.animation["Take 001"].speed = this.rotationSpeed;
			this.Wheel.Play("Take 001");
		}
	}
	
	public void OnTriggerExit(Collider other)
	{
		if (other.gameObject.CompareTag("Player"))
		{
			this.Wheel.Stop("Take 001");
		}
	}

	public void Main()
	{
	}
}
