// Stand-in for the Unity engine's built-in components (UnityEngine: Renderer, Material, TextMesh,
// Light, Camera, GUITexture, ParticleEmitter, AudioSource, Animation, Collider, CharacterController,
// Rigidbody). Rendering, sound and animation are records, not output; physics is plain box bounds.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object { }
    public class MovieTexture : Texture
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        public void SetTextureOffset(string propertyName, Vector2 offset) => offsets[propertyName] = offset;
        public Vector2 GetTextureOffset(string propertyName) => offsets.TryGetValue(propertyName, out var o) ? o : Vector2.zero;
        internal Material Copy()
        {
            var m = (Material)MemberwiseClone();
            m.offsets = new Dictionary<string, Vector2>(offsets);
            return m;
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
        // Whether a camera drew it last frame: the engine's record for OnBecameVisible.
        internal bool drawn;
        internal override Component CloneFor(GameObject owner)
        {
            var r = (Renderer)base.CloneFor(owner);
            r.material = material.Copy();
            r.drawn = false;
            return r;
        }
    }

    public class TextMesh : Component { public string text = ""; }
    public class Light : Behaviour { public float intensity = 1f; }
    public class Camera : Behaviour { }
    public class GUITexture : Behaviour { public Rect pixelInset; }
    public class ParticleEmitter : Component { public bool emit = true; }

    public class AudioSource : Behaviour
    {
        public float pitch = 1f;
        public bool isPlaying { get; private set; }
        // How many times Play was called: a record for the host.
        public int timesPlayed { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop here; in Unity it turns false by itself once the clip
        /// ends.
        /// </summary>
        public void Play() { isPlaying = true; timesPlayed++; }
        public void Stop() => isPlaying = false;
    }

    public static class AudioListener { public static float volume = 1f; }

    public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    public class AnimationState
    {
        public string name;
        public WrapMode wrapMode;
        public float speed = 1f;
        public int layer;
        public bool enabled;
    }

    public class Animation : Behaviour
    {
        internal Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public WrapMode wrapMode;
        public AnimationState this[string name]
        {
            get
            {
                // An unknown name creates a state here, so any name can play; Unity's indexer
                // gives null for a clip the Animation lacks.
                if (!states.TryGetValue(name, out var s)) states[name] = s = new AnimationState { name = name, wrapMode = wrapMode };
                return s;
            }
        }
        public bool isPlaying => states.Values.Any(s => s.enabled);
        public bool IsPlaying(string name) => states.TryGetValue(name, out var s) && s.enabled;
        public bool Play(string name)
        {
            int layer = this[name].layer;
            foreach (var s in states.Values.Where(s => s.layer == layer)) s.enabled = false;
            this[name].enabled = true;
            // Always true here; Unity's Play returns false when no clip has that name.
            return true;
        }
        /// <summary>
        /// Switches at once, where Unity fades over 0.3 seconds by default.
        /// </summary>
        public void CrossFade(string name) => Play(name);
        public void Blend(string name) => this[name].enabled = true;
        public void Stop(string name) => this[name].enabled = false;
        public void Stop() { foreach (var s in states.Values) s.enabled = false; }
        internal override Component CloneFor(GameObject owner)
        {
            var a = (Animation)base.CloneFor(owner);
            a.states = states.ToDictionary(kv => kv.Key, kv => new AnimationState { name = kv.Key, wrapMode = kv.Value.wrapMode, speed = kv.Value.speed, layer = kv.Value.layer, enabled = kv.Value.enabled });
            return a;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public Vector3 center;
        public Vector3 size = Vector3.one;
        public Rigidbody attachedRigidbody => GetComponent<Rigidbody>();
        internal Vector3 Min(Vector3 at) => at + center - size * 0.5f;
        internal Vector3 Max(Vector3 at) => at + center + size * 0.5f;
        internal static bool Overlap(Vector3 amin, Vector3 amax, Vector3 bmin, Vector3 bmax) =>
            amin.x < bmax.x - 1e-4f && bmin.x < amax.x - 1e-4f && amin.y < bmax.y - 1e-4f && bmin.y < amax.y - 1e-4f
            && amin.z < bmax.z - 1e-4f && bmin.z < amax.z - 1e-4f;
    }

    public class ControllerColliderHit
    {
        public Collider collider { get; internal set; }
        public CharacterController controller { get; internal set; }
        public Vector3 moveDirection { get; internal set; }
        public GameObject gameObject => collider.gameObject;
    }

    public class CharacterController : Collider
    {
        public bool isGrounded { get; private set; }
        public Vector3 velocity { get; private set; }
        public CharacterController() { size = new Vector3(1, 2, 1); }

        // Moves the transform, stopping on the top of a solid collider below; touches send
        // OnControllerColliderHit.
        public void Move(Vector3 motion)
        {
            Vector3 start = transform.position, end = start + motion;
            float bottom = Min(start).y;
            isGrounded = false;
            var hits = new List<Collider>();
            var solids = Engine.LiveColliders().Where(c => !c.isTrigger && c.gameObject != gameObject
                && !transform.Descendants().Contains(c.transform)).ToList();
            foreach (var c in solids)
            {
                Vector3 cmin = c.Min(c.transform.position), cmax = c.Max(c.transform.position);
                Vector3 emin = Min(end), emax = Max(end);
                bool across = emin.x < cmax.x && cmin.x < emax.x && emin.z < cmax.z && cmin.z < emax.z;
                // Only a landing on top is resolved: sideways or upward motion passes through
                // solids, which Unity's CharacterController would stop against.
                if (across && motion.y <= 0 && bottom >= cmax.y - 0.01f && emin.y < cmax.y)
                {
                    end.y += cmax.y - emin.y;
                    isGrounded = true;
                    hits.Add(c);
                }
            }
            transform.position = end;
            hits.AddRange(solids.Where(c => !hits.Contains(c) && Overlap(Min(end), Max(end), c.Min(c.transform.position), c.Max(c.transform.position))));
            velocity = Time.deltaTime > 0 ? (end - start) / Time.deltaTime : Vector3.zero;
            foreach (var c in hits)
                gameObject.SendMessage("OnControllerColliderHit", new ControllerColliderHit { collider = c, controller = this, moveDirection = (end - start).normalized }, SendMessageOptions.DontRequireReceiver);
        }
    }
}
