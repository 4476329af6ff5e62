/*
 * Trigger that makes the player a child of this object, so the player moves with it, or detaches
 * the player on entry or exit.
 */
using UnityEngine;

[System.Serializable]
public class parent : MonoBehaviour
{
    public bool parentItem = false;
    public bool unparentItem = false;

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            if (parentItem)
                other.transform.parent = gameObject.transform;
            if (unparentItem)
                other.transform.parent = null;
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        // Leaving the trigger always detaches the player, even when parentItem is off.
        if (other.gameObject.CompareTag("Player"))
            other.transform.parent = null;
    }
}
