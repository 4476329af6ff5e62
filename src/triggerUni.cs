using UnityEngine;

[System.Serializable]
public class triggerUni : MonoBehaviour
{
	public Animation thingToAnimate;
	public Animation thingToAnimate2;
	public float playSpeed = 1;
	public bool resetsOnExit;
	public bool stop;
	public bool start;
	public bool animTwo;
	
	// Use this for initialization
	void Start () {
		// Both clips must be named "Take 001"; the second, if there is one, runs at double playSpeed.
		thingToAnimate ["Take 001"].speed = playSpeed;
		if (animTwo)
			thingToAnimate2 ["Take 001"].speed = playSpeed * 2;
	}
	
	void OnTriggerEnter (Collider other) {
		if(other.gameObject.CompareTag("Player")){
			// start and stop are checked separately, so with both set the clip starts and stops at
			// once.
			if (start) {
				thingToAnimate.Play("Take 001");
				// Do second animation if there is a second one!
				if (animTwo) {
					Debug.Log("started number 2");
					thingToAnimate2.Play("Take 001");
				}
			}
			if (stop) {
				thingToAnimate.Stop("Take 001");
				// Do second animation if there is a second one!
				if (animTwo)
					thingToAnimate2.Stop("Take 001");
			}
		}
	}
	
	void OnTriggerExit(Collider other){
		// Only the first animation is stopped on exit; the second keeps playing.
		if(other.gameObject.CompareTag("Player") && resetsOnExit){
			thingToAnimate.Stop("Take 001");
		}
	}
}
