/// <summary>
/// Unity component whose Update and Main methods are both empty.
/// </summary>
[System.Serializable]
public class BlastBlock : UnityEngine.MonoBehaviour {
    public BlastBlock() {
    }
    public virtual void Update() {
    }
    public virtual void Main() {
    }
}
