/*
 * Empty component whose only member is a Main method that does nothing.
 */
using UnityEngine;

[System.Serializable]
public class iCloudPM : MonoBehaviour {
	public  virtual  void  Main (){
	}
}
