/*
 * openDoor waits 1.2 seconds, crossfades bossDoor to its open clip, plays this object's audio and
 * hides blocker.
 */
using UnityEngine;
using System.Collections;

public class vday_endDoor : MonoBehaviour {
public Animation bossDoor;
public GameObject blocker;

		
			public IEnumerator openDoor()
			{
				yield return new WaitForSeconds(1.2f);
				bossDoor.CrossFade("open");			
				gameObject.audio.Play();
				blocker.gameObject.SetActiveRecursively(false); 	
			}
			
	
}
