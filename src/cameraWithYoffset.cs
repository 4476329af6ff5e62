using UnityEngine;
using System.Collections;

/// <summary>
/// The level camera. Each frame it eases toward what it follows, horOffset ahead and heightOffset
/// above: the player, or the boss, the key, the stage or a platform after those calls, until
/// followPlayer.
/// </summary>
[System.Serializable]
public class cameraWithYoffset : MonoBehaviour {

	public Transform target;
	public Transform bossTarget;
	public Transform keyTarget;
	public Transform stageTarget;
	public Transform platform1;
	public Transform platform2;
	public Transform platform3;
	public float smoothTime = .3f;
	public float horOffset = 7;
	public float heightOffset = 5;
	public float zoomOutDistance = 5;
	public float scrollSpeed = 2;
	public bool scrolling;

	private Transform following;
	private Transform thisTransform;
	private Vector2 velocity;
	private float zVelocity;
	private float startZ;
	private float zoom;

	void Start () {
		thisTransform = transform;
		if (!target)
			target = GameObject.Find("dude").transform;
		following = target;
		startZ = thisTransform.position.z;
	}

	void LateUpdate () {
		Vector3 pos = thisTransform.position;
		pos.x = Mathf.SmoothDamp(pos.x, following.position.x + horOffset, ref velocity.x, smoothTime);
		// A forced scroll climbs by itself instead of following the height.
		if (scrolling)
			pos.y += scrollSpeed * Time.deltaTime;
		else
			pos.y = Mathf.SmoothDamp(pos.y, following.position.y + heightOffset, ref velocity.y, smoothTime);
		pos.z = Mathf.SmoothDamp(pos.z, startZ - zoom, ref zVelocity, smoothTime);
		thisTransform.position = pos;
	}

	public void ZoomOut(){
		zoom = zoomOutDistance;
	}
	public void Stage(){
		following = stageTarget;
	}
	public void boss(){
		following = bossTarget;
	}
	public void key(){
		following = keyTarget;
	}
	public void followPlayer(){
		scrolling = false;
		following = target;
	}
	public void forcedScroll(){
		scrolling = true;
	}
	public void followPlatform1(){
		following = platform1;
	}
	public void followPlatform2(){
		following = platform2;
	}
	public void followPlatform3(){
		following = platform3;
	}
	public void shake(){
		iTweenEvent.GetEvent(gameObject, "Shake").Play();
	}
}
