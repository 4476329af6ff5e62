/*
 * timeTillPop seconds (default 1.1) after start, hides Gablum and shows poof and guy, each
 * together with all its children.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class gablum_end_pop : MonoBehaviour
{
	public GameObject Gablum;
	
	public GameObject guy;
	
	public GameObject poof;
	
	public float timeTillPop;
	
	public gablum_end_pop()
	{
		timeTillPop = 1.1f;
	}
	
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(timeTillPop);
		Gablum.gameObject.SetActiveRecursively(false);
		poof.gameObject.SetActiveRecursively(true);
		guy.gameObject.SetActiveRecursively(true);
	}
}
