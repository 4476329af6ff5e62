/*
 * Sets a right-side HUD element's local x to 1.05 in Awake when a screen-shape check passes, and
 * logs the case.
 */
using System;
using UnityEngine;

[Serializable]
public class ResizeHud : MonoBehaviour
{
    public bool rightSide;
    public bool leftSide;

    public virtual void Awake()
    {
        if (rightSide)
        {
            Debug.Log("right");
            // Screen.width and Screen.height are ints, so the division truncates: 1024×768 and
            // 1920×1080 both give 1, and any width from equal to just under twice the height
            // passes all four identical checks, each logging its own label.
            if (Screen.width / Screen.height == 1)
            {
                Vector3 position = transform.localPosition;
                position.x = 1.05f;
                transform.localPosition = position;
                Debug.Log("5x4");
            }
            if (Screen.width / Screen.height == 1)
            {
                Vector3 position = transform.localPosition;
                position.x = 1.05f;
                transform.localPosition = position;
                Debug.Log("4x3");
            }
            if (Screen.width / Screen.height == 1)
            {
                Vector3 position = transform.localPosition;
                position.x = 1.05f;
                transform.localPosition = position;
                Debug.Log("16x10");
            }
            if (Screen.width / Screen.height == 1)
            {
                Vector3 position = transform.localPosition;
                position.x = 1.05f;
                transform.localPosition = position;
                Debug.Log("16x9");
            }
        }
    }

    public virtual void Main()
    {
    }
}
