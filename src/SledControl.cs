using UnityEngine;

[System.Serializable]
public class SledControl : MonoBehaviour {
	public CharacterController dude;
	public GameObject snow;
	public Animation animationTarget;
	public Camera sledCam;

	
	public virtual void  Start (){
		animationTarget.wrapMode = WrapMode.Loop;
	}
		
	public virtual void  Update (){
		// Both checks run every frame, so one of the two tweens is restarted every frame.
		if (dude.isGrounded){
			iTweenEvent.GetEvent(gameObject, "pointDown").Play();
			snow.gameObject.particleEmitter.emit = true;	
		}
		
		if (!dude.isGrounded){
			iTweenEvent.GetEvent(gameObject, "pointUp").Play();
			snow.gameObject.particleEmitter.emit = false;	
		}
	}
	
	
	public virtual void Main (){}
}
