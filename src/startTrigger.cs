/*
 * When the player enters, sends levelSpawn to the player object; if nothing on it handles that
 * message, the call does nothing.
 */
using UnityEngine;
[System.Serializable]
public class startTrigger : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
            other.gameObject.SendMessage("levelSpawn", SendMessageOptions.DontRequireReceiver);
    }
}
