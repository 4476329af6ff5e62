/*
 * On Awake, finds the object named "jukeBox" and calls the sN method that matches songNumber, so
 * each scene picks its music. songNumber 0 skips the lookup; 1 to 10 pick that song, 100 turns all
 * off, and any other value finds the jukebox but changes nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class jukeBoxRemote : MonoBehaviour
{
	public int songNumber;
	
	public jukeBoxRemote()
	{
		songNumber = 1;
	}
	
	public virtual void Awake()
	{
		if (songNumber != 0)
		{
			GameObject jukeBoxObject = GameObject.Find("jukeBox");
			// A scene whose songNumber is not 0 needs an active object named "jukeBox" with this
			// component, or the lookup returns null and this line throws.
			jukeBox component = (jukeBox)jukeBoxObject.GetComponent(typeof(jukeBox));
			if (songNumber == 1)
			{
				component.s1();
			}
			if (songNumber == 2)
			{
				component.s2();
			}
			if (songNumber == 3)
			{
				component.s3();
			}
			if (songNumber == 4)
			{
				component.s4();
			}
			if (songNumber == 5)
			{
				component.s5();
			}
			if (songNumber == 6)
			{
				component.s6();
			}
			if (songNumber == 7)
			{
				component.s7();
			}
			if (songNumber == 8)
			{
				component.s8();
			}
			if (songNumber == 9)
			{
				component.s9();
			}
			if (songNumber == 10)
			{
				component.s10();
			}
			if (songNumber == 100)
			{
				component.s100();
			}
		}
	}
}
