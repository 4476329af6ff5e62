/*
 * Fires projectiles with a cooldown. Shoot can start the dragon attack animation, waits delayed,
 * then spawns a poof and a projectile moving along the spawner's local right.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class projectileSpawner : MonoBehaviour
{
    public Rigidbody projectile;
    private bool canJump = true;
    private bool canShoot = true;
    public AudioSource shootSound;
    public bool keyboardEnabled;
    public Animation animationTarget;
    public int blastSpeed = 5;
    public GameObject target;
    public bool animates;
    public GameObject poof;
    public float timeToShoot = 0.5f;
    public GameObject flames;
    public float delayed;

    public virtual void Start()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
            keyboardEnabled = false;
    }

    public virtual IEnumerator blowFlames()
    {
        // The cooldown starts at the moment of firing, after the delay. For example, delayed 0.2
        // and timeToShoot 0.5 give about 0.7 s between shots.
        canShoot = false;
        yield return new WaitForSeconds(timeToShoot);
        canShoot = true;
    }

    public virtual IEnumerator Shoot()
    {
        // canShoot is cleared before the delayed wait, so a second call within that delay does
        // not fire again.
        if (canShoot)
        {
            canShoot = false;
            if (animates)
            {
                DragonSuitAnim attackScript = (DragonSuitAnim) target.GetComponent(typeof (DragonSuitAnim));
                attackScript.StartCoroutine_Auto(attackScript.attack());
            }
            yield return new WaitForSeconds(delayed);
            shootSound.Play();
            GameObject clone2 = (GameObject) Instantiate(poof, transform.position, transform.rotation);
            StartCoroutine_Auto(blowFlames());
            Rigidbody clone = (Rigidbody) Instantiate(projectile, transform.position, transform.rotation);
            // With blastSpeed 5, the projectile leaves at 5 units per second along the spawner's
            // right.
            clone.velocity = transform.TransformDirection(Vector3.right * blastSpeed);
        }
    }
}
