using UnityEngine;
using System.Collections;

/// <summary>
/// Dresses the title screen's guy in the shirt and hat saved in PlayerPrefs ("shirt", "hat"); a
/// missing key means the first of each. The dressing room's costume cards, while showing, choose
/// both: one card a costume.
/// </summary>
[System.Serializable]
public class costumeselector : MonoBehaviour {

	public GameObject[] shirts = new GameObject[0];
	public GameObject[] hats = new GameObject[0];
	// How long the guy's jump takes to land, so the hat changes out of sight.
	public float jumpTime = 1.0f;
	public swipeYcontroller cards;

	public virtual void mainMenuShirts(){
		if (cards.gameObject.active){
			PlayerPrefs.SetInt("shirt", cards.swipeCtrl.currentValue);
			PlayerPrefs.SetInt("hat", cards.swipeCtrl.currentValue);
		}
		wear(shirts, PlayerPrefs.GetInt("shirt"));
	}

	public virtual IEnumerator menuChangeHats(){
		yield return new WaitForSeconds(jumpTime);
		wear(hats, PlayerPrefs.GetInt("hat"));
	}

	// Shows the chosen object of the set and hides the others.
	void wear(GameObject[] set, int chosen){
		for (int i = 0; i < set.Length; i++){
			set[i].SetActiveRecursively(i == chosen);
		}
	}
}
