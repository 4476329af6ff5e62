/// <summary>
/// Spawns a copy of the projectile at this transform, launches it along local right at shootSpeed,
/// and spawns a poof effect at the same spot.
/// </summary>
[System.Serializable]
public class bossCannon : UnityEngine.MonoBehaviour
{
    public UnityEngine.Rigidbody projectile;

    public float shootSpeed = 0.5f;

    public float shootRate = 0.5f;

    public float shotStart = 0.5f;

    public UnityEngine.AudioSource bulletSound;

    public UnityEngine.GameObject poof;

    public UnityEngine.GameObject cannonActive;

    public virtual void shoot()
    {
        UnityEngine.Rigidbody clone = (UnityEngine.Rigidbody)UnityEngine.Object.Instantiate(projectile, transform.position, transform.rotation);
        // TransformDirection turns local right into world space, so shots follow the cannon's
        // rotation; with shootSpeed 0.5 the speed is 0.5.
        clone.velocity = transform.TransformDirection(UnityEngine.Vector3.right * shootSpeed);
        UnityEngine.Object.Instantiate(poof, transform.position, transform.rotation);
    }
}
