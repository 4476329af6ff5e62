using System;
using UnityEngine;

[System.Serializable]
public class baddieSound : MonoBehaviour {


	public AudioSource Sound1;
	public AudioSource Sound2;
	public AudioSource Sound3;
	
	public bool plays1;
	public float start1;
	public float every1;
	
	public bool plays2;
	public float start2;
	public float every2;

	public bool plays3;
	public float start3;
	public float every3;
	
	public baddieSound (){
		start1=.1f;
		every1=.1f;
		start2=.1f;
		every2=.1f;
		start3=.1f;
		every3=.1f;
	
	}

	public virtual void  OnEnable (){
		// Only the first sound is scheduled; play2 and play3 run only if called from elsewhere. An
		// interval of 0 or less throws.
		if (plays1){
		InvokeRepeating("play1", start1, every1);
		Debug.Log("gablum jumping sound");
		}
	}
	
	
	public virtual void  OnDisable (){
		// Cancels only when plays1 is set, matching OnEnable, so re-enabling does not stack
		// repeats.
		if (plays1)
		CancelInvoke("play1");
	}
	
	
	
	
	public virtual void  play1 (){
	
		Sound1.Play();
	}
	



     	public virtual void  play2 (){
	
		Sound2.Play();
	}
	
	     	public virtual void  play3 (){
	
		Sound3.Play();
	}
	

	
	public virtual void Main (){}
}
