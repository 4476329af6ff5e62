/*
 * Hides this object's renderer while the player is inside its trigger and shows it again when the
 * player leaves.
 */
using UnityEngine;
[System.Serializable]
public class secretHider : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
            this.renderer.enabled = false;
    }
    public virtual void OnTriggerExit(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
            this.renderer.enabled = true;
    }
}
