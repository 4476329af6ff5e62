/*
 * Stores the sound choice in PlayerPrefs under "sound": 0 means on at volume 0.7 with ghostBars
 * hidden, and 1 means muted with ghostBars shown. Start applies the saved value. soundOn and
 * soundOff each set the volume, the flag and the indicator, then save.
 */
using UnityEngine;

[System.Serializable]
public class audioToggle : MonoBehaviour {
	
	public int sound;
	public GameObject ghostBars;
	public bool soundIsOn;

	public audioToggle (){
		// This stays true unless Start reads a 1.
		soundIsOn = true;
		}

	public virtual void  Start (){
	// A missing key reads as 0, so sound starts on. Any value other than 0 or 1 leaves the volume
	// and the indicator unchanged.
	sound = PlayerPrefs.GetInt("sound");
	
		if (sound == 0 ){
			AudioListener.volume = 0.7f;
			ghostBars.renderer.enabled = false;
		}
		
		
		if (sound == 1 ){
			AudioListener.volume = 0;
			ghostBars.renderer.enabled = true;
			soundIsOn = false;
		}
	}
	
	public virtual void  soundOn (){
		soundIsOn = true;
		AudioListener.volume = 0.7f;
		PlayerPrefs.SetInt("sound", 0);
		ghostBars.renderer.enabled = false;
	}
	
	public virtual void  soundOff (){
		soundIsOn = false;
		AudioListener.volume = 0;
		PlayerPrefs.SetInt("sound", 1);
		ghostBars.renderer.enabled = true;
	}
	
		/// <summary>
		/// Flips the in-memory flag, which Start sets from the saved setting.
		/// </summary>
		public virtual void  push (){
		if (soundIsOn){
		soundOff ();
		}
		
		else if (!soundIsOn){
		soundOn();
		}
	}

	
	public virtual void Main (){}
}
