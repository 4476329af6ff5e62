/*
 * Shows one of four tutorial panels at a time: each public method activates its own panel with all
 * children and deactivates the other three.
 */
using UnityEngine;

[System.Serializable]
public class tutorial : MonoBehaviour
{
	public GameObject tut1;
	public GameObject tut2;
	public GameObject tut3;
	public GameObject tut4;	
	
	/// <summary>
	/// Each method sets a fixed state whatever was shown before, so call order does not matter; for
	/// example, after showTut3 then showTut1, only tut1 is active.
	/// </summary>
	public virtual void showTut1 () {
		tut1.gameObject.SetActiveRecursively(true);
		tut2.gameObject.SetActiveRecursively(false);
		tut3.gameObject.SetActiveRecursively(false);
		tut4.gameObject.SetActiveRecursively(false);
	}
	
	public virtual void showTut2 () {
		tut1.gameObject.SetActiveRecursively(false);
		tut2.gameObject.SetActiveRecursively(true);
		tut3.gameObject.SetActiveRecursively(false);
		tut4.gameObject.SetActiveRecursively(false);
	}
	
	public virtual void showTut3 () {
		tut1.gameObject.SetActiveRecursively(false);
		tut2.gameObject.SetActiveRecursively(false);
		tut3.gameObject.SetActiveRecursively(true);
		tut4.gameObject.SetActiveRecursively(false);
	}
	
	public virtual void showTut4 () {
		tut1.gameObject.SetActiveRecursively(false);
		tut2.gameObject.SetActiveRecursively(false);
		tut3.gameObject.SetActiveRecursively(false);
		tut4.gameObject.SetActiveRecursively(true);
	}
}
