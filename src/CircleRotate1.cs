/// <summary>
/// Spins its object about its local up axis, 15 degrees per second.
/// </summary>
[System.Serializable]
public class CircleRotate1 : UnityEngine.MonoBehaviour {
    public CircleRotate1() {
    }
    public virtual void Update() => transform.Rotate(UnityEngine.Vector3.up * UnityEngine.Time.deltaTime * 15f);
    public virtual void Main() {
    }
}
