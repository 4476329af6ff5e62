/*
 * Each frame, shows object while mainButton's z is below −19 and hides it above; at exactly −19 it
 * is activated and then deactivated in the same frame, ending hidden.
 */
using System;
using UnityEngine;

[Serializable]
public class levelSelectTrigger : MonoBehaviour
{
	public GameObject @object;
	
	public Transform mainButton;
	
	public virtual void Update()
	{
		if (!(mainButton.transform.position.z > -19f))
		{
			@object.gameObject.SetActiveRecursively(true);
		}
		if (!(mainButton.transform.position.z < -19f))
		{
			@object.gameObject.SetActiveRecursively(false);
		}
	}
}
