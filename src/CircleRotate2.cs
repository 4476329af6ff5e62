/// <summary>
/// Slowly spins its object about its local up axis.
/// </summary>
[System.Serializable]
public class CircleRotate2 : UnityEngine.MonoBehaviour {
    public CircleRotate2() {
    }
    /// <summary>
    /// Down times -2 is up, two degrees/second.
    /// </summary>
    public virtual void Update() => transform.Rotate(UnityEngine.Vector3.down * UnityEngine.Time.deltaTime * -2f);
    public virtual void Main() {
    }
}
