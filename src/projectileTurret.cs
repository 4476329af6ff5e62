/*
 * Turret that spawns projectiles on a repeating timer, or fires once through Action with a cannon
 * tween.
 */
using UnityEngine;

[System.Serializable]
public class projectileTurret : MonoBehaviour
{
    public bool shot = false;
    public Rigidbody projectile;
    public float shootSpeed = 0.5f;
    public float shootRate = 0.5f;
    public float shotStart = 0.5f;
    public GameObject poof;
    public GameObject cannonActive;
    public bool miniBoss = false;
    public bool cannon = false;
    public bool autoFire = false;

    public virtual void OnEnable()
    {
        if (autoFire)
        {
            // The old timer is cancelled first, so re-enabling the turret does not stack a second
            // repeating invoke.
            dontShoot();
            shoot();
        }
    }

    public virtual void shoot()
    {
        InvokeRepeating ("shooting", shotStart, shootRate);
    }

    public virtual void shooting()
    {
        Debug.Log("started baby squids");
        // Setting shot skips spawning but leaves the timer running, so fire resumes when it is
        // cleared.
        if (!shot)
        {
            Rigidbody clone;
            clone = (Rigidbody) Instantiate(projectile, transform.position, transform.rotation);
            // When shootSpeed is 0 or less, the clone keeps its prefab velocity.
            if (shootSpeed > 0)
                clone.velocity = transform.TransformDirection(Vector3.right * shootSpeed);
        }
    }

    public virtual void dontShoot()
    {
        CancelInvoke("shooting");
    }

    /// <summary>
    /// Action ignores shot and always fires one projectile at shootSpeed.
    /// </summary>
    public virtual void Action()
    {
        Rigidbody clone;
        iTweenEvent.GetEvent(cannonActive, "fire").Play();
        clone = (Rigidbody) Instantiate(projectile, transform.position, transform.rotation);
        clone.velocity = transform.TransformDirection(Vector3.right * shootSpeed);
    }
}
