/*
 * Declares a component with no behavior beyond an empty Main method.
 */
using UnityEngine;

[System.Serializable]
public class TitleAnimations : MonoBehaviour {


	
	

	public virtual void Main (){}
}
