/*
 * On Awake, destroys any object named menuMusic, then plays this object's music source.
 */
using UnityEngine;

[System.Serializable]
public class gamemusic : MonoBehaviour {
	public AudioSource music;
	 public  virtual  void  Awake (){
		var menumusic = GameObject.Find("menuMusic");
		if (menumusic){
    		Destroy(menumusic);
		}
		music.Play();
	}
	public  virtual  void  Main (){
	}
}
