// Stand-in for Unity's engine side: the object registry, component lifecycle (Awake, OnEnable, Start,
// OnDisable, OnDestroy found by reflection, most-derived declaration first), SendMessage,
// Instantiate's copy and the frame loop (Update, FixedUpdate + trigger callbacks, coroutines,
// LateUpdate, DOTween, OnGUI). Internal; the host drives it through Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static partial class World
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<KeyValuePair<Object, float>> delayedDestroys = new List<KeyValuePair<Object, float>>();
        internal static readonly List<Action> frameHooks = new List<Action>();
        internal static bool inOnGUI;
        internal static bool inFrame;
        internal static readonly List<Object> endOfFrameDestroys = new List<Object>();

        /// <summary>Per-component lifecycle state.</summary>
        internal sealed class Life
        {
            public bool awoken, enabledCalled, started;
        }
        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Component, Life> lives = new System.Runtime.CompilerServices.ConditionalWeakTable<Component, Life>();
        internal static Life LifeOf(Component c) { return lives.GetValue(c, _ => new Life()); }

        // ---- reflection ----
        static readonly Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo>();
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>The most-derived method of that name taking argCount parameters (-1: 0 or 1).</summary>
        internal static MethodInfo FindMethod(Type type, string name, int argCount)
        {
            string key = type.AssemblyQualifiedName + ":" + name + ":" + argCount;
            if (methodCache.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(Flags))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition) continue;
                    int n = m.GetParameters().Length;
                    if (argCount == -1 ? n <= 1 : n == argCount) { found = m; break; }
                }
                if (found != null) break;
            }
            methodCache[key] = found;
            return found;
        }

        internal static bool Call(Component c, string name)
        {
            MethodInfo m = FindMethod(c.GetType(), name, 0);
            if (m == null) return false;
            Invoke(m, c, null);
            return true;
        }

        internal static object Invoke(MethodInfo m, object target, object[] args)
        {
            try
            {
                object r = m.Invoke(target, args);
                // Unity runs a message method that returns IEnumerator (IEnumerator Start() ...) as a coroutine
                if (r is IEnumerator routine && target is MonoBehaviour mb) mb.StartCoroutine(routine);
                return r;
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (ArgumentException e) { Debug.LogException(e); }
            return null;
        }

        /// <summary>Calls methodName on every component of go that has it; returns how many.</summary>
        internal static int SendMessage(GameObject go, string methodName, object value)
        {
            if (go == null || go.destroyed || !go.activeInHierarchy) return 0;
            int n = 0;
            foreach (Component c in go.components.ToArray())
            {
                if (c.destroyed) continue;
                MethodInfo m = FindMethod(c.GetType(), methodName, -1);
                if (m == null) continue;
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length == 1 && value != null && !ps[0].ParameterType.IsInstanceOfType(value)) continue;
                object[] args = ps.Length == 0 ? null : new[] { value ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
                n++;
                Invoke(m, c, args);
            }
            return n;
        }

        // ---- components and lifecycle ----
        static bool NeedsRectTransform(Type t)
        {
            return typeof(EventSystems.UIBehaviour).IsAssignableFrom(t) || typeof(Canvas).IsAssignableFrom(t);
        }

        internal static Component AddComponent(GameObject go, Type type)
        {
            if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
            {
                Debug.LogError("AddComponent: '" + type + "' is not a component type");
                return null;
            }
            if (type == typeof(Transform)) return go.transformComp;
            if (typeof(RectTransform).IsAssignableFrom(type) || NeedsRectTransform(type)) EnsureRectTransform(go);
            if (typeof(RectTransform).IsAssignableFrom(type)) return go.transformComp;
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = go;
            SerializedDefaults(c);
            go.components.Add(c);
            if (go.activeInHierarchy) Activate(c);
            return c;
        }

        /// <summary>
        /// As a scene or prefab would: fields Unity serializes (public or [SerializeField]) of the game's
        /// scripts are never null arrays, lists or strings.
        /// </summary>
        static void SerializedDefaults(Component c)
        {
            Assembly stubs = typeof(World).Assembly;
            for (Type t = c.GetType(); t != null && t.Assembly != stubs; t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(Flags))
                {
                    if (f.IsInitOnly || f.IsLiteral || f.IsStatic) continue;
                    if (!((f.IsPublic && !f.IsNotSerialized) || f.IsDefined(typeof(SerializeField), true))) continue;
                    if (f.GetValue(c) != null) continue;
                    Type ft = f.FieldType;
                    if (ft == typeof(string)) f.SetValue(c, "");
                    else if (ft.IsArray && ft.GetArrayRank() == 1) f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
                    else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(ft));
                }
            }
        }

        static void EnsureRectTransform(GameObject go)
        {
            Transform old = go.transformComp;
            if (old is RectTransform) return;
            var rt = new RectTransform();
            rt.go = go;
            rt.localPos = old.localPos; rt.localRot = old.localRot; rt.localScl = old.localScl;
            rt.parentT = old.parentT;
            if (old.parentT != null) old.parentT.children[old.parentT.children.IndexOf(old)] = rt;
            foreach (Transform ch in old.children) { ch.parentT = rt; rt.children.Add(ch); }
            go.components[go.components.IndexOf(old)] = rt;
            go.transformComp = rt;
            old.destroyed = true;
        }

        /// <summary>Awake (first time), then OnEnable when enabled: the component's object is active.</summary>
        static void Activate(Component c)
        {
            Life life = LifeOf(c);
            if (!life.awoken)
            {
                life.awoken = true;
                Call(c, "Awake");
            }
            if (c.destroyed || c.go == null || !c.go.activeInHierarchy) return;
            if (c is Behaviour b && b.enabled && !life.enabledCalled)
            {
                life.enabledCalled = true;
                Call(c, "OnEnable");
            }
        }

        static void Deactivate(Component c)
        {
            Life life = LifeOf(c);
            if (life.enabledCalled)
            {
                life.enabledCalled = false;
                Call(c, "OnDisable");
            }
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (b.destroyed || b.go == null || !b.go.activeInHierarchy) return;
            if (b.enabled) Activate(b);
            else Deactivate(b);
        }

        /// <summary>go's activeInHierarchy changed to 'now': runs the callbacks down its tree.</summary>
        internal static void PropagateActive(GameObject go, bool now)
        {
            if (go.destroyed) return;
            if (!now) StopCoroutinesOf(go);
            foreach (Component c in go.components.ToArray())
            {
                if (c.destroyed) continue;
                if (now) { if (go.activeInHierarchy) Activate(c); }
                else Deactivate(c);
            }
            foreach (Transform ch in go.transformComp.children.ToArray())
                if (ch.go.activeSelfFlag) PropagateActive(ch.go, now);
        }

        static void StopCoroutinesOf(GameObject go)
        {
            foreach (Coroutine co in coroutines) if (co.owner.go == go) co.done = true;
        }

        // ---- destroying ----
        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go) { DestroyGameObject(go, true); return; }
            if (obj is Transform) { Debug.LogError("Destroying the transform component is not permitted."); return; }
            if (obj is Component c)
            {
                Life life = LifeOf(c);
                Deactivate(c);
                if (life.awoken) Call(c, "OnDestroy");
                c.destroyed = true;
                c.go?.components.Remove(c);
                if (c is MonoBehaviour mb) foreach (Coroutine co in coroutines) if (co.owner == mb) co.done = true;
                return;
            }
            obj.destroyed = true;
        }

        internal static void DestroyGameObject(GameObject go, bool callbacks)
        {
            if (go.destroyed) return;
            if (callbacks && go.activeInHierarchy)
            {
                bool keep = go.activeSelfFlag;
                go.activeSelfFlag = false;
                PropagateActive(go, false);
                go.activeSelfFlag = keep;
            }
            foreach (Transform ch in go.transformComp.children.ToArray()) DestroyGameObject(ch.go, callbacks);
            foreach (Component c in go.components.ToArray())
            {
                if (callbacks && LifeOf(c).awoken && !(c is Transform)) Call(c, "OnDestroy");
                c.destroyed = true;
            }
            StopCoroutinesOf(go);
            go.destroyed = true;
            Transform t = go.transformComp;
            if (t.parentT != null) { t.parentT.children.Remove(t); }
            objects.Remove(go);
        }

        // ---- finding ----
        internal static int RootIndex(Transform t)
        {
            int i = 0;
            foreach (GameObject g in objects)
            {
                if (g.transformComp.parentT != null || g.destroyed) continue;
                if (g.transformComp == t) return i;
                i++;
            }
            return -1;
        }

        internal static IEnumerable<GameObject> Roots()
        {
            return objects.Where(g => !g.destroyed && g.transformComp.parentT == null && !g.isAsset).ToArray();
        }

        /// <summary>By path "a/b" (from a root; a leading '/' too) or by name anywhere.</summary>
        internal static GameObject Find(string path, bool includeInactive)
        {
            if (string.IsNullOrEmpty(path)) return null;
            Func<GameObject, bool> ok = g => !g.InAsset && (includeInactive || g.activeInHierarchy);
            if (path.Contains("/"))
            {
                string p = path.TrimStart('/');
                int slash = p.IndexOf('/');
                string first = slash < 0 ? p : p.Substring(0, slash);
                string rest = slash < 0 ? "" : p.Substring(slash + 1);
                foreach (GameObject r in Roots())
                {
                    if (r.name != first) continue;
                    Transform t = rest.Length == 0 ? r.transformComp : r.transformComp.Find(rest);
                    if (t != null && ok(t.go)) return t.go;
                }
                if (!path.StartsWith("/"))
                {
                    // also a relative path below any object
                    foreach (GameObject g in objects.ToArray())
                    {
                        if (g.destroyed || g.name != first) continue;
                        Transform t = g.transformComp.Find(rest);
                        if (t != null && ok(t.go)) return t.go;
                    }
                }
                return null;
            }
            foreach (GameObject g in objects.ToArray())
                if (!g.destroyed && g.name == path && ok(g)) return g;
            return null;
        }

        /// <summary>Takes go (and what is below it) out of the scene as an asset, without callbacks.</summary>
        internal static void MakeAsset(GameObject go)
        {
            Transform t = go.transformComp;
            if (t.parentT != null) { t.parentT.children.Remove(t); t.parentT = null; }
            go.isAsset = true;
            objects.Remove(go);
        }

        // ---- Instantiate ----
        internal static Object Clone(Object original, Transform parent)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is GameObject g) return CloneGameObject(g, parent);
            if (original is Component c)
            {
                GameObject copy = CloneGameObject(c.gameObject, parent, out Dictionary<Object, Object> map);
                return map.TryGetValue(c, out Object cc) ? cc : null;
            }
            var clone = (Object)CopyObject(original);
            clone.name = original.name + "(Clone)";
            return clone;
        }

        static object CopyObject(object o)
        {
            MethodInfo mc = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
            return mc.Invoke(o, null);
        }

        static GameObject CloneGameObject(GameObject g, Transform parent)
        {
            return CloneGameObject(g, parent, out _);
        }

        static GameObject CloneGameObject(GameObject g, Transform parent, out Dictionary<Object, Object> map)
        {
            map = new Dictionary<Object, Object>(ReferenceComparer.Instance);
            var pairs = new List<KeyValuePair<Component, Component>>();
            GameObject root = CopyTree(g, map, pairs);
            root.name = g.name + "(Clone)";
            // field values: copied shallowly, references into the copied tree point at the copies
            foreach (var p in pairs) CopyFields(p.Key, p.Value, map);
            root.transformComp.localPos = g.transformComp.localPos;
            if (parent != null)
            {
                root.transformComp.parentT = parent;
                parent.children.Add(root.transformComp);
            }
            if (root.activeInHierarchy) PropagateActive(root, true);
            return root;
        }

        static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            var dst = new GameObject(src.name, false);
            dst.tag = src.tag;
            dst.layer = src.layer;
            dst.activeSelfFlag = src.activeSelfFlag;
            map[src] = dst;
            if (src.transformComp is RectTransform) EnsureRectTransform(dst);
            Transform st = src.transformComp, dt = dst.transformComp;
            dt.localPos = st.localPos; dt.localRot = st.localRot; dt.localScl = st.localScl;
            map[st] = dt;
            pairs.Add(new KeyValuePair<Component, Component>(st, dt));
            foreach (Component c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc.go = dst;
                dst.components.Add(nc);
                map[c] = nc;
                pairs.Add(new KeyValuePair<Component, Component>(c, nc));
            }
            foreach (Transform ch in st.children)
            {
                GameObject cc = CopyTree(ch.go, map, pairs);
                cc.transformComp.parentT = dt;
                dt.children.Add(cc.transformComp);
            }
            return dst;
        }

        /// <summary>
        /// Copies what Unity serializes: public or [SerializeField] fields of the game's scripts (all fields
        /// of the stand-in's own components), not delegates. Objects inside the copied tree are replaced by
        /// their copies; lists and arrays are new containers; UnityEvents start without runtime listeners.
        /// </summary>
        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            Assembly stubs = typeof(World).Assembly;
            for (Type t = src.GetType(); t != null && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(Transform); t = t.BaseType)
            {
                bool own = t.Assembly == stubs;
                foreach (FieldInfo f in t.GetFields(Flags))
                {
                    if (f.IsInitOnly || f.IsLiteral || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                    if (!own && !((f.IsPublic && !f.IsNotSerialized) || f.IsDefined(typeof(SerializeField), true))) continue;
                    object v = f.GetValue(src);
                    f.SetValue(dst, Remap(v, map));
                }
            }
            if (src is Behaviour sb) ((Behaviour)dst).EnabledSilently(sb.enabled);
        }

        /// <summary>
        /// A field that holds an instance of a plain class, not an Object, array, list or
        /// UnityEvent, is returned as is, so the original and the copy share one instance; Unity's
        /// Instantiate gives the copy its own instance of a serialized class field.
        /// </summary>
        static object Remap(object v, Dictionary<Object, Object> map)
        {
            if (v is Object o) return map.TryGetValue(o, out Object m) ? m : v;
            if (v != null && IsUnityEvent(v.GetType())) return Activator.CreateInstance(v.GetType(), true);
            if (v is Array arr)
            {
                var copy = (Array)arr.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            if (v is IList list && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                var copy = (IList)Activator.CreateInstance(v.GetType());
                // List elements are remapped only one level deep, so an array or list nested
                // inside a list is shared with the original rather than copied.
                foreach (object e in list) copy.Add(e is Object eo && map.TryGetValue(eo, out Object em) ? em : e);
                return copy;
            }
            return v;
        }

        static bool IsUnityEvent(Type t)
        {
            for (; t != null; t = t.BaseType)
                if (t == typeof(Events.UnityEvent) || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Events.UnityEvent<>))) return true;
            return false;
        }

        sealed class ReferenceComparer : IEqualityComparer<Object>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();
            public bool Equals(Object a, Object b) { return ReferenceEquals(a, b); }
            public int GetHashCode(Object o) { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o); }
        }

        // ---- the frame ----
        static IEnumerable<Behaviour> LiveBehaviours()
        {
            foreach (GameObject go in objects.ToArray())
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                foreach (Component c in go.components.ToArray())
                    if (c is Behaviour b && !b.destroyed && b.enabled && b.go != null && b.go.activeInHierarchy) yield return b;
            }
        }

        static void CallAll(string method)
        {
            foreach (Behaviour b in LiveBehaviours().ToArray())
            {
                if (b.destroyed || !b.isActiveAndEnabled || !LifeOf(b).started) continue;
                Call(b, method);
            }
        }

        internal static void RunFrame()
        {
            inFrame = true;
            try { RunFramePhases(); }
            finally
            {
                inFrame = false;
                RunEndOfFrameDestroys();
            }
        }

        static void RunEndOfFrameDestroys()
        {
            while (endOfFrameDestroys.Count > 0)
            {
                Object[] list = endOfFrameDestroys.ToArray();
                endOfFrameDestroys.Clear();
                foreach (Object o in list) if (o) DestroyNow(o);
            }
        }

        static void RunFramePhases()
        {
            Input.BeginFrame();
            Time.Advance();
            GUI.BeginFrame();

            // Start before the first Update
            foreach (Behaviour b in LiveBehaviours().ToArray())
            {
                Life life = LifeOf(b);
                if (life.started || b.destroyed || !b.isActiveAndEnabled) continue;
                life.started = true;
                Call(b, "Start");
            }
            // FixedUpdate and the physics step run once per frame here, and not at all while
            // timeScale is 0; Unity instead runs them zero or more times a frame, as many as its
            // fixed timestep fits into the elapsed time.
            if (Time.timeScale > 0f)
            {
                CallAll("FixedUpdate");
                Physics.Step();
            }
            CallAll("Update");
            RunCoroutines();
            foreach (Action a in frameHooks.ToArray()) a();
            CallAll("LateUpdate");
            World.inOnGUI = true;
            try { CallAll("OnGUI"); }
            finally { World.inOnGUI = false; }
            RunDelayedDestroys();
            GUI.EndFrame();
        }

        static void RunCoroutines()
        {
            foreach (Coroutine co in coroutines.ToArray())
                if (co.Ready()) co.Step();
            coroutines.RemoveAll(c => c.done);
        }

        static void RunDelayedDestroys()
        {
            foreach (var d in delayedDestroys.ToArray())
            {
                if (Time.time + 1e-5f < d.Value) continue;
                delayedDestroys.Remove(d);
                if (d.Key) DestroyNow(d.Key);
            }
        }

        /// <summary>Every object gone without callbacks; timers and coroutines cleared.</summary>
        internal static void Clear()
        {
            foreach (GameObject go in objects.ToArray())
            {
                go.destroyed = true;
                foreach (Component c in go.components) c.destroyed = true;
            }
            objects.Clear();
            coroutines.Clear();
            delayedDestroys.Clear();
            endOfFrameDestroys.Clear();
        }
    }

    public partial class Behaviour
    {
        internal void EnabledSilently(bool value)
        {
            // set without callbacks (Instantiate copies the flag before the copy wakes)
            FieldInfo f = typeof(Behaviour).GetField("enabledFlag", BindingFlags.Instance | BindingFlags.NonPublic);
            f.SetValue(this, value);
        }
    }
}
