using System;
using UnityEngine;

[Serializable]
public class kill : MonoBehaviour
{
	/// <summary>
	/// Message handler that destroys the whole GameObject this component sits on.
	/// </summary>
	public virtual void OnDeath()
	{
		UnityEngine.Object.Destroy(gameObject);
	}
}
