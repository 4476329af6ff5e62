using UnityEngine;
using System;
using UnityScript.Lang;
/// <summary>
/// Spaces obj along x and slides them with SwipeControl's smoothValue. With moveUp, items are
/// raised in z the closer they sit to that value.
/// </summary>
[System.Serializable]
public class swipeYcontroller : MonoBehaviour
{
    //Swipecontrol script
    public SwipeControl swipeCtrl;
    //Array of objects
    public Transform[] obj = new Transform[0];
    /// <summary>
    /// moveOn caps the distance that affects the lift, and moveOff scales the lift's height.
    /// </summary>
    public bool moveUp;
    public float moveOn = 1;
    public float moveOff = 1;
    //left pos
    public float minXPos;
    //right pos
    public float maxXPos = 115;
    public float xDist;
    public float xDistFactor;
    public float swipeSmoothFactor = 1;
    //initial y pos
    float rememberYPos;
    /// <summary>
    /// Widens one swipe step. For example, 1.1 on a 960-wide screen with four objects (maxValue 3)
    /// gives 320 × 1.1 = 352.
    /// </summary>
    public float howMuchSwipe = 1.1f;
    /// <summary>
    /// Expects at least two entries in obj. maxValue is obj.Length - 1 and is used as a divisor,
    /// and obj[0] is read below.
    /// </summary>
    public virtual void Start()
    {
        // calculate total Xdistance to move
        xDist = maxXPos - minXPos;
        //helping to calculate positions when swiping
        xDistFactor = 1.0f / xDist;
        //If there is no SwipeControl script
        if (!swipeCtrl)
            swipeCtrl = (SwipeControl)gameObject.AddComponent(typeof(SwipeControl));
        //doing it manually - with this variable on true, it will not call a method Setup() from SwipeControl script in the Void Start() method of SwipeControl script! look below;
        swipeCtrl.skipAutoSetup = true;
        //if this is on true, you click at the left edge - it will decrease the vlaue by 1 - so like you were swiping right to left! - you can read more in SwipeControl script - in the method UpdateGestureControl()
        swipeCtrl.clickEdgeToSwitch = false;
        //let's setup a Mouse Rectangle - where we will be able to controll the thingy
        //in this case, it's a whole screen (screen width, screen height) - coordinates (0,0) - left upper corner
        swipeCtrl.SetMouseRect(new Rect(0, 0, Screen.width, Screen.height));
        //maxValue - how many objects we will be controlling? - in this case, they are in array obj[], and we use length to get how many items are there - but we need to subtract one, don't know why
        swipeCtrl.maxValue = obj.Length - 1;
        //for starters, currentValue
        swipeCtrl.currentValue = swipeCtrl.maxValue;
        //how wide is one swipe - here it is, screen width divided by how many objects are there - though we multiply it by a constant value - tha't because we get cut off where x coordinate - when the element is fully off screen - try using different values and you'll get the point
        swipeCtrl.partWidth = (Screen.width / swipeCtrl.maxValue) * howMuchSwipe;
        //ok - done - let it do a little magic - read in the method Setup();
        swipeCtrl.Setup();
        //helping to calculate positions when swiping - it's how much it affects / smooths the value - will be clearer when you see the code down in Update();
        swipeSmoothFactor = 1f / swipeCtrl.maxValue;
        // Update never changes y, so this remembered value is not applied.
        rememberYPos = obj[0].position.y;
    }
    public virtual void Update()
    {
        // Items are spaced xDist / maxValue apart and shifted left by smoothValue steps. With
        // minXPos 0, maxXPos 115 and three objects, a smoothValue of 2 puts item 2 at 0 and item 0
        // at -115.
        for (int i = 0; (i < obj.Length); i = (i + 1))
        {
            // calculate individual x.
            float xPos = (minXPos + ((i * xDist) * swipeSmoothFactor)) - ((swipeCtrl.smoothValue * swipeSmoothFactor) * xDist);
            Vector3 xPosition = obj[i].position;
            xPosition.x = xPos;
            obj[i].position = xPosition;
            //calculate individual z.
            if (moveUp)
            {
                // z equals moveOff when the item sits exactly at smoothValue and falls linearly to
                // moveOff × (1 - moveOn) at distance moveOn. With moveOff 1, moveOn 1 and distance
                // 0.25, z = 0.75.
                float zPos = moveOff * (1 - Mathf.Clamp(Mathf.Abs(i - swipeCtrl.smoothValue), 0, moveOn));
                Vector3 zPosition = obj[i].position;
                zPosition.z = zPos;
                obj[i].position = zPosition;
            }
        }
    }
}
