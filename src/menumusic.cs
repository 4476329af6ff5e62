/*
 * Keeps this object and its music source alive across scene loads.
 */
using UnityEngine;

[System.Serializable]
public class menumusic : MonoBehaviour {
	public AudioSource music;
	public  virtual  void  Awake (){
		DontDestroyOnLoad (gameObject);
	}
	public  virtual  void  Main (){
	}
}
