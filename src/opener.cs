/*
 * Waits a fifth of a second after the scene starts, then loads the titleLogos scene.
 */
using UnityEngine;
using System.Collections;

public class opener : MonoBehaviour {
	
	
	// Use this for initialization
	IEnumerator Start () {
		yield return new WaitForSeconds(.2f);
		Application.LoadLevel("titleLogos");
	}
}
