/*
 * Adds the noControls scene to the current one, then destroys this object one second later.
 */
using System;
using UnityEngine;

[Serializable]
public class loadLevel : MonoBehaviour
{
	public virtual void Start()
	{
		Application.LoadLevelAdditive("noControls");
		UnityEngine.Object.Destroy(gameObject, 1f);
	}
}
