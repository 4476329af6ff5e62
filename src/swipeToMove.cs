/*
 * Each frame, reads how far the first touch moved while that touch is moving.
 */
using UnityEngine;
[System.Serializable]
public class swipeToMove : MonoBehaviour
{
    public float speed = 0.1f;
    public virtual void Update()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                var deltaPos = Input.GetTouch(0).deltaPosition;

            }
        }
    }
}
