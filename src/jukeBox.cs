/*
 * Keeps one of ten song objects active at a time and survives scene loads, so music can carry on
 * across levels. Each sN method activates songN with all its children and deactivates the other
 * nine; s100 deactivates all ten. Callers in later scenes pick a song by finding this object and
 * calling one of these methods, so a switch replaces whatever was active instead of layering a
 * second track.
 */
using System;
using UnityEngine;

[Serializable]
public class jukeBox : MonoBehaviour
{
	/// <summary>
	/// The ten song slots; every sN method touches all ten, so each must be assigned, or the call
	/// throws at the first missing one and leaves the slots after it in their previous state.
	/// </summary>
	public GameObject song1;
	
	public GameObject song2;
	
	public GameObject song3;
	
	public GameObject song4;
	
	public GameObject song5;
	
	public GameObject song6;
	
	public GameObject song7;
	
	public GameObject song8;
	
	public GameObject song9;
	
	public GameObject song10;
	
	public virtual void Awake()
	{
		// Without this, loading a new scene with Application.LoadLevel would destroy the object
		// and every song under it, so the music could not carry over.
		UnityEngine.Object.DontDestroyOnLoad(gameObject);
	}
	
	/// <summary>
	/// Example: s1 leaves song1 active and songs 2 through 10 inactive, whatever was active before;
	/// calling it twice gives the same result.
	/// </summary>
	public virtual void s1()
	{
		// SetActiveRecursively also sets every child, so audio sources or effects nested under a
		// song turn on and off with it.
		song1.gameObject.SetActiveRecursively(true);
		song2.gameObject.SetActiveRecursively(false);
		song3.gameObject.SetActiveRecursively(false);
		song4.gameObject.SetActiveRecursively(false);
		song5.gameObject.SetActiveRecursively(false);
		song6.gameObject.SetActiveRecursively(false);
		song7.gameObject.SetActiveRecursively(false);
		song8.gameObject.SetActiveRecursively(false);
		song9.gameObject.SetActiveRecursively(false);
		song10.gameObject.SetActiveRecursively(false);
	}
	
	/// <summary>
	/// Same pattern as s1 for song2; the order of the calls does not matter, since each touches a
	/// different object.
	/// </summary>
	public virtual void s2()
	{
		song1.gameObject.SetActiveRecursively(false);
		song2.gameObject.SetActiveRecursively(true);
		song3.gameObject.SetActiveRecursively(false);
		song4.gameObject.SetActiveRecursively(false);
		song5.gameObject.SetActiveRecursively(false);
		song6.gameObject.SetActiveRecursively(false);
		song7.gameObject.SetActiveRecursively(false);
		song8.gameObject.SetActiveRecursively(false);
		song9.gameObject.SetActiveRecursively(false);
		song10.gameObject.SetActiveRecursively(false);
	}
	
	public virtual void s3()
	{
		song1.gameObject.SetActiveRecursively(false);
		song2.gameObject.SetActiveRecursively(false);
		song3.gameObject.SetActiveRecursively(true);
		song4.gameObject.SetActiveRecursively(false);
		song5.gameObject.SetActiveRecursively(false);
		song6.gameObject.SetActiveRecursively(false);
		song7.gameObject.SetActiveRecursively(false);
		song8.gameObject.SetActiveRecursively(false);
		song9.gameObject.SetActiveRecursively(false);
		song10.gameObject.SetActiveRecursively(false);
	}
	
	public virtual void s4()
	{
		song1.gameObject.SetActiveRecursively(false);
		song2.gameObject.SetActiveRecursively(false);
		song3.gameObject.SetActiveRecursively(false);
		song4.gameObject.SetActiveRecursively(true);
		song5.gameObject.SetActiveRecursively(false);
		song6.gameObject.SetActiveRecursively(false);
		song7.gameObject.SetActiveRecursively(false);
		song8.gameObject.SetActiveRecursively(false);
		song9.gameObject.SetActiveRecursively(false);
		song10.gameObject.SetActiveRecursively(false);
	}
	
	public virtual void s5()
	{
		song1.gameObject.SetActiveRecursively(false);
		song2.gameObject.SetActiveRecursively(false);
		song3.gameObject.SetActiveRecursively(false);
		song4.gameObject.SetActiveRecursively(false);
		song5.gameObject.SetActiveRecursively(true);
		song6.gameObject.SetActiveRecursively(false);
		song7.gameObject.SetActiveRecursively(false);
		song8.gameObject.SetActiveRecursively(false);
		song9.gameObject.SetActiveRecursively(false);
		song10.gameObject.SetActiveRecursively(false);
	}
	
	public virtual void s6()
	{
		song1.gameObject.SetActiveRecursively(false);
		song2.gameObject.SetActiveRecursively(false);
		song3.gameObject.SetActiveRecursively(false);
		song4.gameObject.SetActiveRecursively(false);
		song5.gameObject.SetActiveRecursively(false);
		song6.gameObject.SetActiveRecursively(true);
		song7.gameObject.SetActiveRecursively(false);
		song8.gameObject.SetActiveRecursively(false);
		song9.gameObject.SetActiveRecursively(false);
		song10.gameObject.SetActiveRecursively(false);
	}
	
	public virtual void s7()
	{
		song1.gameObject.SetActiveRecursively(false);
		song2.gameObject.SetActiveRecursively(false);
		song3.gameObject.SetActiveRecursively(false);
		song4.gameObject.SetActiveRecursively(false);
		song5.gameObject.SetActiveRecursively(false);
		song6.gameObject.SetActiveRecursively(false);
		song7.gameObject.SetActiveRecursively(true);
		song8.gameObject.SetActiveRecursively(false);
		song9.gameObject.SetActiveRecursively(false);
		song10.gameObject.SetActiveRecursively(false);
	}
	
	public virtual void s8()
	{
		song1.gameObject.SetActiveRecursively(false);
		song2.gameObject.SetActiveRecursively(false);
		song3.gameObject.SetActiveRecursively(false);
		song4.gameObject.SetActiveRecursively(false);
		song5.gameObject.SetActiveRecursively(false);
		song6.gameObject.SetActiveRecursively(false);
		song7.gameObject.SetActiveRecursively(false);
		song8.gameObject.SetActiveRecursively(true);
		song9.gameObject.SetActiveRecursively(false);
		song10.gameObject.SetActiveRecursively(false);
	}
	
	public virtual void s9()
	{
		song1.gameObject.SetActiveRecursively(false);
		song2.gameObject.SetActiveRecursively(false);
		song3.gameObject.SetActiveRecursively(false);
		song4.gameObject.SetActiveRecursively(false);
		song5.gameObject.SetActiveRecursively(false);
		song6.gameObject.SetActiveRecursively(false);
		song7.gameObject.SetActiveRecursively(false);
		song8.gameObject.SetActiveRecursively(false);
		song9.gameObject.SetActiveRecursively(true);
		song10.gameObject.SetActiveRecursively(false);
	}
	
	/// <summary>
	/// The last single-song method; the jukebox has no slot beyond song10, so a song number above
	/// 10 other than 100 selects nothing.
	/// </summary>
	public virtual void s10()
	{
		song1.gameObject.SetActiveRecursively(false);
		song2.gameObject.SetActiveRecursively(false);
		song3.gameObject.SetActiveRecursively(false);
		song4.gameObject.SetActiveRecursively(false);
		song5.gameObject.SetActiveRecursively(false);
		song6.gameObject.SetActiveRecursively(false);
		song7.gameObject.SetActiveRecursively(false);
		song8.gameObject.SetActiveRecursively(false);
		song9.gameObject.SetActiveRecursively(false);
		song10.gameObject.SetActiveRecursively(true);
	}
	
	/// <summary>
	/// Silences the jukebox by deactivating every slot; jukeBoxRemote reaches it with songNumber
	/// 100, while 0 skips the jukebox entirely.
	/// </summary>
	public virtual void s100()
	{
		song1.gameObject.SetActiveRecursively(false);
		song2.gameObject.SetActiveRecursively(false);
		song3.gameObject.SetActiveRecursively(false);
		song4.gameObject.SetActiveRecursively(false);
		song5.gameObject.SetActiveRecursively(false);
		song6.gameObject.SetActiveRecursively(false);
		song7.gameObject.SetActiveRecursively(false);
		song8.gameObject.SetActiveRecursively(false);
		song9.gameObject.SetActiveRecursively(false);
		song10.gameObject.SetActiveRecursively(false);
	}
}
