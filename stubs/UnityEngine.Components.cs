// Stand-in for Unity's built-in components: Camera, Animator, ParticleSystem, colliders,
// CharacterController, Rigidbody, Physics (raycasts against collider boxes, trigger callbacks each
// fixed step), renderers, sprites, textures, materials, audio, TextMesh, Canvas, CanvasGroup,
// RectTransform: only the members the game calls and their obvious companions.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    // ---- camera ----
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

    /// <summary>Projects as an unrotated camera (orthographic, or perspective with fieldOfView).</summary>
    public partial class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public bool orthographic;
        public float orthographicSize = 5f;
        public float nearClipPlane = 0.3f, farClipPlane = 1000f;
        public float depth;
        public int cullingMask = -1;
        public Color backgroundColor = Color.black;
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public Rect rect = new Rect(0, 0, 1, 1);

        /// <summary>The first enabled camera tagged "MainCamera" (else the first enabled camera).</summary>
        public static Camera main
        {
            get
            {
                Camera[] all = allCameras;
                return all.FirstOrDefault(c => c.CompareTag("MainCamera")) ?? all.FirstOrDefault();
            }
        }
        public static Camera current { get { return main; } }
        public static Camera[] allCameras { get { return FindObjectsOfType<Camera>(); } }
        public static int allCamerasCount { get { return allCameras.Length; } }

        public float aspect { get { return (float)pixelWidth / pixelHeight; } }
        public int pixelWidth { get { return Screen.width; } }
        public int pixelHeight { get { return Screen.height; } }

        float UnitsPerHalfHeight(float dist)
        {
            return orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * Math.Max(dist, 1e-4f);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 rel = transform.InverseTransformPoint(position);
            float h = UnitsPerHalfHeight(rel.z);
            float sx = Screen.width * 0.5f + rel.x / (h * aspect) * Screen.width * 0.5f;
            float sy = Screen.height * 0.5f + rel.y / h * Screen.height * 0.5f;
            return new Vector3(sx, sy, rel.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float h = UnitsPerHalfHeight(position.z);
            float x = (position.x - Screen.width * 0.5f) / (Screen.width * 0.5f) * h * aspect;
            float y = (position.y - Screen.height * 0.5f) / (Screen.height * 0.5f) * h;
            return transform.TransformPoint(new Vector3(x, y, position.z));
        }
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 s = WorldToScreenPoint(position);
            return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 position) { return ScreenToWorldPoint(new Vector3(position.x * Screen.width, position.y * Screen.height, position.z)); }
        public Vector3 ScreenToViewportPoint(Vector3 position) { return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z); }
        public Vector3 ViewportToScreenPoint(Vector3 position) { return new Vector3(position.x * Screen.width, position.y * Screen.height, position.z); }
        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 near = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            Vector3 far = ScreenToWorldPoint(new Vector3(position.x, position.y, farClipPlane));
            return new Ray(near, far - near);
        }
    }

    // ---- animation ----
    public partial struct AnimatorStateInfo
    {
        internal int nameHash;
        internal float normTime;
        internal float len;
        internal float spd;
        public int fullPathHash { get { return nameHash; } }
        public int shortNameHash { get { return nameHash; } }
        /// <summary>A state's tag is its name here (no controller assets exist).</summary>
        public int tagHash { get { return nameHash; } }
        public float normalizedTime { get { return normTime; } }
        public float length { get { return len; } }
        public float speed { get { return spd; } }
        public bool loop { get { return false; } }
        public bool IsName(string name) { return Animator.StringToHash(name) == nameHash || Animator.StringToHash(LastSegment(name)) == nameHash; }
        public bool IsTag(string tag) { return IsName(tag); }
        static string LastSegment(string n) { int i = n.LastIndexOf('.'); return i < 0 ? n : n.Substring(i + 1); }
    }

    public partial class RuntimeAnimatorController : Object { }

    /// <summary>
    /// No controller assets: the current state is the one last played (Play/CrossFade); its
    /// normalizedTime runs from 0 at 1 per second times speed. Parameters are kept and read back.
    /// </summary>
    public partial class Animator : Behaviour
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly HashSet<string> triggers = new HashSet<string>();
        string state = "";
        float stateStart;
        public float speed = 1f;
        public RuntimeAnimatorController runtimeAnimatorController;
        public bool applyRootMotion;
        public AnimatorUpdateMode updateMode;

        public string currentState { get { return state; } }
        public IEnumerable<string> pendingTriggers { get { return triggers; } }

        public static int StringToHash(string name)
        {
            unchecked
            {
                uint h = 2166136261;
                foreach (char c in name ?? "") { h ^= c; h *= 16777619; }
                return (int)h;
            }
        }

        public void Play(string stateName) { Play(stateName, -1, 0f); }
        public void Play(string stateName, int layer) { Play(stateName, layer, 0f); }
        public void Play(string stateName, int layer, float normalizedTime)
        {
            state = stateName ?? "";
            stateStart = (updateMode == AnimatorUpdateMode.UnscaledTime ? Time.unscaledTime : Time.time) - (float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime);
        }
        public void Play(int stateNameHash, int layer = -1, float normalizedTime = 0f) { Play(stateNameHash.ToString(), layer, normalizedTime); }
        public void CrossFade(string stateName, float transitionDuration) { Play(stateName, -1, 0f); }
        public void CrossFade(string stateName, float transitionDuration, int layer) { Play(stateName, layer, 0f); }
        public void CrossFade(string stateName, float transitionDuration, int layer, float normalizedTime) { Play(stateName, layer, float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime); }
        public void CrossFadeInFixedTime(string stateName, float transitionDuration) { Play(stateName); }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            float now = updateMode == AnimatorUpdateMode.UnscaledTime ? Time.unscaledTime : Time.time;
            return new AnimatorStateInfo { nameHash = StringToHash(state), normTime = Math.Max(0f, (now - stateStart) * speed), len = 1f, spd = speed };
        }
        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(); }
        public bool IsInTransition(int layerIndex) { return false; }

        public void SetTrigger(string name) { triggers.Add(name); }
        public void SetTrigger(int id) { triggers.Add(id.ToString()); }
        public void ResetTrigger(string name) { triggers.Remove(name); }
        public bool GetTrigger(string name) { return triggers.Contains(name); }
        public void SetBool(string name, bool value) { bools[name] = value; }
        public void SetBool(int id, bool value) { bools[id.ToString()] = value; }
        public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
        public void SetFloat(string name, float value) { floats[name] = value; }
        public void SetFloat(int id, float value) { floats[id.ToString()] = value; }
        public float GetFloat(string name) { return floats.TryGetValue(name, out float v) ? v : 0f; }
        public void SetInteger(string name, int value) { ints[name] = value; }
        public void SetInteger(int id, int value) { ints[id.ToString()] = value; }
        public int GetInteger(string name) { return ints.TryGetValue(name, out int v) ? v : 0; }
        public void Rebind() { state = ""; triggers.Clear(); }
        public void Update(float deltaTime) { }
    }

    public enum AnimatorUpdateMode { Normal = 0, AnimatePhysics = 1, UnscaledTime = 2 }

    public partial class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }
        public bool Play() { isPlaying = true; return true; }
        public bool Play(string animation) { isPlaying = true; return true; }
        public void Stop() { isPlaying = false; }
    }

    /// <summary>
    /// Play/Stop/Pause state and a clock (game time); nothing is drawn. Play on an inactive object does
    /// nothing; Play after Pause continues from where it paused.
    /// </summary>
    public partial class ParticleSystem : Component
    {
        bool playing, paused;
        float playedAt, pausedElapsed;
        public float duration = 5f;
        public bool loop = true;
        public bool playOnAwake = true;
        public float playbackSpeed = 1f;
        public float startDelay;
        public int particleCount { get { return isPlaying ? 1 : 0; } }
        public float simulatedTime { get; private set; }

        public bool isPlaying { get { return playing && !paused && gameObject.activeInHierarchy && (loop || time < duration); } }
        public bool isPaused { get { return playing && paused; } }
        public bool isStopped { get { return !playing; } }
        public bool isEmitting { get { return isPlaying; } }
        public float time
        {
            get { return !playing ? 0f : paused ? pausedElapsed : Time.time - playedAt; }
            set { if (paused) pausedElapsed = value; else playedAt = Time.time - value; }
        }

        public void Play() { Play(true); }
        public void Play(bool withChildren)
        {
            if (!gameObject.activeInHierarchy) return;
            if (playing && paused) { paused = false; playedAt = Time.time - pausedElapsed; }
            else if (!playing) { playing = true; paused = false; playedAt = Time.time; }
            if (withChildren) foreach (ParticleSystem p in Children()) p.Play(false);
        }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren)
        {
            playing = false; paused = false;
            if (withChildren) foreach (ParticleSystem p in Children()) p.Stop(false);
        }
        public void Pause() { Pause(true); }
        public void Pause(bool withChildren)
        {
            if (playing && !paused) { pausedElapsed = Time.time - playedAt; paused = true; }
            if (withChildren) foreach (ParticleSystem p in Children()) p.Pause(false);
        }
        public void Clear() { Clear(true); }
        public void Clear(bool withChildren) { simulatedTime = 0f; }
        public void Simulate(float t) { Simulate(t, true, true); }
        public void Simulate(float t, bool withChildren) { Simulate(t, withChildren, true); }
        public void Simulate(float t, bool withChildren, bool restart)
        {
            simulatedTime = restart ? t : simulatedTime + t;
            if (withChildren) foreach (ParticleSystem p in Children()) p.Simulate(t, false, restart);
        }
        public void Emit(int count) { }
        public bool IsAlive() { return isPlaying; }
        public bool IsAlive(bool withChildren) { return isPlaying; }
        IEnumerable<ParticleSystem> Children() { return GetComponentsInChildren<ParticleSystem>(true).Where(p => p != this); }
    }

    // ---- physics ----
    public partial class PhysicMaterial : Object { }

    /// <summary>A collider's world box: its transform's position and lossy scale (size 1 by default).</summary>
    public partial class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public PhysicMaterial material, sharedMaterial;
        public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }
        protected virtual Vector3 LocalCenter { get { return Vector3.zero; } }
        protected virtual Vector3 LocalSize { get { return Vector3.one; } }
        public Bounds bounds
        {
            get
            {
                Transform t = transform;
                Vector3 s = t.lossyScale;
                Vector3 size = Vector3.Scale(LocalSize, new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)));
                return new Bounds(t.TransformPoint(LocalCenter), size);
            }
        }
        public Vector3 ClosestPointOnBounds(Vector3 position)
        {
            Bounds b = bounds;
            return new Vector3(Mathf.Clamp(position.x, b.min.x, b.max.x), Mathf.Clamp(position.y, b.min.y, b.max.y), Mathf.Clamp(position.z, b.min.z, b.max.z));
        }
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            if (!bounds.IntersectRay(ray, out float d) || d > maxDistance) return false;
            hitInfo = new RaycastHit { collider = this, distance = d, point = ray.GetPoint(d), normal = -ray.direction };
            return true;
        }
    }

    public partial class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;
        protected override Vector3 LocalCenter { get { return center; } }
        protected override Vector3 LocalSize { get { return size; } }
    }

    public partial class SphereCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;
        protected override Vector3 LocalCenter { get { return center; } }
        protected override Vector3 LocalSize { get { return Vector3.one * radius * 2f; } }
    }

    public partial class CapsuleCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;
        public float height = 2f;
        public int direction = 1;
        protected override Vector3 LocalCenter { get { return center; } }
        protected override Vector3 LocalSize { get { return new Vector3(radius * 2f, Math.Max(height, radius * 2f), radius * 2f); } }
    }

    public partial class MeshCollider : Collider { }

    [Flags]
    public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

    /// <summary>Move translates; it is grounded when a downward move ends overlapping a solid collider.</summary>
    public partial class CharacterController : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;
        public float height = 2f;
        public float slopeLimit = 45f;
        public float stepOffset = 0.3f;
        public float skinWidth = 0.08f;
        public bool detectCollisions = true;
        public bool isGrounded { get; private set; }
        public Vector3 velocity { get; private set; }
        public CollisionFlags collisionFlags { get; private set; }
        protected override Vector3 LocalCenter { get { return center; } }
        protected override Vector3 LocalSize { get { return new Vector3(radius * 2f, Math.Max(height, radius * 2f), radius * 2f); } }

        public CollisionFlags Move(Vector3 motion)
        {
            transform.position += motion;
            velocity = Time.deltaTime > 0f ? motion / Time.deltaTime : Vector3.zero;
            isGrounded = false;
            if (motion.y < 0f)
            {
                Bounds me = bounds;
                isGrounded = Physics.AllColliders().Any(c => c != this && !c.isTrigger && c.bounds.Intersects(me));
            }
            collisionFlags = isGrounded ? CollisionFlags.Below : CollisionFlags.None;
            return collisionFlags;
        }
        public bool SimpleMove(Vector3 speed)
        {
            Move(speed * Time.deltaTime);
            return isGrounded;
        }
    }

    public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }
    public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

    /// <summary>Velocity moves the body each fixed step (no gravity simulation unless useGravity).</summary>
    public partial class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public float mass = 1f;
        public float drag;
        public float angularDrag = 0.05f;
        public bool useGravity = true;
        public bool isKinematic;
        public RigidbodyConstraints constraints;
        public Vector3 position { get { return transform.position; } set { transform.position = value; } }
        public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
        public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
        public void AddForce(Vector3 force, ForceMode mode)
        {
            if (mode == ForceMode.Impulse) velocity += force / mass;
            else if (mode == ForceMode.VelocityChange) velocity += force;
            else velocity += force / (mode == ForceMode.Acceleration ? 1f : mass) * Time.fixedDeltaTime;
        }
        public void MovePosition(Vector3 p) { transform.position = p; }
        public void MoveRotation(Quaternion r) { transform.rotation = r; }
        public void Sleep() { velocity = Vector3.zero; }
        public void WakeUp() { }
        internal void Step()
        {
            if (isKinematic) return;
            if (useGravity) velocity += Physics.gravity * Time.deltaTime;
            transform.position += velocity * Time.deltaTime;
        }
    }

    public partial struct RaycastHit
    {
        public Vector3 point;
        public Vector3 normal;
        public float distance;
        public Collider collider;
        public Transform transform { get { return collider != null ? collider.transform : null; } }
        public Rigidbody rigidbody { get { return collider != null ? collider.attachedRigidbody : null; } }
    }

    public enum QueryTriggerInteraction { UseGlobal = 0, Ignore = 1, Collide = 2 }

    /// <summary>
    /// Raycasts hit collider boxes. Each fixed step, every pair of enabled colliders on active objects
    /// where one is a trigger and the boxes overlap gets OnTriggerEnter/Stay/Exit(Collider) on both sides.
    /// </summary>
    public static partial class Physics
    {
        public const int DefaultRaycastLayers = -5;
        public const int AllLayers = -1;
        public const int IgnoreRaycastLayer = 4;
        public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
        public static bool queriesHitTriggers = true;

        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static IEnumerable<Collider> AllColliders()
        {
            foreach (GameObject go in World.objects.ToArray())
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                foreach (Component c in go.components)
                    if (c is Collider col && !col.destroyed && col.enabled) yield return col;
            }
        }

        public static bool Raycast(Vector3 origin, Vector3 direction) { return Raycast(origin, direction, out _, Mathf.Infinity, DefaultRaycastLayers); }
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) { return Raycast(origin, direction, out _, maxDistance, DefaultRaycastLayers); }
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) { return Raycast(origin, direction, out _, maxDistance, layerMask); }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) { return Raycast(origin, direction, out hitInfo, Mathf.Infinity, DefaultRaycastLayers); }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) { return Raycast(origin, direction, out hitInfo, maxDistance, DefaultRaycastLayers); }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            return Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask);
        }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, Mathf.Infinity, DefaultRaycastLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { return Raycast(ray, out hitInfo, maxDistance, DefaultRaycastLayers); }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            RaycastHit[] hits = RaycastAll(ray, maxDistance, layerMask);
            hitInfo = hits.Length > 0 ? hits[0] : new RaycastHit();
            return hits.Length > 0;
        }
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            var hits = new List<RaycastHit>();
            foreach (Collider c in AllColliders())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                if (c.isTrigger && !queriesHitTriggers) continue;
                if (c.bounds.Contains(ray.origin)) continue; // as Unity: not a collider the ray starts inside
                if (c.Raycast(ray, out RaycastHit h, maxDistance)) hits.Add(h);
            }
            return hits.OrderBy(h => h.distance).ToArray();
        }
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            return RaycastAll(new Ray(origin, direction), maxDistance, layerMask);
        }
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = AllLayers)
        {
            var probe = new Bounds(position, Vector3.one * radius * 2f);
            return AllColliders().Where(c => (layerMask & (1 << c.gameObject.layer)) != 0 && c.bounds.Intersects(probe)).ToArray();
        }
        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true) { }

        /// <summary>One fixed step: bodies move, then trigger callbacks.</summary>
        internal static void Step()
        {
            foreach (GameObject go in World.objects.ToArray())
                if (!go.destroyed && go.activeInHierarchy)
                    foreach (Component c in go.components.ToArray())
                        if (c is Rigidbody rb && !rb.destroyed) rb.Step();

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
                Notify(p.Item1, p.Item2, msg);
            }
            foreach (var p in touching)
            {
                if (now.Contains(p)) continue;
                Notify(p.Item1, p.Item2, "OnTriggerExit");
            }
            touching = now;
        }

        static void Notify(Collider a, Collider b, string msg)
        {
            Send(a, b, msg);
            Send(b, a, msg);
        }

        static void Send(Collider self, Collider other, string msg)
        {
            if (self.destroyed || other.destroyed && msg != "OnTriggerExit") return;
            GameObject go = self.gameObject;
            if (go == null || go.destroyed || !go.activeInHierarchy) return;
            foreach (Component c in go.components.ToArray())
            {
                // as Unity, disabled scripts get trigger messages too
                if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
                var m = World.FindMethod(c.GetType(), msg, 1);
                if (m == null || !m.GetParameters()[0].ParameterType.IsAssignableFrom(typeof(Collider))) continue;
                World.Invoke(m, c, new object[] { other });
            }
        }

        internal static void Reset() { touching = new HashSet<(Collider, Collider)>(); }
    }

    // ---- rendering ----
    public partial class Shader : Object
    {
        public static Shader Find(string name) { return new Shader { name = name }; }
        public static int PropertyToID(string name) { return Animator.StringToHash(name); }
    }

    public partial class Texture : Object
    {
        public int width { get; set; }
        public int height { get; set; }
    }
    public partial class Texture2D : Texture
    {
        internal Texture2D() { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public bool LoadImage(byte[] data) { return data != null && data.Length > 0; }
        public void Apply() { }
    }
    public partial class RenderTexture : Texture
    {
        internal RenderTexture() { }
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
    }

    public partial class Material : Object
    {
        readonly Dictionary<string, object> props = new Dictionary<string, object>();
        public Shader shader;
        internal Material() { }
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { shader = source?.shader; color = source?.color ?? Color.white; }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public int renderQueue;
        public void SetColor(string name, Color value) { props[name] = value; }
        public Color GetColor(string name) { return props.TryGetValue(name, out object v) && v is Color c ? c : Color.white; }
        public void SetFloat(string name, float value) { props[name] = value; }
        public float GetFloat(string name) { return props.TryGetValue(name, out object v) && v is float f ? f : 0f; }
        public void SetTexture(string name, Texture value) { props[name] = value; }
        public Texture GetTexture(string name) { return props.TryGetValue(name, out object v) ? v as Texture : null; }
        public bool HasProperty(string name) { return true; }
    }

    public partial class Sprite : Object
    {
        public Texture2D texture { get; set; }
        public Rect rect { get; set; }
        public Bounds bounds { get { return new Bounds(Vector3.zero, new Vector3(rect.width / 100f, rect.height / 100f, 0f)); } }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture, rect = rect }; }
    }

    public partial class Renderer : Component
    {
        Material mat;
        public bool enabled = true;
        public int sortingOrder;
        public string sortingLayerName = "Default";
        public int sortingLayerID;
        public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
        public Material material { get { return mat ?? (mat = new Material((Shader)null)); } set { mat = value; } }
        public Material sharedMaterial { get { return material; } set { mat = value; } }
        public Material[] materials { get { return new[] { material }; } set { mat = value != null && value.Length > 0 ? value[0] : null; } }
        public Material[] sharedMaterials { get { return materials; } set { materials = value; } }
        public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
    }
    public partial class MeshRenderer : Renderer { }
    public partial class SkinnedMeshRenderer : Renderer { }
    public partial class LineRenderer : Renderer { }
    public partial class TrailRenderer : Renderer { public float time = 5f; public void Clear() { } }
    public partial class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool flipX, flipY;
    }
    public partial class MeshFilter : Component { }

    public enum TextAnchor { UpperLeft = 0, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum TextAlignment { Left = 0, Center = 1, Right = 2 }
    public enum FontStyle { Normal = 0, Bold = 1, Italic = 2, BoldAndItalic = 3 }
    public partial class Font : Object { }

    public partial class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
        public int fontSize;
        public float characterSize = 1f;
        public TextAnchor anchor;
        public TextAlignment alignment;
        public Font font;
    }

    // ---- audio ----
    public partial class AudioClip : Object
    {
        public float length { get; set; }
        public int samples { get; set; }
    }

    public partial class AudioSource : Behaviour
    {
        bool playing;
        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop;
        public bool mute;
        public bool playOnAwake = true;
        public float time;
        public bool isPlaying { get { return playing && !AudioListener.pause; } }
        public AudioClip lastOneShot { get; private set; }
        public void Play() { playing = clip != null || true; }
        public void Play(ulong delay) { Play(); }
        public void PlayDelayed(float delay) { Play(); }
        public void Stop() { playing = false; }
        public void Pause() { playing = false; }
        public void UnPause() { playing = true; }
        public void PlayOneShot(AudioClip clip) { lastOneShot = clip; }
        public void PlayOneShot(AudioClip clip, float volumeScale) { lastOneShot = clip; }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
    }

    public partial class AudioListener : Behaviour
    {
        public static bool pause;
        public static float volume = 1f;
    }

    // ---- canvas (uGUI's engine side) ----
    public enum RenderMode { ScreenSpaceOverlay = 0, ScreenSpaceCamera = 1, WorldSpace = 2 }

    public partial class Canvas : Behaviour
    {
        public Camera worldCamera;
        public RenderMode renderMode;
        public int sortingOrder;
        public string sortingLayerName = "Default";
        public float scaleFactor = 1f;
        public float planeDistance = 100f;
        public bool overrideSorting;
        public bool isRootCanvas { get { return transform.parent == null || transform.parent.GetComponentInParent<Canvas>() == null; } }
        public static void ForceUpdateCanvases() { }
    }

    public partial class CanvasGroup : Behaviour
    {
        public float alpha = 1f;
        public bool interactable = true;
        public bool blocksRaycasts = true;
        public bool ignoreParentGroups;
    }

    public partial class CanvasRenderer : Component
    {
        public float alpha = 1f;
        public void SetAlpha(float a) { alpha = a; }
        public float GetAlpha() { return alpha; }
        public void SetColor(Color c) { }
    }

    public partial class RectTransform : Transform
    {
        public Vector2 sizeDelta = new Vector2(100f, 100f);
        public Vector2 anchorMin = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax = new Vector2(0.5f, 0.5f);
        public Vector2 pivot = new Vector2(0.5f, 0.5f);
        public enum Axis { Horizontal = 0, Vertical = 1 }
        public enum Edge { Left = 0, Right = 1, Top = 2, Bottom = 3 }

        public Vector2 anchoredPosition { get { return new Vector2(localPos.x, localPos.y); } set { localPos = new Vector3(value.x, value.y, localPos.z); } }
        public Vector3 anchoredPosition3D { get { return localPos; } set { localPos = value; } }
        public Rect rect { get { return new Rect(-pivot.x * sizeDelta.x, -pivot.y * sizeDelta.y, sizeDelta.x, sizeDelta.y); } }
        public Vector2 offsetMin
        {
            get { return anchoredPosition - Vector2.Scale(sizeDelta, pivot); }
            set { Vector2 d = value - offsetMin; sizeDelta -= d; anchoredPosition += Vector2.Scale(d, Vector2.one - pivot); }
        }
        public Vector2 offsetMax
        {
            get { return anchoredPosition + Vector2.Scale(sizeDelta, Vector2.one - pivot); }
            set { Vector2 d = value - offsetMax; sizeDelta += d; anchoredPosition += Vector2.Scale(d, pivot); }
        }
        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            if (axis == Axis.Horizontal) sizeDelta = new Vector2(size, sizeDelta.y); else sizeDelta = new Vector2(sizeDelta.x, size);
        }
        public void GetWorldCorners(Vector3[] fourCornersArray)
        {
            Rect r = rect;
            fourCornersArray[0] = TransformPoint(new Vector3(r.xMin, r.yMin, 0));
            fourCornersArray[1] = TransformPoint(new Vector3(r.xMin, r.yMax, 0));
            fourCornersArray[2] = TransformPoint(new Vector3(r.xMax, r.yMax, 0));
            fourCornersArray[3] = TransformPoint(new Vector3(r.xMax, r.yMin, 0));
        }
    }

    public static partial class RectTransformUtility
    {
        /// <summary>The screen point in the rect's local space (through cam, or screen = world without one).</summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = Vector2.zero;
            if (rect == null) return false;
            Vector3 world = cam != null ? cam.ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, rect.position.z - cam.transform.position.z)) : (Vector3)screenPoint;
            localPoint = rect.InverseTransformPoint(world);
            return true;
        }
        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = cam != null ? cam.ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, rect.position.z - cam.transform.position.z)) : (Vector3)screenPoint;
            return true;
        }
        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint) { return RectangleContainsScreenPoint(rect, screenPoint, null); }
        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
        {
            return ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out Vector2 p) && rect.rect.Contains(p);
        }
        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint) { return cam != null ? (Vector2)cam.WorldToScreenPoint(worldPoint) : (Vector2)worldPoint; }
    }
}

namespace UnityEngine.SocialPlatforms
{
    /// <summary>Stand-in for Unity's social platform API (only named in a using line).</summary>
    public partial interface ISocialPlatform { }
    public partial interface ILocalUser { bool authenticated { get; } }
}
