/*
 * Draws editor-only scene icons at this object's position for the bomb and flyer flags; with both
 * set, both icons draw.
 */
using System;
using UnityEngine;

[Serializable]
public class gizmos_paper : MonoBehaviour
{
	public bool bomb;
	
	public bool flyer;
	
	public virtual void OnDrawGizmos()
	{
		if (bomb)
		{
			Gizmos.DrawIcon(transform.position, "gizmoBomb.png");
		}
		if (flyer)
		{
			Gizmos.DrawIcon(transform.position, "gizmoFlyer.png");
		}
	}
}
