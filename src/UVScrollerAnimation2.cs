/*
 * Scrolls the main texture offset each frame from elapsed time.
 */
using UnityEngine;

public class UVScrollerAnimation2 : MonoBehaviour
{
	public float scrollSpeed = 0.1f;
	public float offset;
	public Renderer rend;
	
	public void Start()
	{
		rend = renderer;
	}
	
	public void Update()
	{
		offset = Time.time * scrollSpeed;
		// With scrollSpeed 0.1 at five seconds, offset 0.5 gives (0.05, 0.5).
		rend.material.SetTextureOffset("_MainTex", new Vector2(offset/10.0f, offset));
	}
}
