// Stand-in for SwipeControl, a swipe gesture component: while allowInput, a drag of partWidth pixels
// inside its mouse rect moves currentValue by one within 0..maxValue; smoothValue eases toward
// currentValue each frame. Setup starts smoothValue at currentValue; Start calls it unless
// skipAutoSetup.
using UnityEngine;

public class SwipeControl : MonoBehaviour
{
    public bool allowInput = true;
    public bool skipAutoSetup;
    public bool clickEdgeToSwitch;
    public int maxValue;
    public int currentValue;
    public float partWidth = 100f;
    public float smoothValue;
    public float smoothSpeed = 10f;
    Rect mouseRect = new Rect(0, 0, Screen.width, Screen.height);
    bool dragging;
    float dragStartX;
    int dragStartValue;

    public void SetMouseRect(Rect rect) => mouseRect = rect;
    public void Setup() => smoothValue = currentValue;

    void Start()
    {
        if (!skipAutoSetup) Setup();
    }

    void Update()
    {
        Vector2 mouse = Input.mousePosition;
        if (allowInput && Input.GetMouseButtonDown(0) && mouseRect.Contains(mouse))
        {
            dragging = true;
            dragStartX = mouse.x;
            dragStartValue = currentValue;
        }
        if (!allowInput || !Input.GetMouseButton(0)) dragging = false;
        if (dragging && partWidth > 0)
            currentValue = Mathf.Clamp(dragStartValue + (int)((dragStartX - mouse.x) / partWidth), 0, maxValue);
        smoothValue = Mathf.MoveTowards(smoothValue, currentValue, Time.deltaTime * smoothSpeed);
    }
}
