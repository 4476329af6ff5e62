using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts the engine stand-in afresh, builds only what its job touches, and fails if a
/// script threw or logged an error on the way.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected GameTest()
    {
        Engine.Reset();
        Scenes.report = _ => { };
    }

    public virtual void Dispose() => Assert.True(Engine.errors.Count == 0, string.Join("\n", Engine.errors));

    protected static void Run(float seconds) => Engine.Run(seconds);
    protected static void Step() => Engine.Step();
    // Holds a key for one frame, so only that frame sees it go down.
    protected static void Press(KeyCode key) { Input.SetKey(key, true); Step(); Input.ReleaseAll(); }
    protected static T Add<T>(string name) where T : Component => Host.Add<T>(name);
    protected static T Wired<T>(string name) where T : Component => Host.Wire(Host.Add<T>(name));
    protected static T Trigger<T>(Vector3 at) where T : Component => Host.Wire(Host.Box<T>(typeof(T).Name, at, Vector3.one, true), 0);

    // Moves the body into (or out of) a trigger and steps a frame, so the engine sends the message.
    protected static void Touch(GameObject body, Component trigger) { body.transform.position = trigger.transform.position; Step(); }
    protected static void Leave(GameObject body) { body.transform.position += new Vector3(0, 50, 0); Step(); }

    protected static GameObject Body(string name, string tag)
    {
        var go = Host.Make(name, typeof(Renderer), typeof(Rigidbody));
        go.GetComponent<Rigidbody>().isKinematic = true;
        go.AddComponent<Collider>();
        go.tag = tag;
        return go;
    }

    protected static GameObject Dude() { var dude = Scenes.Player(); PlayerPrefs.SetString("gotoLevel", "1"); return dude; }
    protected static int Played(GameObject go, string tween) => iTweenEvent.GetEvent(go, tween).timesPlayed;
}
