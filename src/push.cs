using UnityEngine;
[System.Serializable]
public class push : MonoBehaviour
{
    //This allows you to turn off pushing an object when needed.
    public bool canPush;
    //For making obstructions move a little slower
    public float pushPower = 2.0f;
    //This code is  called when the attached Game Object hits another Box Collider
    public virtual void OnControllerColliderHit(ControllerColliderHit hit)
    {
        // Only bodies with a non-kinematic rigidbody are pushed. Anything else returns here.
        var body = hit.collider.attachedRigidbody;
        //Just as a safety measure to make sure there is an Object in the collider
        if (body == null || body.isKinematic)
            return;
        //To make sure that the Player isn't trying to move objects that are above or below
        //Note: This is a smoothing operation which helps to make moving the object more natural looking
        if (hit.moveDirection.y < -0.3F)
            return;
        // The vertical part is dropped so the push stays level. The body's velocity becomes the
        // move direction times pushPower.
        Vector3 pushDir = new Vector3(hit.moveDirection.x, 0, hit.moveDirection.z);
        //To prevent ALL objects from moving.
        //Combine this code with a Switch to enable it to move only certain obstructions.
        if (canPush)
            body.velocity = pushDir * pushPower;
    }
}
