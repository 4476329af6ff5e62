using UnityEngine;
using System.Collections;

/// <summary>
/// A boss whose intro ends in its attack, its shooter firing until cancel stops it.
/// </summary>
[System.Serializable]
public class boss4 : boss2
{
    public projectileTurret shooter;
    public float introTime = 2;

    public new virtual IEnumerator introScene()
    {
        base.introScene();
        yield return new WaitForSeconds(introTime);
        shooter.shoot();
    }

    public virtual void cancel()
    {
        shooter.dontShoot();
    }
}
