/*
 * Plays the pop tween on itemToActivate each time this object's renderer becomes visible to a
 * camera.
 */
using UnityEngine;
[System.Serializable]
public class renderVisible : MonoBehaviour
{
    public GameObject itemToActivate;
    public virtual void OnBecameVisible()
    {
        iTweenEvent.GetEvent(itemToActivate, "pop").Play();
    }
}
