/// <summary>
/// Scrolls the renderer's main texture over time: vertically at scrollSpeed, horizontally at one
/// tenth.
/// </summary>
[System.Serializable]
public class UVScrollerAnimation : UnityEngine.MonoBehaviour {
    public float scrollSpeed;
    public float offset;
    public UnityEngine.Renderer rend;
    public UVScrollerAnimation() => scrollSpeed = 0.1f;
    public virtual void Start() => rend = renderer;
    public virtual void Update() {
        offset = UnityEngine.Time.time * scrollSpeed;
        // After 10 s at 0.1: offset (0.1, 1).
        rend.material.SetTextureOffset("_MainTex", new UnityEngine.Vector2(offset / 10f, offset));
    }
    public virtual void Main() {
    }
}
