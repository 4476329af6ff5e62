// Stand-in for iTweenEvent, a tween event set up in the editor with the iTween library: a component
// holding its tween's name and values. GetEvent finds the event by name on an object and throws
// where there is none; Play runs the tween on its object over its time, after its delay.
using System;
using System.Collections;
using UnityEngine;

public class iTweenEvent : MonoBehaviour
{
    public string tweenName = "";
    // "MoveTo", "MoveBy", "ScaleTo" or "RotateTo" move the object; any other type only plays.
    public string type = "";
    public Vector3 amount;
    public float time = 1f;
    public float delay;
    // A record for the host: how many times the event was played.
    public int timesPlayed { get; private set; }
    Coroutine running;

    public static iTweenEvent GetEvent(GameObject obj, string name)
    {
        foreach (var e in obj.GetComponents<iTweenEvent>())
            if (e.tweenName == name) return e;
        throw new ArgumentException("No iTweenEvent named " + name + " on " + obj.name);
    }

    public void Play()
    {
        timesPlayed++;
        if (!gameObject.active) return;
        if (running != null) running.Done = true;
        running = StartCoroutine(Run());
    }

    IEnumerator Run()
    {
        if (delay > 0) yield return new WaitForSeconds(delay);
        Vector3 from = type == "ScaleTo" ? transform.localScale : type == "RotateTo" ? transform.eulerAngles : transform.position;
        Vector3 to = type == "MoveBy" ? from + amount : amount;
        for (float t = 0; ; t += Time.deltaTime)
        {
            float k = time > 0 ? Mathf.Clamp(t / time, 0f, 1f) : 1f;
            Vector3 v = from + (to - from) * k;
            if (type == "MoveTo" || type == "MoveBy") transform.position = v;
            else if (type == "ScaleTo") transform.localScale = v;
            else if (type == "RotateTo") transform.eulerAngles = v;
            if (k >= 1f) yield break;
            yield return null;
        }
    }
}
