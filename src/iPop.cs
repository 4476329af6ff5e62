/*
 * Holds a bubble reference; Start is empty, so the component does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class iPop : MonoBehaviour
{
	public GameObject bubble;
	
	public virtual void Start()
	{
	}
}
