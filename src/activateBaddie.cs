/*
 * A trigger that activates a baddie when the Player enters and, if canDeact is set, deactivates it
 * when the Player leaves; without canDeact the trigger destroys itself on first activation. Cannon
 * baddies also receive shoot and dontShoot messages, and a collider tagged destroyer removes the
 * trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class activateBaddie : MonoBehaviour
{
    public GameObject baddie;
    public bool canDeact;
    public bool cannon;
    public bool deactOnStart;
    public virtual void Start()
    {
        // deactOnStart keeps the baddie hidden until the player arrives.
        if (deactOnStart)
            baddie.SetActiveRecursively(false);
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            baddie.SetActiveRecursively(true);
            if (cannon)
                baddie.BroadcastMessage("shoot");
            if (!canDeact)
                UnityEngine.Object.Destroy(gameObject);
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.gameObject.CompareTag("Player") && canDeact)
        {
            if (cannon)
                baddie.BroadcastMessage("dontShoot");
            baddie.SetActiveRecursively(false);
        }
        if (other.gameObject.CompareTag("destroyer"))
            UnityEngine.Object.Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
