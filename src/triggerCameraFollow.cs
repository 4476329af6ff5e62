/*
 * When the player enters, finds the camera named cam2 and calls followPlatform1, 2 or 3 on its
 * cameraWithYoffset component, depending on the flags.
 */
using UnityEngine;
[System.Serializable]
public class triggerCameraFollow : MonoBehaviour
{
    public bool cameraFollow1 = true;
    public bool cameraFollow2;
    public bool cameraFollow3;
    public GameObject target;
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            target = GameObject.Find("cam2");
            var script2 = (cameraWithYoffset)target.GetComponent(typeof(cameraWithYoffset));
            // Each flag that is set makes its own call, in order 1 to 3. With the default values,
            // only followPlatform1 runs.
            if (cameraFollow1) script2.followPlatform1();
            if (cameraFollow2) script2.followPlatform2();
            if (cameraFollow3) script2.followPlatform3();
        }
    }
}
