using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// What the Unity editor does for a scene, done in code: objects with components, tween events,
/// box colliders, and the inspector's references filled with plain objects.
/// </summary>
public static class Host
{
    public static GameObject Make(string name, params Type[] components)
    {
        var go = new GameObject(name);
        foreach (var type in components) go.AddComponent(type);
        return go;
    }

    public static T Add<T>(string name) where T : Component => Make(name).AddComponent<T>();

    public static GameObject Tweens(GameObject go, params string[] names)
    {
        foreach (var name in names) go.AddComponent<iTweenEvent>().tweenName = name;
        return go;
    }

    public static T Box<T>(string name, Vector3 position, Vector3 size, bool trigger) where T : Component
    {
        var go = Make(name, typeof(Renderer));
        go.transform.position = position;
        var box = go.AddComponent<Collider>();
        box.size = size;
        box.isTrigger = trigger;
        return typeof(T) == typeof(Collider) ? (T)(Component)box : go.AddComponent<T>();
    }

    /// <summary>
    /// Fills every unset public reference of the component, as a scene's inspector would: a plain
    /// object named after the field (with a renderer), carrying the component the field asks for.
    /// The components it adds are filled in turn.
    /// </summary>
    public static T Wire<T>(T component, int depth = 0) where T : Component
    {
        foreach (var f in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            Type type = f.FieldType;
            if (f.GetValue(component) is UnityEngine.Object o && o) continue;
            if (typeof(Texture).IsAssignableFrom(type)) { f.SetValue(component, Activator.CreateInstance(type)); continue; }
            if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type)) continue;
            var go = Make(f.Name);
            if (type != typeof(Renderer)) go.AddComponent<Renderer>();
            if (type == typeof(GameObject)) { f.SetValue(component, go); continue; }
            var added = type == typeof(Transform) ? go.transform : go.GetComponent(type) ?? go.AddComponent(type);
            f.SetValue(component, added);
            if (depth > 0 && added is MonoBehaviour mb) Wire(mb, depth - 1);
        }
        return component;
    }
}
