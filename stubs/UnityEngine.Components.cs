// Stand-in for Unity's built-in components: Camera, Animator, ParticleSystem, colliders,
// CharacterController, Physics (raycasts against collider boxes, trigger callbacks each fixed step),
// SpriteRenderer, Sprite, audio, TextMesh, Canvas, CanvasGroup, RectTransform: only the members the game
// calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    // ---- camera ----

    /// <summary>Projects as a perspective camera (60 degrees) looking along its own forward axis.</summary>
    public partial class Camera : Behaviour
    {
        const float fieldOfView = 60f;

        /// <summary>The first enabled camera tagged "MainCamera" (else the first enabled camera).</summary>
        public static Camera main
        {
            get
            {
                Camera[] all = FindObjectsOfType<Camera>();
                return all.FirstOrDefault(c => c.CompareTag("MainCamera")) ?? all.FirstOrDefault();
            }
        }

        float Aspect { get { return (float)Screen.width / Screen.height; } }
        float HalfHeight(float dist) { return Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * Math.Max(dist, 1e-4f); }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 rel = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float h = HalfHeight(rel.z);
            float sx = Screen.width * 0.5f + rel.x / (h * Aspect) * Screen.width * 0.5f;
            float sy = Screen.height * 0.5f + rel.y / h * Screen.height * 0.5f;
            return new Vector3(sx, sy, rel.z);
        }

        internal Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float h = HalfHeight(position.z);
            float x = (position.x - Screen.width * 0.5f) / (Screen.width * 0.5f) * h * Aspect;
            float y = (position.y - Screen.height * 0.5f) / (Screen.height * 0.5f) * h;
            return transform.position + transform.rotation * new Vector3(x, y, position.z);
        }
    }

    // ---- animation ----
    public partial struct AnimatorStateInfo
    {
        internal int nameHash;
        /// <summary>A state's tag is its name here (no controller assets exist).</summary>
        public int tagHash { get { return nameHash; } }
    }

    /// <summary>
    /// No controller assets: the current state is the one last played (Play/CrossFade); parameters and
    /// triggers are kept.
    /// </summary>
    public partial class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly HashSet<string> triggers = new HashSet<string>();
        string state = "";

        public static int StringToHash(string name)
        {
            unchecked
            {
                uint h = 2166136261;
                foreach (char c in name ?? "") { h ^= c; h *= 16777619; }
                return (int)h;
            }
        }

        public void Play(string stateName) { state = stateName ?? ""; }
        public void CrossFade(string stateName, float transitionDuration, int layer, float normalizedTime) { Play(stateName); }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { nameHash = StringToHash(state) }; }

        public void SetTrigger(string name) { triggers.Add(name); }
        public void SetBool(string name, bool value) { bools[name] = value; }
    }

    /// <summary>
    /// Play/Stop/Pause state and a clock (game time); nothing is drawn. Play on an inactive object does
    /// nothing; Play after Pause continues from where it paused.
    /// </summary>
    public partial class ParticleSystem : Component
    {
        bool playing, paused;
        float simulated;

        public bool isPlaying { get { return playing && !paused && gameObject.activeInHierarchy; } }

        public void Play()
        {
            if (!gameObject.activeInHierarchy) return;
            playing = true;
            paused = false;
        }
        public void Stop() { playing = false; paused = false; }
        public void Pause() { if (playing) paused = true; }
        public void Clear() { simulated = 0f; }
        public void Simulate(float t, bool withChildren, bool restart) { simulated = restart ? t : simulated + t; }
    }

    // ---- physics ----

    /// <summary>A collider's world box: its transform's position and lossy scale (size 1 by default).</summary>
    public partial class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        internal virtual Vector3 LocalSize { get { return Vector3.one; } }
        internal Bounds bounds
        {
            get
            {
                Transform t = transform;
                Vector3 s = t.lossyScale;
                return new Bounds(t.position, Vector3.Scale(LocalSize, new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z))));
            }
        }
    }

    public partial class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
        internal override Vector3 LocalSize { get { return size; } }
    }

    public partial class SphereCollider : Collider { }

    /// <summary>Move translates the object.</summary>
    public partial class CharacterController : Collider
    {
        internal override Vector3 LocalSize { get { return new Vector3(1f, 2f, 1f); } }
        public void Move(Vector3 motion) { transform.position += motion; }
    }

    public partial struct RaycastHit
    {
        public float distance;
    }

    /// <summary>
    /// Raycasts hit collider boxes (not one the ray starts in). Each fixed step, every pair of enabled
    /// colliders on active objects where one is a trigger and the boxes overlap gets
    /// OnTriggerEnter/Stay/Exit(Collider) on both sides (disabled scripts too, as Unity).
    /// </summary>
    public static partial class Physics
    {
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        static IEnumerable<Collider> AllColliders()
        {
            foreach (GameObject go in World.objects.ToArray())
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                foreach (Component c in go.components)
                    if (c is Collider col && !col.destroyed && col.enabled) yield return col;
            }
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            bool hit = false;
            foreach (Collider c in AllColliders())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                Bounds b = c.bounds;
                if (b.Contains(origin)) continue;
                if (!b.IntersectRay(origin, direction, out float d) || d > maxDistance) continue;
                if (!hit || d < hitInfo.distance) hitInfo = new RaycastHit { distance = d };
                hit = true;
            }
            return hit;
        }

        /// <summary>One fixed step: the trigger callbacks.</summary>
        internal static void Step()
        {
            Collider[] cols = AllColliders().ToArray();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < cols.Length; i++)
            {
                for (int j = i + 1; j < cols.Length; j++)
                {
                    Collider a = cols[i], b = cols[j];
                    if (!a.isTrigger && !b.isTrigger) continue;
                    if (a.gameObject == b.gameObject) continue;
                    if (!a.bounds.Intersects(b.bounds)) continue;
                    now.Add((a, b));
                }
            }
            foreach (var p in now.ToArray())
            {
                string msg = touching.Contains(p) ? "OnTriggerStay" : "OnTriggerEnter";
                Send(p.Item1, p.Item2, msg);
                Send(p.Item2, p.Item1, msg);
            }
            foreach (var p in touching)
            {
                if (now.Contains(p)) continue;
                Send(p.Item1, p.Item2, "OnTriggerExit");
                Send(p.Item2, p.Item1, "OnTriggerExit");
            }
            touching = now;
        }

        static void Send(Collider self, Collider other, string msg)
        {
            if (self.destroyed || other.destroyed && msg != "OnTriggerExit") return;
            GameObject go = self.gameObject;
            if (go == null || go.destroyed || !go.activeInHierarchy) return;
            foreach (Component c in go.components.ToArray())
            {
                if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
                var m = World.FindMethod(c.GetType(), msg, 1);
                if (m == null || !m.GetParameters()[0].ParameterType.IsAssignableFrom(typeof(Collider))) continue;
                World.Invoke(m, c, new object[] { other });
            }
        }

        internal static void Reset() { touching = new HashSet<(Collider, Collider)>(); }
    }

    // ---- rendering, audio, text ----
    public partial class Sprite : Object { }

    public partial class SpriteRenderer : Component
    {
        public Color color = Color.white;
    }

    public partial class TextMesh : Component
    {
        public string text = "";
    }

    public partial class AudioClip : Object { }

    public partial class AudioSource : Behaviour
    {
        bool playing;
        public AudioClip clip;
        public bool loop;
        public bool isPlaying { get { return playing && !AudioListener.pause; } }
        /// <summary>The clip of the last PlayOneShot (nothing is heard).</summary>
        public AudioClip lastOneShot { get; private set; }
        public void Play() { playing = true; }
        public void Stop() { playing = false; }
        public void PlayOneShot(AudioClip clip) { lastOneShot = clip; }
    }

    public partial class AudioListener : Behaviour
    {
        public static bool pause;
    }

    // ---- canvas (uGUI's engine side) ----
    public partial class Canvas : Behaviour
    {
        public Camera worldCamera;
    }

    public partial class CanvasGroup : Behaviour
    {
        public float alpha = 1f;
    }

    public partial class RectTransform : Transform
    {
        public Vector2 sizeDelta = new Vector2(100f, 100f);
    }

    public static partial class RectTransformUtility
    {
        /// <summary>The screen point in the rect's local space (through cam, or screen = world without one).</summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = new Vector2(0f, 0f);
            if (rect == null) return false;
            Vector3 world = cam != null
                ? cam.ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, rect.position.z - cam.transform.position.z))
                : (Vector3)screenPoint;
            localPoint = rect.InverseTransformPoint(world);
            return true;
        }
    }
}
