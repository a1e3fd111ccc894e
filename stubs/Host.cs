// The host side of the Unity stand-in (what the Unity player does around the scripts): a clean world,
// frames, keys, clicks, typed text, the object tree, finding objects, quitting. Used by
// examples/Player and by the tests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static partial class Host
    {
        static string prefsPath;

        /// <summary>The PlayerPrefs file: env PLAYERPREFS_FILE, else PlayerPrefs.json in the working folder.</summary>
        public static string PrefsPath
        {
            get
            {
                if (prefsPath == null)
                {
                    string env = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
                    prefsPath = string.IsNullOrEmpty(env) ? Path.Combine(Directory.GetCurrentDirectory(), "PlayerPrefs.json") : env;
                }
                return prefsPath;
            }
            set { prefsPath = value; PlayerPrefs.Unload(); }
        }

        /// <summary>Texts drawn by IMGUI (GUI/GUILayout) in the last frame, in drawing order.</summary>
        public static readonly List<string> LastGUI = new List<string>();
        /// <summary>Labels of the IMGUI buttons drawn in the last frame.</summary>
        public static readonly List<string> LastGUIButtons = new List<string>();
        /// <summary>Recent Debug.Log/LogWarning/LogError lines.</summary>
        public static readonly List<string> Logs = new List<string>();
        /// <summary>Exceptions thrown by scripts (logged and swallowed, as Unity does).</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();
        /// <summary>Whether Debug output also goes to the console.</summary>
        public static bool LogToConsole = true;

        /// <summary>
        /// Runs first in Reset: a test helper may hook it to clear the game's static state (static events,
        /// singletons) whose handlers belong to the objects Reset throws away.
        /// </summary>
        public static event Action Resetting;

        /// <summary>
        /// Resources.Load(path) (any type the object is or has as a component) returns obj from now on, as a
        /// prefab would be: a GameObject is taken out of the scene (no callbacks); Instantiate copies it.
        /// </summary>
        public static void SetResource(string path, Object obj)
        {
            if (obj is GameObject go && !go.isAsset) World.MakeAsset(go);
            Resources.registered[path] = obj;
        }

        /// <summary>A new prefab-like GameObject outside the scene: components added to it don't wake.</summary>
        public static GameObject NewPrefab(string name) { return new GameObject(name, true); }

        /// <summary>A clean world: every object gone without callbacks, input and clicks cleared, time at 0,
        /// timeScale 1, no tweens, the empty scene, PlayerPrefs reloaded from PrefsPath.</summary>
        public static void Reset()
        {
            if (Resetting != null) Resetting();
            World.Clear();
            DropStaleHandlers();
            DG.Tweening.DOTween.Clear();
            Input.Reset();
            Time.Reset();
            GUI.pendingClicks.Clear();
            GUI.clicksThisFrame.Clear();
            GUI.pendingText = null;
            GUI.drawn.Clear();
            GUI.drawnButtons.Clear();
            LastGUI.Clear();
            LastGUIButtons.Clear();
            Logs.Clear();
            Exceptions.Clear();
            Physics.Reset();
            QualitySettings.Reset();
            Resources.Reset();
            SceneManagement.SceneManager.Reset();
            Application.quitRequested = false;
            AudioListener.pause = false;
            PlayerPrefs.Load();
        }

        static List<System.Reflection.FieldInfo> staticDelegateFields;
        static readonly HashSet<System.Reflection.Assembly> scanned = new HashSet<System.Reflection.Assembly>();

        /// <summary>
        /// Removes, from the static delegate fields (static events) of the game's assemblies, the handlers
        /// of objects that Reset threw away, as their OnDisable would have.
        /// </summary>
        static void DropStaleHandlers()
        {
            if (staticDelegateFields == null) staticDelegateFields = new List<System.Reflection.FieldInfo>();
            string stubs = typeof(Host).Assembly.GetName().Name;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (scanned.Contains(asm) || asm.IsDynamic) continue;
                scanned.Add(asm);
                if (asm != typeof(Host).Assembly && !asm.GetReferencedAssemblies().Any(a => a.Name == stubs)) continue;
                Type[] types;
                try { types = asm.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (Type t in types)
                {
                    if (t.ContainsGenericParameters) continue;
                    foreach (var f in t.GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                        if (typeof(Delegate).IsAssignableFrom(f.FieldType) && !f.IsLiteral && !f.IsInitOnly) staticDelegateFields.Add(f);
                }
            }
            foreach (var f in staticDelegateFields)
            {
                var d = f.GetValue(null) as Delegate;
                if (d == null) continue;
                Delegate kept = d;
                foreach (Delegate h in d.GetInvocationList()) if (Stale(h.Target)) kept = Delegate.Remove(kept, h);
                if (!ReferenceEquals(kept, d)) f.SetValue(null, kept);
            }
        }

        static bool Stale(object target)
        {
            if (target is Object o) return o.destroyed;
            if (target == null || !target.GetType().Name.Contains("<")) return false;
            // a closure: stale when it holds a thrown-away object
            foreach (var f in target.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
                if (f.GetValue(target) is Object held && held.destroyed) return true;
            return false;
        }

        /// <summary>Runs one frame: Start, FixedUpdate (+triggers), Update, coroutines, tweens, LateUpdate, OnGUI.</summary>
        public static void Frame() { World.RunFrame(); }

        public static void RunFrames(int n) { for (int i = 0; i < n; i++) World.RunFrame(); }

        /// <summary>Runs frames until 'seconds' of game time have passed (at most maxFrames).</summary>
        public static void RunSeconds(float seconds, int maxFrames = 100000)
        {
            float end = Time.time + seconds;
            for (int i = 0; i < maxFrames && Time.time < end - 1e-5f; i++) World.RunFrame();
        }

        /// <summary>Input.GetKeyDown(k) is true during the next frame only.</summary>
        public static void PressKey(KeyCode k) { Input.pending.Add(k); }

        /// <summary>One touch: Input.GetTouch(0) gives a Began touch during the next frame only.</summary>
        public static void Touch() { Input.touchPending = true; }

        /// <summary>The next GUILayout.TextField drawn (the nth drawn in a frame) returns this text (once).</summary>
        public static void TypeText(string text, int n = 1) { GUI.pendingText = text; GUI.pendingField = n; }

        /// <summary>
        /// Clicks an IMGUI button label (it returns true in the next frame) or an object (found by path or
        /// name, active) whose click handlers run at once: uGUI pointer down/up/click handlers (Button.onClick,
        /// IPointer*Handler), then NGUI's messages OnPress(true), OnPress(false), OnClick
        /// (UIEventListener, UIEventTrigger, scripts' OnClick). True when something took it. n: the nth
        /// button drawn with that label, or the nth active object of that name or path end.
        /// </summary>
        public static bool Click(string pathOrLabel, int n = 1)
        {
            if (pathOrLabel == null) return false;
            var click = new KeyValuePair<string, int>(pathOrLabel, n);
            if (LastGUIButtons.Contains(pathOrLabel))
            {
                GUI.pendingClicks.Add(click);
                return true;
            }
            GameObject go = n > 1 ? World.objects.Where(g => !g.destroyed && !g.InAsset && g.activeInHierarchy && ("/" + PathOf(g)).EndsWith("/" + pathOrLabel)).Skip(n - 1).FirstOrDefault()
                : World.Find(pathOrLabel, false) ?? World.Find(pathOrLabel, true);
            if (go != null && go.activeInHierarchy) return Click(go);
            // no such object: a button of a window that is not drawn yet may take it next frame
            GUI.pendingClicks.Add(click);
            return false;
        }

        static string PathOf(GameObject go) { return go.transform.parent == null ? go.name : PathOf(go.transform.parent.gameObject) + "/" + go.name; }

        /// <summary>Runs the click handlers of go (see Click(string)).</summary>
        public static bool Click(GameObject go)
        {
            if (go == null || !go.activeInHierarchy) return false;
            // a tap never reaches an object whose colliders are all off (objects with none still take it)
            Collider[] colliders = go.GetComponents<Collider>();
            if (colliders.Length > 0 && !colliders.Any(c => c.enabled)) return false;
            bool any = false;
            if (RaycastHits(go))
            {
                // uGUI: as the event system does for a tap, each event goes to the nearest object up the
                // hierarchy that handles it
                var data = new PointerEventData();
                any |= ExecuteEvents.ExecuteHierarchy(go, data, ExecuteEvents.pointerDownHandler) != null;
                any |= ExecuteEvents.ExecuteHierarchy(go, data, ExecuteEvents.pointerUpHandler) != null;
                any |= ExecuteEvents.ExecuteHierarchy(go, data, ExecuteEvents.pointerClickHandler) != null;
            }
            any |= World.SendMessage(go, "OnPress", true) > 0;
            any |= World.SendMessage(go, "OnPress", false) > 0;
            any |= World.SendMessage(go, "OnClick", null) > 0;
            return any;
        }

        /// <summary>Whether a tap on go reaches it: not when its uGUI graphics all have raycastTarget off.</summary>
        static bool RaycastHits(GameObject go)
        {
            UI.Graphic[] graphics = go.GetComponents<UI.Graphic>();
            return graphics.Length == 0 || graphics.Any(g => g.raycastTarget && g.enabled);
        }

        /// <summary>Drags go by delta: uGUI drag handlers and NGUI's OnDrag(Vector2).</summary>
        public static bool Drag(string path, Vector2 delta)
        {
            GameObject go = Find(path);
            if (go == null || !go.activeInHierarchy) return false;
            var data = new PointerEventData { delta = delta };
            bool any = ExecuteEvents.ExecuteHierarchy(go, data, ExecuteEvents.dragHandler) != null;
            any |= World.SendMessage(go, "OnDrag", delta) > 0;
            return any;
        }

        /// <summary>An object by path "A/B/C" from a root, or by name anywhere (active ones first).</summary>
        public static GameObject Find(string path) { return World.Find(path, false) ?? World.Find(path, true); }

        /// <summary>Runs OnApplicationQuit on every live script (the player quitting).</summary>
        public static void Quit()
        {
            foreach (GameObject go in World.objects.ToArray())
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour && !c.destroyed) World.Call(c, "OnApplicationQuit");
            Application.quitRequested = true;
        }

        /// <summary>The saved PlayerPrefs, one "key = value" a line.</summary>
        public static string Prefs() { return PlayerPrefs.Dump(); }

        /// <summary>The live hierarchy, one object a line, indented, with component types and label texts.</summary>
        public static string Tree()
        {
            var sb = new StringBuilder();
            foreach (GameObject root in World.Roots()) TreeLine(sb, root, 0);
            if (LastGUI.Count > 0) sb.AppendLine("[GUI] " + string.Join(" | ", LastGUI));
            return sb.ToString();
        }

        static void TreeLine(StringBuilder sb, GameObject go, int depth)
        {
            sb.Append(new string(' ', depth * 2)).Append(go.name);
            if (!go.activeSelf) sb.Append(" (inactive)");
            var comps = go.components.Where(c => !c.destroyed && !(c is Transform)).Select(c => c is Behaviour b && !b.enabled ? c.GetType().Name + "(off)" : c.GetType().Name).ToArray();
            if (comps.Length > 0) sb.Append(" [").Append(string.Join(", ", comps)).Append(']');
            foreach (Component c in go.components)
            {
                string text = c is UILabel l ? l.text : c is UI.Text t ? t.text : c is TextMesh m ? m.text : null;
                if (!string.IsNullOrEmpty(text)) sb.Append(" \"").Append(text.Replace("\n", "\\n")).Append('"');
            }
            sb.AppendLine();
            foreach (Transform ch in go.transform.children) TreeLine(sb, ch.gameObject, depth + 1);
        }
    }
}
