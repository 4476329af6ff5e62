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
		// Each sound whose plays flag is set is scheduled. An interval of 0 or less throws.
		if (plays1){
		InvokeRepeating("play1", start1, every1);
		Debug.Log("gablum jumping sound");
		}
		if (plays2)
		InvokeRepeating("play2", start2, every2);
		if (plays3)
		InvokeRepeating("play3", start3, every3);
	}
	
	
	public virtual void  OnDisable (){
		// Cancels each sound OnEnable scheduled, so re-enabling does not stack repeats.
		if (plays1)
		CancelInvoke("play1");
		if (plays2)
		CancelInvoke("play2");
		if (plays3)
		CancelInvoke("play3");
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
