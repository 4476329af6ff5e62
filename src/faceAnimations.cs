/*
 * Drives a character's face sprite and body animation together. Start sets each clip's wrap mode
 * and loops idle, then blinks after 3 s and plays the oooh face with a nod and sound one second
 * later. frown pairs a frown face and head shake with a sound, then starts beNormal, which
 * switches the face sprite back two seconds later.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class faceAnimations : MonoBehaviour
{
	public PackedSprite faceSprite;
	public Animation animationTarget;
	public AudioSource frownSound;
	public AudioSource ooohSound;
	
	public virtual IEnumerator Start()
	{
		animationTarget.wrapMode = WrapMode.Loop;
		// Once clips stop after one play, so the Blend calls in frown and oooh fade them in over
		// the looping idle rather than replacing it.
		animationTarget["land"].wrapMode = WrapMode.Once;
		animationTarget["nodhead"].wrapMode = WrapMode.Once;
		animationTarget["idle"].wrapMode = WrapMode.Loop;
		animationTarget["shakehead"].wrapMode = WrapMode.Once;
		animationTarget["sleepstand"].wrapMode = WrapMode.Loop;
		animationTarget["jump"].wrapMode = WrapMode.Once;
		animationTarget.Play("idle");
		yield return new WaitForSeconds(3f);
		blink();
		yield return new WaitForSeconds(1f);
		oooh();
	}
	
	public virtual void blink()
	{
		faceSprite.DoAnim("blink");
	}
	
	public virtual void wink()
	{
		faceSprite.DoAnim("wink");
	}
	
	public virtual void frown()
	{
		faceSprite.DoAnim("frown");
		animationTarget.Blend("shakehead");
		new WaitForSeconds(3f);
		frownSound.Play();
		StartCoroutine(beNormal());
	}
	
	public virtual void oooh()
	{
		faceSprite.DoAnim("oooh");
		animationTarget.Blend("nodhead");
		ooohSound.Play();
	}
	
	/// <summary>
	/// Runs as a coroutine started by frown; "New Animation" is the sprite animation it switches to
	/// after the wait.
	/// </summary>
	public virtual IEnumerator beNormal()
	{
		yield return new WaitForSeconds(2f);
		faceSprite.DoAnim("New Animation");
	}
}
