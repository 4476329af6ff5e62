/*
 * Each frame moves the Light's intensity toward maxLight or toward zero at dimSpeed units per
 * second, as chosen by turnOn and turnOff.
 */
using UnityEngine;

[System.Serializable]
public class lightDimmer : MonoBehaviour {
	public float dimSpeed = 1.0f;
	public float maxLight = 3.1f;
	public bool on = true;
	public bool off = false;
	 public  virtual  void  Update (){
		if(on == true){
			// With dimSpeed 1 and maxLight 3.1, fading up from 0 takes 3.1 seconds.
			this.GetComponent<Light>().intensity = Mathf.MoveTowards(light.intensity, maxLight, Time.deltaTime * dimSpeed);
		}
		if(off == true){
			this.GetComponent<Light>().intensity = Mathf.MoveTowards(light.intensity, 0, Time.deltaTime * dimSpeed);
		}
	
	}

	public  virtual  void  turnOn (){
		on = true;
		off = false;
	}
	public  virtual  void  turnOff (){
		on = false;
		off = true;
	}

	public  virtual  void  Main (){
	}
}
