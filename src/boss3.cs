using UnityEngine;
using System.Collections;

/// <summary>
/// The boss whose attack is a walk: MainAttack walks it toward its far trigger and back while it
/// has health, firing its shooter. bossTrigger sends far (turn back) and reset (the walk is over).
/// </summary>
[System.Serializable]
public class boss3 : boss2
{
    public float walkSpeed = 3;
    public float restTime = 1;
    public bossCannon shooter;
    public bool walking;
    public int direction = 1;

    public virtual IEnumerator MainAttack()
    {
        while (health > 0)
        {
            direction = 1;
            walking = true;
            shooter.shoot();
            while (walking)
                yield return null;
            yield return new WaitForSeconds(restTime);
        }
    }

    public virtual void Update()
    {
        if (walking && !shot)
            transform.position = transform.position + new Vector3(walkSpeed * direction, 0, 0) * Time.deltaTime;
    }

    public virtual void far()
    {
        direction = -1;
    }

    public virtual void reset()
    {
        walking = false;
    }
}
