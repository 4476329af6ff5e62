// Stand-in for the Unity engine's static services (UnityEngine: Time, Input, Screen, Application,
// PlayerPrefs, Physics, QualitySettings, Debug, Gizmos). The host sets time, input and screen;
// PlayerPrefs are kept for the run.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1f;
    }

    public enum KeyCode { None, Escape, Space, Return, LeftArrow, RightArrow, UpArrow, DownArrow, A, D, S, W }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position, deltaPosition;
        public TouchPhase phase;
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> before = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
        internal static bool mouseHeld, mouseBefore, mouseDown;
        internal static List<Touch> touchList = new List<Touch>();

        // Host calls: what is held from the next frame on.
        public static void SetKey(KeyCode key, bool isHeld) { if (isHeld) held.Add(key); else held.Remove(key); }
        public static void ReleaseAll() { held.Clear(); touchList.Clear(); mouseHeld = false; }
        public static void SetTouches(params Touch[] touches) => touchList = touches.ToList();
        public static void SetMouse(Vector3 position, bool buttonHeld) { mousePosition = position; mouseHeld = buttonHeld; }

        internal static void BeginFrame()
        {
            down = new HashSet<KeyCode>(held.Except(before));
            before = new HashSet<KeyCode>(held);
            mouseDown = mouseHeld && !mouseBefore;
            mouseBefore = mouseHeld;
        }

        static KeyCode Parse(string name) => name.ToLowerInvariant() switch
        {
            "left" => KeyCode.LeftArrow, "right" => KeyCode.RightArrow, "up" => KeyCode.UpArrow, "down" => KeyCode.DownArrow,
            var n => Enum.TryParse(n, true, out KeyCode k) ? k : throw new ArgumentException("Input Key named: " + name + " is unknown"),
        };
        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKey(string name) => GetKey(Parse(name));
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        /// <summary>
        /// Only keyboard keys count here; Unity's anyKey is also true while a mouse button is held.
        /// </summary>
        public static bool anyKey => held.Count > 0;

        public static float GetAxisRaw(string axis)
        {
            bool Any(params KeyCode[] k) => k.Any(held.Contains);
            return axis switch
            {
                "Horizontal" => (Any(KeyCode.RightArrow, KeyCode.D) ? 1 : 0) - (Any(KeyCode.LeftArrow, KeyCode.A) ? 1 : 0),
                "Vertical" => (Any(KeyCode.UpArrow, KeyCode.W) ? 1 : 0) - (Any(KeyCode.DownArrow, KeyCode.S) ? 1 : 0),
                _ => throw new ArgumentException("Input Axis " + axis + " is not setup."),
            };
        }
        public static bool GetButtonDown(string button) => button == "Jump" ? down.Contains(KeyCode.Space) : throw new ArgumentException("Input Button " + button + " is not setup.");

        public static int touchCount => touchList.Count;
        public static Touch GetTouch(int index) => touchList[index];
        public static Vector3 mousePosition { get; private set; }
        /// <summary>
        /// Only button 0 is tracked, so buttons 1 and 2 always give false here, unlike Unity, which
        /// reports them too.
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && mouseHeld;
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
    }

    public static class Screen
    {
        public static int width = 480, height = 320;
        public static bool fullScreen;
    }

    public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";
        public static int loadedLevel { get; internal set; }
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        public static void LoadLevel(string name) => Engine.pendingLoad = name;
        public static void LoadLevel(int index) => Engine.pendingLoad = Engine.sceneNames[index];
        public static void LoadLevelAdditive(string name) => Engine.pendingAdditive.Add(name);
        /// <summary>
        /// OpenURL and Quit only log here; Unity opens the address, and Quit closes a built player.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("OpenURL would open " + url);
        public static void Quit() => Debug.Log("Quit would close the application");
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> store = new Dictionary<string, object>();
        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => store.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static void SetInt(string key, int value) => store[key] = value;
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) => store.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static void SetString(string key, string value) => store[key] = value;
        public static bool HasKey(string key) => store.ContainsKey(key);
    }

    public static class Physics { public static Vector3 gravity = new Vector3(0, -9.81f, 0); }

    public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }
    public static class QualitySettings { public static QualityLevel currentLevel = QualityLevel.Good; }

    public static class Debug
    {
        public static void Log(object message) { Engine.log.Add("" + message); if (Engine.echo) Console.WriteLine(message); }
        /// <summary>
        /// Warnings go into the plain log with no warning flag, unlike Unity's console, which marks
        /// them as warnings.
        /// </summary>
        public static void LogWarning(object message) => Log(message);
        public static void LogError(object message) { Engine.errors.Add("" + message); Console.Error.WriteLine("error: " + message); }
        public static void LogException(Exception e) => LogError(e.ToString());
    }

    public static class Gizmos
    {
        /// <summary>
        /// The icon is only written to the log; Unity draws it in the Scene view.
        /// </summary>
        public static void DrawIcon(Vector3 center, string name) => Engine.log.Add("icon " + name + " at " + center);
    }
}
