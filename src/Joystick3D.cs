using UnityEngine;

/// <summary>
/// The on-screen stick. position is the first touch on the pad (the pixelInset of this object's
/// GUITexture) as an offset from the pad's centre, -1..1 on each axis, and (0,0) with no touch on
/// it.
/// </summary>
[System.Serializable]
public class Joystick3D : MonoBehaviour {

	public Vector2 position;

	public virtual void Update (){
		position = Vector2.zero;
		Rect pad = guiTexture.pixelInset;
		for (int i = 0; i < Input.touchCount; i++){
			Vector2 touch = Input.GetTouch(i).position;
			if (pad.Contains(touch)){
				position.x = Mathf.Clamp((touch.x - pad.center.x) / (pad.width * 0.5f), -1, 1);
				position.y = Mathf.Clamp((touch.y - pad.center.y) / (pad.height * 0.5f), -1, 1);
				break;
			}
		}
	}
}
