/*
 * When the player enters, plays the moveUp tween on moverUpper and switches the camera named cam2
 * to forced scrolling through its cameraWithYoffset component.
 */
using UnityEngine;
[System.Serializable]
public class scrollerTrigger : MonoBehaviour
{
    public GameObject cam;
    public GameObject moverUpper;
    public virtual void Start()
    {
        // The camera is looked up by name only once, so cam2 must exist when this object starts.
        cam = GameObject.Find("cam2");
    }
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            iTweenEvent.GetEvent(moverUpper, "moveUp").Play();
            var script2 = (cameraWithYoffset)cam.GetComponent(typeof(cameraWithYoffset));
            script2.forcedScroll();
        }
    }
}
