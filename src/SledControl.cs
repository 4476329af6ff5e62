/*
 * Watches the CharacterController's grounded state and acts only on a change. On landing it plays
 * the "pointDown" tween and starts snow emission; on leaving the ground it plays "pointUp" and
 * stops it.
 */
using UnityEngine;

[System.Serializable]
public class SledControl : MonoBehaviour {
	public CharacterController dude;
	public GameObject snow;
	public Animation animationTarget;
	public Camera sledCam;
	/// <summary>
	/// This starts false, so the first grounded frame counts as a landing.
	/// </summary>
	private bool grounded;

	
	public virtual void  Start (){
		animationTarget.wrapMode = WrapMode.Loop;
	}
		
	public virtual void  Update (){
		// Each tween plays once, when the sled lands or leaves the ground.
		if (dude.isGrounded && !grounded){
			grounded = true;
			iTweenEvent.GetEvent(gameObject, "pointDown").Play();
			snow.gameObject.particleEmitter.emit = true;	
		}
		
		if (!dude.isGrounded && grounded){
			grounded = false;
			iTweenEvent.GetEvent(gameObject, "pointUp").Play();
			snow.gameObject.particleEmitter.emit = false;	
		}
	}
	
	
	public virtual void Main (){}
}
