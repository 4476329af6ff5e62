/*
 * Empty component with only a Main method that does nothing and no state.
 */
using UnityEngine;

[System.Serializable]
public class gameOverHud : MonoBehaviour {
	public  virtual  void  Main (){
	}
}
