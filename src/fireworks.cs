/*
 * Spawns a copy of fireW1 at this object's position, first startTime seconds after enabling and
 * then every repeatTime seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class fireworks : MonoBehaviour
{
	public GameObject fireW1;
	
	public float startTime;
	
	public float repeatTime;
	
	public fireworks()
	{
		startTime = 1f;
		repeatTime = 3f;
	}
	
	public virtual void OnEnable()
	{
		InvokeRepeating("shootFirework", startTime, repeatTime);
	}
	
	public virtual void OnDisable()
	{
		// Cancelling on disable keeps a later re-enable from stacking a second repeating schedule.
		CancelInvoke("shootFirework");
	}
	
	public virtual void shootFirework()
	{
		UnityEngine.Object.Instantiate(fireW1, transform.position, Quaternion.identity);
	}
}
