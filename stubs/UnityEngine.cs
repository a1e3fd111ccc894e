// Stand-in for Unity's core objects (UnityEngine.Object, GameObject, Component, Transform, Behaviour,
// MonoBehaviour, coroutines) and the frame loop that runs them: only the members the game calls.
// The host drives the loop (see Host.cs); there is no engine, renderer or scene file behind it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }
    public enum Space { World = 0, Self = 1 }

    public partial class Object
    {
        internal bool destroyed;
        internal bool dontDestroyOnLoad;
        string objName = "";
        static int nextInstanceID = 1;
        readonly int instanceID = nextInstanceID++;

        public virtual string name
        {
            get { return objName; }
            set { objName = value ?? ""; }
        }

        public override string ToString() { return name + " (" + GetType().FullName + ")"; }
        public override bool Equals(object other) { return ReferenceEquals(this, other) || (other is Object o && this == o); }
        public override int GetHashCode() { return instanceID; }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        public static bool operator ==(Object x, Object y)
        {
            bool xn = IsNull(x), yn = IsNull(y);
            if (xn || yn) return xn && yn;
            return ReferenceEquals(x, y);
        }
        public static bool operator !=(Object x, Object y) { return !(x == y); }
        public static implicit operator bool(Object exists) { return !IsNull(exists); }

        // ---- destroying ----
        /// <summary>Destroys obj at the end of the current frame (at once when called between frames).</summary>
        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            if (t > 0f) { World.delayedDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t)); return; }
            // inside a frame Unity destroys at the end of it; called by the host between frames, at once
            if (World.inFrame) { if (!World.endOfFrameDestroys.Contains(obj)) World.endOfFrameDestroys.Add(obj); return; }
            World.DestroyNow(obj);
        }
        public static void DestroyImmediate(Object obj) { if (!IsNull(obj)) World.DestroyNow(obj); }

        public static void DontDestroyOnLoad(Object target)
        {
            if (IsNull(target)) return;
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.dontDestroyOnLoad = true;
            else target.dontDestroyOnLoad = true;
        }

        // ---- instantiating ----
        /// <summary>A copy of the object (with its children and components), woken if active.</summary>
        public static T Instantiate<T>(T original) where T : Object { return (T)World.Clone(original, null); }

        // ---- finding (active objects only, as Unity) ----
        public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
        public static Object[] FindObjectsOfType(Type type)
        {
            var list = new List<Object>();
            foreach (GameObject go in World.objects.ToArray())
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                // When type is Object itself, this stub returns only the GameObjects and none of
                // their components, while Unity's FindObjectsOfType(typeof(Object)) returns the
                // components as well.
                if (type.IsAssignableFrom(typeof(GameObject))) { list.Add(go); continue; }
                foreach (Component c in go.components)
                {
                    if (c.destroyed || !type.IsInstanceOfType(c)) continue;
                    if (c is Behaviour b && !b.enabled) continue;
                    list.Add(c);
                }
            }
            return list.ToArray();
        }
        public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }
    }

    public partial class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal Transform transformComp;
        internal bool activeSelfFlag = true;
        /// <summary>Objects made by Resources.Load (prefab placeholders) are assets, not in the scene.</summary>
        internal bool isAsset;

        public string tag = "Untagged";
        public int layer;

        public GameObject(string name) : this(name, false) { }
        internal GameObject(string name, bool asset)
        {
            this.name = name;
            isAsset = asset;
            transformComp = new Transform();
            transformComp.go = this;
            this.components.Add(transformComp);
            if (!asset) World.objects.Add(this);
        }

        public Transform transform { get { return transformComp; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return activeSelfFlag; } }
        public bool activeInHierarchy
        {
            get
            {
                if (destroyed) return false;
                for (Transform t = transformComp; t != null; t = t.parentT)
                    if (!t.go.activeSelfFlag || t.go.isAsset) return false;
                return true;
            }
        }
        /// <summary>True for an asset (prefab) or anything below one: not in the scene.</summary>
        internal bool InAsset { get { for (Transform t = transformComp; t != null; t = t.parentT) if (t.go.isAsset) return true; return false; } }

        public void SetActive(bool value)
        {
            if (destroyed || activeSelfFlag == value) return;
            bool was = activeInHierarchy;
            activeSelfFlag = value;
            bool now = activeInHierarchy;
            if (was != now) World.PropagateActive(this, now);
        }
        public bool CompareTag(string tag) { return this.tag == tag; }

        // ---- components ----
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type componentType) { return World.AddComponent(this, componentType); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component[] GetComponents(Type type) { return components.Where(c => !c.destroyed && type.IsInstanceOfType(c)).ToArray(); }
        public T[] GetComponents<T>() { return components.Where(c => !c.destroyed && c is T).Cast<T>().ToArray(); }

        public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }
        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return null;
            Component c = GetComponent(type);
            if (c != null) return c;
            foreach (Transform ch in transformComp.children)
            {
                c = ch.go.GetComponentInChildren(type, includeInactive);
                if (c != null) return c;
            }
            return null;
        }
        public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T), false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
        {
            var list = new List<Component>();
            CollectInChildren(type, includeInactive, list);
            return list.ToArray();
        }
        void CollectInChildren(Type type, bool includeInactive, List<Component> list)
        {
            if (!includeInactive && !activeInHierarchy) return;
            list.AddRange(GetComponents(type));
            foreach (Transform ch in transformComp.children) ch.go.CollectInChildren(type, includeInactive, list);
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray(); }
        /// <summary>
        /// This is internal here, while Unity's GetComponentInParent is public. This one also
        /// returns components found on inactive objects; Unity's one-argument form only looks at
        /// active ones.
        /// </summary>
        internal Component GetComponentInParent(Type type)
        {
            for (Transform t = transformComp; t != null; t = t.parentT)
            {
                Component c = t.go.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }

        // ---- messages ----
        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            int n = World.SendMessage(this, methodName, value);
            if (n == 0 && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        // ---- finding ----
        /// <summary>Finds an active object by name, or by path "a/b/c" ("/a/b" from a root).</summary>
        public static GameObject Find(string name) { return World.Find(name, false); }
    }

    public partial class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go?.transformComp; } }
        public override string name
        {
            get { return go != null ? go.name : base.name; }
            set { if (go != null) go.name = value; else base.name = value; }
        }
        public string tag { get { return go.tag; } set { go.tag = value; } }
        public bool CompareTag(string tag) { return go.tag == tag; }

        public Component GetComponent(Type type) { return go.GetComponent(type); }
        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public T[] GetComponents<T>() { return go.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return go.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return go.GetComponentsInChildren<T>(includeInactive); }

        public void SendMessage(string methodName) { go.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { go.SendMessage(methodName, value); }
        public void SendMessage(string methodName, SendMessageOptions options) { go.SendMessage(methodName, options); }
    }

    public partial class Behaviour : Component
    {
        bool enabledFlag = true;
        public bool enabled
        {
            get { return enabledFlag; }
            set
            {
                if (enabledFlag == value) return;
                enabledFlag = value;
                World.EnabledChanged(this);
            }
        }
        public bool isActiveAndEnabled { get { return enabledFlag && go != null && go.activeInHierarchy; } }
    }

    public partial class MonoBehaviour : Behaviour
    {
        // ---- coroutines ----
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) return null;
            if (destroyed || go == null || !go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            var co = new Coroutine(this, routine);
            World.coroutines.Add(co);
            co.Step();
            return co;
        }
        public void StopAllCoroutines()
        {
            foreach (Coroutine c in World.coroutines) if (c.owner == this) c.done = true;
        }
    }

    // ---- coroutine yields ----
    public partial class YieldInstruction { }
    public sealed partial class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>A running coroutine: a stack of enumerators (nested IEnumerators run inside).</summary>
    public sealed partial class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        internal object waitingOn;
        internal float waitUntil;
        internal int readyFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
        }

        internal bool Ready()
        {
            if (done) return false;
            if (Time.frameCount < readyFrame) return false;
            object w = waitingOn;
            if (w == null) return true;
            if (w is WaitForSeconds) return Time.time >= waitUntil - 1e-5f;
            if (w is Coroutine c) return c.done;
            if (w is WWW www) { www.WaitForDownload(); return www.isDone; }
            return true;
        }

        /// <summary>Runs the coroutine up to its next yield.</summary>
        internal void Step()
        {
            waitingOn = null;
            while (!done)
            {
                if (owner.destroyed || owner.go == null || !owner.go.activeInHierarchy) { done = true; return; }
                IEnumerator top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); done = true; return; }
                if (!more)
                {
                    stack.Pop();
                    if (stack.Count == 0) { done = true; return; }
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested) { stack.Push(nested); continue; }
                readyFrame = Time.frameCount + 1;
                if (y is WaitForSeconds ws) { waitingOn = ws; waitUntil = Time.time + ws.seconds; }
                else if (y is Coroutine || y is WWW) { waitingOn = y; readyFrame = 0; }
                return;
            }
        }
    }

    public partial class Transform : Component, IEnumerable
    {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        internal Vector3 localPos = Vector3.zero;
        internal Quaternion localRot = Quaternion.identity;
        internal Vector3 localScl = Vector3.one;

        public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
        public Quaternion localRotation { get { return localRot; } set { localRot = value; } }
        public Vector3 localScale { get { return localScl; } set { localScl = value; } }
        public Vector3 localEulerAngles { get { return localRot.eulerAngles; } set { localRot = Quaternion.Euler(value); } }

        public Vector3 position
        {
            get { return parentT == null ? localPos : parentT.TransformPoint(localPos); }
            set { localPos = parentT == null ? value : parentT.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return parentT == null ? localRot : parentT.rotation * localRot; }
            set { localRot = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
        }
        public Vector3 lossyScale
        {
            get { return parentT == null ? localScl : Vector3.Scale(parentT.lossyScale, localScl); }
        }
        public Vector3 up { get { return rotation * Vector3.up; } }

        public Transform parent { get { return parentT; } set { SetParent(value, true); } }
        public Transform root { get { Transform t = this; while (t.parentT != null) t = t.parentT; return t; } }
        public int childCount { get { return children.Count; } }

        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == this || p == parentT) return;
            Vector3 wp = position; Quaternion wr = rotation; Vector3 ws = lossyScale;
            bool was = go.activeInHierarchy;
            if (parentT != null) parentT.children.Remove(this);
            parentT = p;
            if (p != null) p.children.Add(this);
            if (worldPositionStays)
            {
                position = wp; rotation = wr;
                Vector3 ps = p == null ? Vector3.one : p.lossyScale;
                localScl = new Vector3(ps.x == 0 ? ws.x : ws.x / ps.x, ps.y == 0 ? ws.y : ws.y / ps.y, ps.z == 0 ? ws.z : ws.z / ps.z);
            }
            bool now = go.activeInHierarchy;
            if (was != now) World.PropagateActive(go, now);
        }

        public Transform GetChild(int index)
        {
            if (index < 0 || index >= children.Count) throw new UnityException("Transform child out of bounds");
            return children[index];
        }
        /// <summary>Finds a direct child by name, or a path "a/b/c" below this; null when nothing matches.</summary>
        public Transform Find(string n)
        {
            if (n == null) return null;
            Transform cur = this;
            foreach (string part in n.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = null;
                foreach (Transform c in cur.children) if (c.go.name == part) { next = c; break; }
                if (next == null) return null;
                cur = next;
            }
            return cur;
        }
        public Transform FindChild(string n) { return Find(n); }

        public int GetSiblingIndex() { return parentT == null ? World.RootIndex(this) : parentT.children.IndexOf(this); }
        public void SetSiblingIndex(int index)
        {
            // In this stub a root object keeps its place, and so SetAsLastSibling on a root does
            // nothing too. Unity reorders root objects among the scene's roots.
            if (parentT == null) return;
            var list = parentT.children;
            list.Remove(this);
            list.Insert(Math.Max(0, Math.Min(index, list.Count)), this);
        }
        public void SetAsLastSibling() { if (parentT != null) SetSiblingIndex(parentT.children.Count); }

        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

        public void Translate(Vector3 translation) { Translate(translation, Space.Self); }
        public void Translate(Vector3 translation, Space relativeTo)
        {
            if (relativeTo == Space.World) position += translation;
            else position += TransformDirection(translation);
        }

        public Vector3 TransformPoint(Vector3 p) { return rotation * Vector3.Scale(lossyScale, p) + position; }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 s = lossyScale;
            Vector3 v = Quaternion.Inverse(rotation) * (p - position);
            return new Vector3(s.x == 0 ? 0 : v.x / s.x, s.y == 0 ? 0 : v.y / s.y, s.z == 0 ? 0 : v.z / s.z);
        }
        public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
    }

    public partial class UnityException : Exception
    {
        public UnityException() { }
        public UnityException(string message) : base(message) { }
    }
    // ---- attributes the scripts carry ----
    [AttributeUsage(AttributeTargets.Field)] public partial class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)] public partial class HideInInspector : Attribute { }
}

namespace UnityEngine.SocialPlatforms
{
    /// <summary>Unity's social platform namespace: the game only names it in a using line.</summary>
    public partial interface ISocialPlatform { }
}
