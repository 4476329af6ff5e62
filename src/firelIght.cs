/*
 * Flickers the attached light: every interval seconds (default 0.3) it sets intensity to a random
 * value between minAngle and maxAngle.
 */
using System;
using UnityEngine;

[Serializable]
public class firelIght : MonoBehaviour
{
	public float interval;
	
	public float minAngle;
	
	public float maxAngle;

	private float timeLeft;
	
	public firelIght()
	{
		interval = 0.3f;
		minAngle = 10f;
		maxAngle = 90f;
	}
	
	public virtual void Update()
	{
		timeLeft -= Time.deltaTime;
		// timeLeft starts at 0 unless Main ran first, so the first Update already picks a value.
		if (!(timeLeft >= 0f))
		{
			timeLeft = interval;
			light.intensity = UnityEngine.Random.Range(minAngle, maxAngle);
		}
	}
	
	public virtual void Main()
	{
		timeLeft = interval;
	}
}
