// Stand-in for the Unity engine's player loop: the host's side of the engine stand-in. It steps
// frames (Awake, OnEnable, Start, FixedUpdate, physics and triggers, Update, coroutines, Invoke,
// LateUpdate, OnBecameVisible, end-of-frame destroys and scene loads), builds scenes with the host's
// builders, and starts afresh between runs. Drawing is plain: while an enabled camera is on an
// active object, every enabled renderer on an active object is drawn, with no frustum or culling;
// OnBecameVisible goes to an object on the frame its renderer starts being drawn. The game's
// scripts never call it; the host (example, tests) does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static float frameTime = 1f / 60f;
        public static bool echo;
        public static readonly List<string> log = new List<string>(), errors = new List<string>();
        public static int frameCount { get; private set; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<(Object obj, float at)> doomed = new List<(Object, float)>();
        internal static readonly List<string> sceneNames = new List<string>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        internal static string pendingLoad;
        internal static readonly List<string> pendingAdditive = new List<string>();
        internal static bool inFrame;

        internal sealed class Invocation
        {
            public readonly MonoBehaviour Owner; public readonly string Method; public float At; public readonly float Repeat;
            public Invocation(MonoBehaviour owner, string method, float at, float repeat) { Owner = owner; Method = method; At = at; Repeat = repeat; }
        }

        // Host calls.
        public static void Reset()
        {
            foreach (var o in objects) o.destroyed = true;
            objects.Clear(); coroutines.Clear(); invokes.Clear(); doomed.Clear(); touching.Clear();
            sceneNames.Clear(); builders.Clear(); pendingAdditive.Clear(); pendingLoad = null;
            log.Clear(); errors.Clear(); frameCount = 0; inFrame = false;
            PlayerPrefs.store.Clear(); P31Prefs.store.Clear(); iCloudManager.Clear(); GameCenterBinding.Clear();
            Time.time = 0; Time.deltaTime = 0; Time.timeScale = 1;
            Input.ReleaseAll(); Input.before.Clear(); Input.down.Clear(); Input.SetMouse(Vector3.zero, false);
            Physics.gravity = new Vector3(0, -9.81f, 0); Screen.width = 480; Screen.height = 320; Screen.fullScreen = false;
            Application.loadedLevelName = ""; Application.loadedLevel = 0; Application.platform = RuntimePlatform.LinuxPlayer;
            AudioListener.volume = 1; QualitySettings.currentLevel = QualityLevel.Good;
        }

        public static void AddScene(string name, Action build) { sceneNames.Add(name); builders[name] = build; }

        // Loads a scene now, as the first scene of a run.
        public static void Boot(string name) { Application.LoadLevel(name); LoadPending(); }

        // Keeps an object out of the scene, as a prefab: no updates, no Find; Instantiate copies it in.
        public static GameObject MakePrefab(GameObject go)
        {
            foreach (var t in go.transform.Descendants()) { t.gameObject.inScene = false; objects.Remove(t.gameObject); }
            return go;
        }

        // How many live objects of that name the scene holds.
        public static int LiveClones(string name) => objects.Count(o => o.name == name && !o.destroyed);

        public static void ApplicationPause(bool paused) =>
            Send(objects.ToList(), "OnApplicationPause", paused, SendMessageOptions.DontRequireReceiver);

        public static void Run(float seconds) { for (int i = (int)Math.Round(seconds / frameTime); i > 0; i--) Step(); }

        public static void Step()
        {
            inFrame = true;
            frameCount++;
            Input.BeginFrame();
            Time.deltaTime = frameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (var o in objects.ToList()) Wake(o);
            foreach (var b in Live()) if (!b.started && b.enabled) { b.started = true; Call(b, "Start"); }
            Each("FixedUpdate");
            PhysicsStep();
            Each("Update");
            RunCoroutines();
            RunInvokes();
            Each("LateUpdate");
            Draw();
            foreach (var d in doomed.Where(d => d.at <= Time.time + 1e-4f).ToList()) { doomed.Remove(d); DestroyNow(d.obj); }
            LoadPending();
            inFrame = false;
        }

        // The runtime behind the stand-in.
        static IEnumerable<MonoBehaviour> Live() => objects.Where(o => o.activeSelf && !o.destroyed)
            .SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.awoken && !b.destroyed).ToList();

        static void Each(string message)
        {
            foreach (var b in Live()) if (b.enabled && b.started && b.gameObject.activeSelf && !b.destroyed) Call(b, message);
        }

        static void Draw()
        {
            bool camera = objects.Any(o => o.activeSelf && !o.destroyed && o.components.OfType<Camera>().Any(c => c.enabled));
            foreach (var o in objects.ToList())
                foreach (var r in o.components.OfType<Renderer>().ToList())
                {
                    bool drawn = camera && r.enabled && o.activeSelf && !o.destroyed;
                    // Only OnBecameVisible is sent; an object leaving the drawn set gets no
                    // OnBecameInvisible, unlike Unity.
                    if (drawn && !r.drawn) Send(new[] { o }, "OnBecameVisible", null, SendMessageOptions.DontRequireReceiver);
                    r.drawn = drawn;
                }
        }

        internal static void Wake(GameObject o)
        {
            if (!o.activeSelf || o.destroyed || !o.inScene) return;
            foreach (var c in o.components.ToList().Where(c => !c.awoken))
            {
                c.awoken = true;
                if (c is MonoBehaviour b) { Call(b, "Awake"); if (b.enabled && o.activeSelf) Call(b, "OnEnable"); }
            }
        }

        internal static void SetActive(GameObject o, bool state)
        {
            if (o.activeSelf == state) return;
            o.activeSelf = state;
            if (state) { if (inFrame) Wake(o); foreach (var b in o.components.OfType<MonoBehaviour>().Where(b => b.awoken && b.enabled)) Call(b, "OnEnable"); }
            else
            {
                foreach (var b in o.components.OfType<MonoBehaviour>().Where(b => b.awoken && b.enabled)) Call(b, "OnDisable");
                coroutines.RemoveAll(c => c.Owner.gameObject == o && c.Stop());
            }
        }

        // Found once per type and name: every frame asks again for each behaviour's messages.
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static MethodInfo Find(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var found)) return found;
            for (var t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
            return methods[(type, name)] = found;
        }

        // Calls a method by name, as Unity's messages do; an IEnumerator result runs as a coroutine.
        internal static bool Call(MonoBehaviour b, string name, object arg = null)
        {
            var m = Find(b.GetType(), name);
            if (m == null) return false;
            var ps = m.GetParameters();
            object[] args = null;
            if (ps.Length == 1)
            {
                Type p = ps[0].ParameterType;
                args = new[] { arg == null ? (p.IsValueType ? Activator.CreateInstance(p) : null) : p.IsInstanceOfType(arg) ? arg : Convert.ChangeType(arg, p) };
            }
            try
            {
                if (m.Invoke(b, args) is IEnumerator routine) b.StartCoroutine(routine);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            return true;
        }

        internal static void Send(IEnumerable<GameObject> targets, string message, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (var o in targets.ToList().Where(o => o.activeSelf && !o.destroyed))
                foreach (var b in o.components.OfType<MonoBehaviour>().ToList().Where(b => !b.destroyed))
                    received |= Call(b, message, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + message + " has no receiver!");
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine(owner, routine) { Frame = frameCount };
            if (!owner.gameObject.activeSelf)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                c.Done = true;
                return c;
            }
            coroutines.Add(c);
            Advance(c);
            return c;
        }

        static void Advance(Coroutine c)
        {
            while (!c.Done)
            {
                var it = c.Routines.Peek();
                bool more;
                try { more = it.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); more = false; c.Routines.Clear(); }
                if (c.Done) return;
                if (!more)
                {
                    if (c.Routines.Count > 0) c.Routines.Pop();
                    if (c.Routines.Count == 0) { c.Done = true; coroutines.Remove(c); return; }
                    continue;
                }
                switch (it.Current)
                {
                    case WaitForSeconds w: c.WakeAt = Time.time + w.seconds; return;
                    case Coroutine other: c.WaitingFor = other; return;
                    case IEnumerator nested: c.Routines.Push(nested); continue;
                    // Any other yielded value, null included, resumes on the next frame's pass
                    // after Update; Unity resumes WaitForEndOfFrame and WaitForFixedUpdate at
                    // other points of the frame.
                    default: c.WakeAt = Time.time; return;
                }
            }
        }

        static void RunCoroutines()
        {
            coroutines.RemoveAll(c => c.Done);
            foreach (var c in coroutines.ToList())
            {
                if (c.Done || c.Frame == frameCount || c.WakeAt > Time.time + 1e-4f || (c.WaitingFor != null && !c.WaitingFor.Done)) continue;
                if (!c.Owner || !c.Owner.gameObject.activeSelf) continue;
                c.WaitingFor = null;
                c.Frame = frameCount;
                Advance(c);
            }
        }

        static void RunInvokes()
        {
            foreach (var i in invokes.ToList())
            {
                for (int n = 0; n < 1000 && invokes.Contains(i) && i.At <= Time.time + 1e-4f; n++)
                {
                    if (!i.Owner) { invokes.Remove(i); break; }
                    if (!i.Owner.gameObject.activeSelf) break;
                    if (i.Repeat > 0) i.At += i.Repeat; else invokes.Remove(i);
                    Call(i.Owner, i.Method);
                }
            }
        }

        internal static IEnumerable<Collider> LiveColliders() =>
            objects.Where(o => o.activeSelf && !o.destroyed).SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled && !c.destroyed);

        static void PhysicsStep()
        {
            // Bodies move by their velocity alone, with no gravity and no contacts, where Unity
            // pulls a Rigidbody by Physics.gravity and stops it on colliders.
            foreach (var r in objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<Rigidbody>()).Where(r => !r.isKinematic).ToList())
                r.transform.position += r.velocity * Time.deltaTime;
            var cols = LiveColliders().ToList();
            bool Moves(Collider c) => c is CharacterController || c.GetComponent<Rigidbody>();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < cols.Count; i++)
                for (int j = i + 1; j < cols.Count; j++)
                {
                    Collider a = cols[i], b = cols[j];
                    // Only trigger pairs are tested, and no OnTriggerStay or OnCollision message
                    // is ever sent, unlike Unity.
                    if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger) || !(Moves(a) || Moves(b))) continue;
                    if (Collider.Overlap(a.Min(a.transform.position), a.Max(a.transform.position), b.Min(b.transform.position), b.Max(b.transform.position)))
                        now.Add((a, b));
                }
            var before = touching;
            touching = now;
            foreach (var (a, b) in now.Where(p => !before.Contains(p))) Touch(a, b, "OnTriggerEnter");
            foreach (var (a, b) in before.Where(p => !now.Contains(p) && p.Item1 && p.Item2 && p.Item1.enabled && p.Item2.enabled
                && p.Item1.gameObject.activeSelf && p.Item2.gameObject.activeSelf)) Touch(a, b, "OnTriggerExit");
        }

        static void Touch(Collider a, Collider b, string message)
        {
            if (a.gameObject.activeSelf) Send(new[] { a.gameObject }, message, b, SendMessageOptions.DontRequireReceiver);
            if (b.gameObject.activeSelf) Send(new[] { b.gameObject }, message, a, SendMessageOptions.DontRequireReceiver);
        }

        internal static void Destroy(Object obj, float t)
        {
            if (obj is null) return;
            doomed.Add((obj, Time.time + t));
        }

        static void DestroyNow(Object obj)
        {
            if (!obj) return;
            if (obj is GameObject go)
            {
                var all = go.transform.Descendants().Select(t => t.gameObject).ToList();
                go.transform.parent = null;
                foreach (var o in all)
                {
                    if (o.activeSelf) foreach (var b in o.components.OfType<MonoBehaviour>().Where(b => b.awoken && b.enabled)) Call(b, "OnDisable");
                    foreach (var b in o.components.OfType<MonoBehaviour>().Where(b => b.awoken)) Call(b, "OnDestroy");
                    foreach (var c in o.components) c.destroyed = true;
                    o.destroyed = true;
                    objects.Remove(o);
                    coroutines.RemoveAll(c => c.Owner.gameObject == o && c.Stop());
                    invokes.RemoveAll(i => i.Owner.gameObject == o);
                }
            }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour b && b.awoken)
                {
                    if (b.enabled && b.gameObject.activeSelf) Call(b, "OnDisable");
                    Call(b, "OnDestroy");
                    coroutines.RemoveAll(x => x.Owner == b && x.Stop());
                    invokes.RemoveAll(i => i.Owner == b);
                }
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            else obj.destroyed = true;
        }

        static void LoadPending()
        {
            if (pendingLoad != null)
            {
                string name = pendingLoad;
                pendingLoad = null;
                foreach (var o in objects.Where(o => !o.keep && !o.transform.parentT).ToList()) DestroyNow(o);
                touching.Clear();
                Application.loadedLevelName = name;
                Application.loadedLevel = Math.Max(0, sceneNames.IndexOf(name));
                Build(name);
            }
            foreach (var name in pendingAdditive.ToList()) { pendingAdditive.Remove(name); Build(name); }
        }

        // The builder sets up its objects as the editor would; they wake once it is done.
        static void Build(string name)
        {
            if (!builders.TryGetValue(name, out var build)) return;
            bool during = inFrame;
            inFrame = false;
            build();
            inFrame = during;
            foreach (var o in objects.ToList()) Wake(o);
        }

        // Instantiate: copies the object with its children and components; references into the
        // copied hierarchy point at the copies.
        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            if (!original) throw new ArgumentException("The thing you want to instantiate is null.");
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject root = CloneTree(source, null, map);
            root.name = source.name + "(Clone)";
            foreach (var c in map.Values.OfType<Component>().Where(c => !(c is Transform))) Remap(c, map);
            if (position.HasValue) root.transform.position = position.Value;
            if (rotation.HasValue) root.transform.rotation = rotation.Value;
            foreach (var t in root.transform.Descendants()) Wake(t.gameObject);
            return map[original];
        }

        static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name) { tag = source.tag, activeSelf = source.activeSelf };
            map[source] = go;
            map[source.transform] = go.transform;
            go.transform.parent = parent;
            go.transform.localPosition = source.transform.localPosition;
            go.transform.rotation = source.transform.rotation;
            go.transform.localScale = source.transform.localScale;
            foreach (var c in source.components.Skip(1).Where(c => !c.destroyed))
            {
                var copy = c.CloneFor(go);
                go.components.Add(copy);
                map[c] = copy;
            }
            foreach (var child in source.transform.children.ToList()) CloneTree(child.gameObject, go.transform, map);
            return go;
        }

        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var v = f.GetValue(c);
                    // Private fields are remapped as well, and references held in a List are not;
                    // Unity's Instantiate works on serialized fields, lists among them.
                    if (v is Object o && map.TryGetValue(o, out var n)) f.SetValue(c, n);
                    else if (v is Object[] arr && arr.Any(x => x is object && map.ContainsKey(x)))
                    {
                        var copy = (Object[])arr.Clone();
                        for (int i = 0; i < copy.Length; i++) if (copy[i] is object && map.TryGetValue(copy[i], out var m)) copy[i] = m;
                        f.SetValue(c, copy);
                    }
                }
        }
    }
}
