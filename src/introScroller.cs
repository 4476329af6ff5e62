/*
 * Moves this object upward scrollSpeed units per second while scroll is true, and clears scroll
 * 104 seconds after start.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class introScroller : MonoBehaviour
{
	public int scrollSpeed;
	
	public bool scroll;
	
	public introScroller()
	{
		scrollSpeed = 5;
	}
	
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(4f);
		yield return new WaitForSeconds(100f);
		scroll = false;
	}
	
	public virtual void FixedUpdate()
	{
		if (scroll)
		{
			// In FixedUpdate, Time.deltaTime is the fixed step, so at speed 5 each step moves 5
			// times that step.
			transform.position = transform.position + Vector3.up * scrollSpeed * Time.deltaTime;
		}
	}
}
