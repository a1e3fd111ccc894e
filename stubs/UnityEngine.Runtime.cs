// Stand-in for Unity's runtime services: Time, Input (KeyCode, Touch), Screen, Application,
// QualitySettings, Debug, PlayerPrefs (one JSON file at Host.PrefsPath), Resources (+TextAsset),
// WWW and AssetBundle: only the members the game calls and their obvious companions.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static partial class Time
    {
        /// <summary>The fixed step of one frame, in seconds (the host's frame).</summary>
        public static float frameStep = 1f / 30f;
        static float scale = 1f;

        public static float timeScale
        {
            get { return scale; }
            set { scale = value < 0f ? 0f : value; }
        }
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float time { get; private set; }
        public static float realtimeSinceStartup { get; private set; }
        public static int frameCount { get; private set; }

        /// <summary>
        /// Every frame lasts exactly frameStep, scaled by timeScale for deltaTime. Unity measures
        /// real elapsed time, so here deltaTime never varies between frames, and
        /// realtimeSinceStartup grows by the step, not by wall-clock time.
        /// </summary>
        internal static void Advance()
        {
            frameCount++;
            unscaledDeltaTime = frameStep;
            deltaTime = frameStep * scale;
            time += deltaTime;
            realtimeSinceStartup += frameStep;
        }
        internal static void Reset()
        {
            scale = 1f; deltaTime = 0f; unscaledDeltaTime = 0f; time = 0f; realtimeSinceStartup = 0f; frameCount = 0;
        }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
        Exclaim = 33, DoubleQuote = 34, Hash = 35, Dollar = 36, Ampersand = 38, Quote = 39, LeftParen = 40, RightParen = 41,
        Asterisk = 42, Plus = 43, Comma = 44, Minus = 45, Period = 46, Slash = 47,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        Colon = 58, Semicolon = 59, Less = 60, Equals = 61, Greater = 62, Question = 63, At = 64,
        LeftBracket = 91, Backslash = 92, RightBracket = 93, Caret = 94, Underscore = 95, BackQuote = 96,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127,
        Keypad0 = 256, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9,
        KeypadPeriod = 266, KeypadDivide, KeypadMultiply, KeypadMinus, KeypadPlus, KeypadEnter, KeypadEquals,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Insert = 277, Home = 278, End = 279, PageUp = 280, PageDown = 281,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306, RightAlt = 307, LeftAlt = 308,
        Menu = 319,
        Mouse0 = 323, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6,
    }

    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public partial struct Touch
    {
        public TouchPhase phase { get; set; }
    }

    /// <summary>Keys and touches come from the host (Host.PressKey, Host.Touch).</summary>
    public static partial class Input
    {
        internal static readonly HashSet<KeyCode> pending = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        internal static bool touchPending;
        static bool touched;

        /// <summary>Unity throws when the index is not a current touch: touch 0 is there (Began) only in
        /// the frame after Host.Touch.</summary>
        public static Touch GetTouch(int index)
        {
            if (index != 0 || !touched)
                throw new ArgumentException("Index out of bounds.");
            // Reports a single touch, always in phase Began, and only for one frame. Unity goes on
            // to report Moved, Stationary and Ended while a finger stays down.
            return new Touch { phase = TouchPhase.Began };
        }

        public static int touchCount { get { return touched ? 1 : 0; } }

        /// <summary>Unity reads touches as the mouse too: button 0 goes down with a Began touch.</summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && touched; }

        /// <summary>True during the frame after the host pressed the key.</summary>
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }

        internal static void BeginFrame()
        {
            down.Clear();
            down.UnionWith(pending);
            pending.Clear();
            touched = touchPending;
            touchPending = false;
        }
        internal static void Reset() { pending.Clear(); down.Clear(); touched = touchPending = false; }
    }

    public static partial class Screen
    {
        /// <summary>
        /// Plain fixed fields; in Unity these are read-only properties that follow the real window
        /// size.
        /// </summary>
        public static int width = 1280;
        public static int height = 720;
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16,
    }

    public static partial class Application
    {
        /// <summary>The player's platform; the host may change it (Unity's is read-only).</summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
        /// <summary>
        /// Always false, even if the host sets platform to an editor value; in Unity it is true
        /// when running in the editor.
        /// </summary>
        public static bool isEditor { get { return false; } }
        public static bool runInBackground { get; set; }
        public static int targetFrameRate { get; set; } = -1;

        /// <summary>Set when the game asked to quit (the player stops then).</summary>
        internal static bool quitRequested;
        public static void Quit() { quitRequested = true; Debug.Log("Application.Quit"); }
    }

    public static partial class QualitySettings
    {
        static int level = 2;
        public static int GetQualityLevel() { return level; }
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = Math.Max(0, Math.Min(index, 5)); }
        internal static void Reset() { level = 2; }
    }

    internal enum LogType { Error = 0, Warning = 2, Log = 3, Exception = 4 }

    /// <summary>Writes to the console (stderr for warnings and errors) and keeps the lines in Host.Logs.</summary>
    public static partial class Debug
    {
        static void Write(LogType type, object message, Object context)
        {
            string line = (type == LogType.Log ? "" : type + ": ") + (message ?? "Null");
            Host.Logs.Add(line);
            if (Host.Logs.Count > 2000) Host.Logs.RemoveRange(0, 1000);
            if (!Host.LogToConsole) return;
            if (type == LogType.Log) Console.WriteLine(line);
            else Console.Error.WriteLine(line);
        }

        public static void Log(object message) { Write(LogType.Log, message, null); }
        public static void Log(object message, Object context) { Write(LogType.Log, message, context); }
        public static void LogWarning(object message) { Write(LogType.Warning, message, null); }
        public static void LogWarning(object message, Object context) { Write(LogType.Warning, message, context); }
        public static void LogError(object message) { Write(LogType.Error, message, null); }
        public static void LogError(object message, Object context) { Write(LogType.Error, message, context); }
        internal static void LogException(Exception exception) { Host.Exceptions.Add(exception); Write(LogType.Exception, exception, null); }
    }

    /// <summary>Saved to one JSON file (Host.PrefsPath) on every change, so saved data lasts across runs.</summary>
    public static partial class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        static readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        static readonly Dictionary<string, string> strings = new Dictionary<string, string>();
        static bool loaded;

        static void EnsureLoaded() { if (!loaded) Load(); }
        internal static void Unload() { loaded = false; }

        internal static void Load()
        {
            loaded = true;
            ints.Clear(); floats.Clear(); strings.Clear();
            string path = Host.PrefsPath;
            if (!File.Exists(path)) return;
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(path)))
                {
                    JsonElement root = doc.RootElement;
                    if (root.TryGetProperty("int", out JsonElement i)) foreach (JsonProperty p in i.EnumerateObject()) ints[p.Name] = p.Value.GetInt32();
                    if (root.TryGetProperty("float", out JsonElement f)) foreach (JsonProperty p in f.EnumerateObject()) floats[p.Name] = p.Value.GetSingle();
                    if (root.TryGetProperty("string", out JsonElement s)) foreach (JsonProperty p in s.EnumerateObject()) strings[p.Name] = p.Value.GetString();
                }
            }
            catch (Exception e) { Debug.LogError("PlayerPrefs: could not read " + path + ": " + e.Message); }
        }

        public static void Save()
        {
            EnsureLoaded();
            var data = new Dictionary<string, object> { { "int", ints }, { "float", floats }, { "string", strings } };
            string path = Host.PrefsPath;
            string dir = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            File.WriteAllText(path, JsonSerializer.Serialize(data, new JsonSerializerOptions { WriteIndented = true }));
        }

        static void Remove(string key) { ints.Remove(key); floats.Remove(key); strings.Remove(key); }

        public static void SetInt(string key, int value) { EnsureLoaded(); Remove(key); ints[key] = value; Save(); }
        public static void SetFloat(string key, float value) { EnsureLoaded(); Remove(key); floats[key] = value; Save(); }
        public static void SetString(string key, string value) { EnsureLoaded(); Remove(key); strings[key] = value ?? ""; Save(); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { EnsureLoaded(); return ints.TryGetValue(key, out int v) ? v : defaultValue; }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { EnsureLoaded(); return floats.TryGetValue(key, out float v) ? v : defaultValue; }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { EnsureLoaded(); return strings.TryGetValue(key, out string v) ? v : defaultValue; }
        public static bool HasKey(string key) { EnsureLoaded(); return ints.ContainsKey(key) || floats.ContainsKey(key) || strings.ContainsKey(key); }
        public static void DeleteKey(string key) { EnsureLoaded(); Remove(key); Save(); }
        public static void DeleteAll() { EnsureLoaded(); ints.Clear(); floats.Clear(); strings.Clear(); Save(); }

        /// <summary>All saved keys and values, one "key = value" a line (the Player's "prefs").</summary>
        internal static string Dump()
        {
            EnsureLoaded();
            var sb = new StringBuilder();
            foreach (var p in ints.OrderBy(p => p.Key)) sb.AppendLine(p.Key + " = " + p.Value);
            foreach (var p in floats.OrderBy(p => p.Key)) sb.AppendLine(p.Key + " = " + p.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            foreach (var p in strings.OrderBy(p => p.Key)) sb.AppendLine(p.Key + " = " + p.Value);
            return sb.ToString();
        }
    }

    public partial class TextAsset : Object
    {
        readonly byte[] data;
        internal TextAsset(string name, byte[] bytes) { this.name = name; data = bytes; }
        public string text
        {
            get
            {
                int skip = data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(data, skip, data.Length - skip);
            }
        }
        public byte[] bytes { get { return data; } }
    }

    /// <summary>
    /// Resources/&lt;path&gt;.bytes|.txt|.json next to the running assembly gives a TextAsset; anything else
    /// (art, prefabs) a blank placeholder: one GameObject asset per path, named after it (out of the
    /// scene; Instantiate copies it), or an empty object of the asked type. Host.SetResource registers
    /// an object for a path.
    /// </summary>
    public static partial class Resources
    {
        static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
        internal static readonly Dictionary<string, Object> registered = new Dictionary<string, Object>();

        static string Folder { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

        static TextAsset LoadText(string path)
        {
            foreach (string ext in new[] { ".bytes", ".txt", ".json" })
            {
                string f = Path.Combine(Folder, path + ext);
                if (File.Exists(f)) return new TextAsset(Path.GetFileName(path), File.ReadAllBytes(f));
            }
            return null;
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

        static Object Load(string path, Type type)
        {
            if (path == null) return null;
            if (registered.TryGetValue(path, out Object reg) && reg)
            {
                if (type.IsInstanceOfType(reg)) return reg;
                if (reg is GameObject rg && typeof(Component).IsAssignableFrom(type)) return rg.GetComponent(type);
                return null;
            }
            bool goLike = type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type);
            string key = (goLike ? "GameObject" : type.FullName) + ":" + path;
            if (cache.TryGetValue(key, out Object hit) && hit)
            {
                if (type == typeof(Object) || type.IsInstanceOfType(hit)) return hit;
                if (!(hit is GameObject hg)) return null;
                // Here and for a fresh placeholder below, a missing component is added and
                // returned; Unity returns null when the loaded prefab has no component of that
                // type.
                return hg.GetComponent(type) ?? hg.AddComponent(type);
            }
            Object result;
            if (type == typeof(Object) || type == typeof(TextAsset))
            {
                result = LoadText(path);
                if (result == null && type == typeof(TextAsset)) return null;
                if (result == null) result = new GameObject(Path.GetFileName(path), true);
            }
            else if (goLike)
            {
                // Unity returns null for a path with no asset. Here any GameObject or component
                // request gives a blank object, so a null check for a missing asset never fires.
                var go = new GameObject(Path.GetFileName(path), true);
                cache[key] = go;
                return type == typeof(GameObject) ? (Object)go : go.AddComponent(type);
            }
            else
            {
                try { result = (Object)Activator.CreateInstance(type, true); }
                catch (Exception) { return null; }
                result.name = Path.GetFileName(path);
            }
            cache[key] = result;
            return result;
        }

        internal static void Reset() { cache.Clear(); registered.Clear(); }
    }

    /// <summary>
    /// Fetches file:// and loopback http(s):// addresses for real (any other address gives an error);
    /// assetBundle is a blank placeholder. A coroutine yielding it waits until the fetch ends.
    /// </summary>
    public partial class WWW
    {
        static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly Task<byte[]> task;
        string errorText;
        byte[] data;
        AssetBundle bundle;

        public WWW(string url) { task = Fetch(url); }

        /// <summary>
        /// Version and crc are ignored, so nothing is cached and nothing is checked. Unity reuses a
        /// cached bundle for the same version and rejects a nonzero crc that does not match.
        /// </summary>
        public static WWW LoadFromCacheOrDownload(string url, int version, uint crc) { return new WWW(url); }

        static Task<byte[]> Fetch(string url)
        {
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri)) return Task.FromException<byte[]>(new Exception("Invalid URL: " + url));
            if (uri.IsFile)
            {
                try { return Task.FromResult(File.ReadAllBytes(uri.LocalPath)); }
                catch (Exception e) { return Task.FromException<byte[]>(new Exception("Couldn't open file " + uri.LocalPath + ": " + e.Message)); }
            }
            if ((uri.Scheme == "http" || uri.Scheme == "https") && uri.IsLoopback) return http.GetByteArrayAsync(uri);
            return Task.FromException<byte[]>(new Exception("Cannot resolve destination host"));
        }

        /// <summary>Blocks (up to the timeout) until the fetch ends: the frame a download takes.</summary>
        internal void WaitForDownload()
        {
            try { task.Wait(TimeSpan.FromSeconds(15)); } catch (Exception) { }
        }

        void Settle()
        {
            if (!task.IsCompleted || data != null || errorText != null) return;
            if (task.IsCompletedSuccessfully) data = task.Result;
            else errorText = (task.Exception?.InnerException ?? task.Exception)?.Message ?? "error";
        }

        internal bool isDone { get { return task.IsCompleted; } }
        /// <summary>
        /// Only 0 or 1; Unity reports progress in between while a download runs.
        /// </summary>
        public float progress { get { return isDone ? 1f : 0f; } }
        public string error { get { Settle(); return errorText; } }
        public byte[] bytes { get { Settle(); return data ?? new byte[0]; } }
        public AssetBundle assetBundle
        {
            get
            {
                Settle();
                if (data == null) return null;
                if (bundle == null) bundle = new AssetBundle();
                return bundle;
            }
        }
    }

    /// <summary>A blank placeholder.</summary>
    public partial class AssetBundle : Object
    {
        /// <summary>
        /// Empty: unlike Unity, nothing is freed, and true destroys no loaded objects.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects) { }
    }
}
