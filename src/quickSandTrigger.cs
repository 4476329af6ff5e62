/*
 * Plays the sink tween on quickSand while the player is inside this trigger, and plays its reset
 * tween when the player leaves.
 */
using UnityEngine;
[System.Serializable]
public class quickSandTrigger : MonoBehaviour
{
    public GameObject quickSand;
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
            iTweenEvent.GetEvent(quickSand, "sink").Play();
    }
    public virtual void OnTriggerExit(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
            iTweenEvent.GetEvent(quickSand, "reset").Play();
    }
}
