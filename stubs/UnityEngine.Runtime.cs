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
        public static float smoothDeltaTime { get { return deltaTime; } }
        public static float fixedDeltaTime { get { return frameStep; } set { } }
        public static float fixedUnscaledDeltaTime { get { return frameStep; } }
        public static float maximumDeltaTime = 0.3333333f;
        public static float time { get; private set; }
        public static float fixedTime { get { return time; } }
        public static float unscaledTime { get; private set; }
        public static float realtimeSinceStartup { get; private set; }
        public static float timeSinceLevelLoad { get { return time - levelLoadTime; } }
        public static int frameCount { get; private set; }
        public static int captureFramerate;
        static float levelLoadTime;

        internal static void Advance()
        {
            frameCount++;
            unscaledDeltaTime = frameStep;
            deltaTime = frameStep * scale;
            time += deltaTime;
            unscaledTime += frameStep;
            realtimeSinceStartup += frameStep;
        }
        internal static void SceneLoaded() { levelLoadTime = time; }
        internal static void Reset()
        {
            scale = 1f; deltaTime = 0f; unscaledDeltaTime = 0f; time = 0f; unscaledTime = 0f;
            realtimeSinceStartup = 0f; frameCount = 0; levelLoadTime = 0f;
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
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
    }

    /// <summary>Keys, mouse buttons and axes come from the host (Host.PressKey, Host.SetAxis); there are no touches.</summary>
    public static partial class Input
    {
        internal static readonly HashSet<KeyCode> pending = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static Vector3 mousePosition { get; set; }
        public static Vector2 mouseScrollDelta { get { return Vector2.zero; } }
        public static bool multiTouchEnabled { get; set; } = true;
        public static bool touchSupported { get { return false; } }
        public static int touchCount { get { return 0; } }
        public static Touch[] touches { get { return new Touch[0]; } }
        public static bool anyKey { get { return down.Count > 0; } }
        public static bool anyKeyDown { get { return down.Count > 0; } }
        public static string inputString { get { return ""; } }

        /// <summary>Unity throws when the index is not a current touch; there are none here.</summary>
        public static Touch GetTouch(int index)
        {
            throw new ArgumentException("Index out of bounds.");
        }

        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetKey(KeyCode key) { return down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
        public static bool GetKeyDown(string name) { return ParseKey(name, out KeyCode k) && GetKeyDown(k); }
        public static bool GetKey(string name) { return ParseKey(name, out KeyCode k) && GetKey(k); }
        public static bool GetKeyUp(string name) { return ParseKey(name, out KeyCode k) && GetKeyUp(k); }
        public static bool GetMouseButtonDown(int button) { return down.Contains(KeyCode.Mouse0 + button); }
        public static bool GetMouseButton(int button) { return down.Contains(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonUp(int button) { return up.Contains(KeyCode.Mouse0 + button); }
        public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0f; }
        public static float GetAxisRaw(string axisName) { return GetAxis(axisName); }
        public static bool GetButton(string buttonName) { return GetAxis(buttonName) != 0f; }
        public static bool GetButtonDown(string buttonName) { return GetAxis(buttonName) != 0f; }
        public static bool GetButtonUp(string buttonName) { return false; }

        static bool ParseKey(string name, out KeyCode k)
        {
            k = KeyCode.None;
            if (string.IsNullOrEmpty(name)) return false;
            string n = name.Trim();
            if (n == "escape") { k = KeyCode.Escape; return true; }
            if (n == "space") { k = KeyCode.Space; return true; }
            if (n == "return" || n == "enter") { k = KeyCode.Return; return true; }
            if (n.Length == 1 && char.IsDigit(n[0])) { k = KeyCode.Alpha0 + (n[0] - '0'); return true; }
            return Enum.TryParse(n, true, out k);
        }

        internal static void BeginFrame()
        {
            up.Clear();
            up.UnionWith(down);
            down.Clear();
            down.UnionWith(pending);
            up.ExceptWith(down);
            pending.Clear();
        }
        internal static void EndFrame() { }
        internal static void Reset() { pending.Clear(); down.Clear(); up.Clear(); axes.Clear(); mousePosition = Vector3.zero; }
    }

    public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5, Landscape = 3 }

    public static partial class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static partial class Screen
    {
        public static int width = 1280;
        public static int height = 720;
        public static float dpi = 96f;
        public static bool fullScreen = true;
        public static int sleepTimeout = SleepTimeout.SystemSetting;
        public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
        public static bool autorotateToPortrait, autorotateToPortraitUpsideDown, autorotateToLandscapeLeft = true, autorotateToLandscapeRight = true;
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17,
    }
    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }
    public enum SystemLanguage { Chinese = 6, English = 10, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42 }

    public static partial class Application
    {
        /// <summary>The player's platform; the host may change it (Unity's is read-only).</summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; } }
        public static bool runInBackground { get; set; }
        public static int targetFrameRate { get; set; } = -1;
        public static string version { get { return "1.0"; } }
        public static string identifier { get { return "game"; } }
        public static string bundleIdentifier { get { return identifier; } }
        public static string productName { get { return "Game"; } }
        public static SystemLanguage systemLanguage { get { return SystemLanguage.ChineseSimplified; } }
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static string dataPath { get { return AppContext.BaseDirectory.TrimEnd('/', '\\'); } }
        public static string streamingAssetsPath { get { return Path.Combine(dataPath, "StreamingAssets"); } }
        public static string persistentDataPath
        {
            get { string p = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(Host.PrefsPath)) ?? ".", "PersistentData"); Directory.CreateDirectory(p); return p; }
        }
        public static string temporaryCachePath { get { return Path.GetTempPath(); } }
        public static string loadedLevelName { get { return SceneManagement.SceneManager.GetActiveScene().name; } }

        /// <summary>Set when the game asked to quit (the player stops then).</summary>
        public static bool quitRequested { get; internal set; }
        public static void Quit() { quitRequested = true; Debug.Log("Application.Quit"); }
        public static readonly List<string> openedURLs = new List<string>();
        public static void OpenURL(string url) { openedURLs.Add(url); }
        public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
        public static AsyncOperation LoadLevelAsync(string name) { return SceneManagement.SceneManager.LoadSceneAsync(name); }
    }

    public static partial class QualitySettings
    {
        static int level = 2;
        public static string[] names { get { return new[] { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" }; } }
        public static int GetQualityLevel() { return level; }
        public static void SetQualityLevel(int index) { SetQualityLevel(index, true); }
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = Mathf.Clamp(index, 0, names.Length - 1); }
        public static int vSyncCount;
        public static int antiAliasing;
    }

    public static partial class SystemInfo
    {
        public static string deviceUniqueIdentifier { get { return "stand-in-device"; } }
        public static string deviceModel { get { return "PC"; } }
        public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
        public static int systemMemorySize { get { return 4096; } }
    }

    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    /// <summary>Writes to the console (stderr for warnings and errors) and keeps the lines in Host.Logs.</summary>
    public static partial class Debug
    {
        public static bool isDebugBuild { get { return true; } }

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
        public static void LogFormat(string format, params object[] args) { Write(LogType.Log, string.Format(format, args), null); }
        public static void LogWarning(object message) { Write(LogType.Warning, message, null); }
        public static void LogWarning(object message, Object context) { Write(LogType.Warning, message, context); }
        public static void LogWarningFormat(string format, params object[] args) { Write(LogType.Warning, string.Format(format, args), null); }
        public static void LogError(object message) { Write(LogType.Error, message, null); }
        public static void LogError(object message, Object context) { Write(LogType.Error, message, context); }
        public static void LogErrorFormat(string format, params object[] args) { Write(LogType.Error, string.Format(format, args), null); }
        public static void LogException(Exception exception) { Host.Exceptions.Add(exception); Write(LogType.Exception, exception, null); }
        public static void LogException(Exception exception, Object context) { LogException(exception); }
        public static void Assert(bool condition) { if (!condition) Write(LogType.Assert, "Assertion failed", null); }
        public static void Assert(bool condition, object message) { if (!condition) Write(LogType.Assert, message, null); }
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
        public static void Break() { }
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
        public TextAsset() : this("") { }
        public TextAsset(string text) { data = Encoding.UTF8.GetBytes(text ?? ""); }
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
        public override string ToString() { return text; }
    }

    /// <summary>
    /// Resources/&lt;path&gt;.bytes|.txt|.json next to the running assembly gives a TextAsset; anything else
    /// (art, prefabs) a blank placeholder: a GameObject asset named after the path, or an empty object
    /// of the asked type.
    /// </summary>
    public static partial class Resources
    {
        static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
        internal static readonly Dictionary<string, Object> registered = new Dictionary<string, Object>();

        internal static string Folder { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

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
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null) return null;
            if (registered.TryGetValue(path, out Object reg) && reg)
            {
                if (systemTypeInstance.IsInstanceOfType(reg)) return reg;
                if (reg is GameObject rg && typeof(Component).IsAssignableFrom(systemTypeInstance)) return rg.GetComponent(systemTypeInstance);
                return null;
            }
            bool goLike = systemTypeInstance == typeof(Object) || systemTypeInstance == typeof(GameObject) || typeof(Component).IsAssignableFrom(systemTypeInstance);
            string key = (goLike ? "GameObject" : systemTypeInstance.FullName) + ":" + path;
            if (goLike && cache.TryGetValue(key, out Object prefab) && prefab)
            {
                if (systemTypeInstance == typeof(Object)) return prefab;
                if (!(prefab is GameObject pg)) return null;
                if (systemTypeInstance == typeof(GameObject)) return pg;
                return pg.GetComponent(systemTypeInstance) ?? pg.AddComponent(systemTypeInstance);
            }
            if (cache.TryGetValue(key, out Object hit) && hit) return hit;
            Object result;
            if (systemTypeInstance == typeof(Object) || systemTypeInstance == typeof(TextAsset))
            {
                result = LoadText(path);
                if (result == null && systemTypeInstance == typeof(TextAsset)) return null;
                if (result == null) result = new GameObject(Path.GetFileName(path), true);
            }
            else if (systemTypeInstance == typeof(GameObject)) result = new GameObject(Path.GetFileName(path), true);
            else if (typeof(Component).IsAssignableFrom(systemTypeInstance))
            {
                var go = new GameObject(Path.GetFileName(path), true);
                cache[key] = go;
                return go.GetComponent(systemTypeInstance) ?? go.AddComponent(systemTypeInstance);
            }
            else
            {
                try { result = (Object)Activator.CreateInstance(systemTypeInstance, true); }
                catch (Exception) { return null; }
                result.name = Path.GetFileName(path);
            }
            cache[key] = result;
            return result;
        }
        public static Object[] LoadAll(string path) { return new Object[0]; }
        public static T[] LoadAll<T>(string path) where T : Object { return new T[0]; }
        public static ResourceRequest LoadAsync(string path) { return new ResourceRequest { asset = Load(path) }; }
        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return new ResourceRequest { asset = Load<T>(path) }; }
        public static void UnloadAsset(Object assetToUnload) { }
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
        internal static void Reset() { cache.Clear(); registered.Clear(); }
    }

    public partial class ResourceRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }

    /// <summary>
    /// Fetches file:// and loopback http(s):// addresses for real (any other address gives an error);
    /// assetBundle is a blank placeholder. A coroutine yielding it waits until the fetch ends.
    /// </summary>
    public partial class WWW : IDisposable
    {
        static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly Task<byte[]> task;
        string errorText;
        byte[] data;
        AssetBundle bundle;

        public string url { get; private set; }

        public WWW(string url)
        {
            this.url = url;
            task = Fetch(url);
        }
        public WWW(string url, byte[] postData) : this(url) { }
        public WWW(string url, WWWForm form) : this(url) { }

        public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }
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

        public bool isDone { get { return task.IsCompleted; } }
        public float progress { get { return isDone ? 1f : 0f; } }
        public float uploadProgress { get { return 1f; } }
        public string error { get { Settle(); return errorText; } }
        public byte[] bytes { get { Settle(); return data ?? new byte[0]; } }
        public int bytesDownloaded { get { return bytes.Length; } }
        public string text { get { byte[] b = bytes; return Encoding.UTF8.GetString(b); } }
        public Dictionary<string, string> responseHeaders { get { return new Dictionary<string, string>(); } }
        public AssetBundle assetBundle
        {
            get
            {
                Settle();
                if (data == null) return null;
                if (bundle == null) bundle = new AssetBundle { name = url };
                return bundle;
            }
        }
        public Texture2D texture { get { return new Texture2D(2, 2); } }
        public void Dispose() { }
        public static string EscapeURL(string s) { return Uri.EscapeDataString(s); }
        public static string UnEscapeURL(string s) { return Uri.UnescapeDataString(s); }
    }

    public sealed partial class WWWForm
    {
        public readonly Dictionary<string, string> fields = new Dictionary<string, string>();
        public void AddField(string fieldName, string value) { fields[fieldName] = value; }
        public void AddField(string fieldName, int i) { fields[fieldName] = i.ToString(); }
    }

    /// <summary>A blank placeholder: its assets are empty placeholder objects.</summary>
    public partial class AssetBundle : Object
    {
        public bool unloaded { get; private set; }
        public Object mainAsset { get { return new GameObject(name, true); } }
        public void Unload(bool unloadAllLoadedObjects) { unloaded = true; }
        public bool Contains(string name) { return false; }
        public string[] GetAllAssetNames() { return new string[0]; }
        public Object LoadAsset(string name) { return new GameObject(name, true); }
        public Object LoadAsset(string name, Type type) { return typeof(GameObject).IsAssignableFrom(type) ? new GameObject(name, true) : null; }
        public T LoadAsset<T>(string name) where T : Object { return LoadAsset(name, typeof(T)) as T; }
        public Object Load(string name) { return LoadAsset(name); }
        public static AssetBundle LoadFromFile(string path) { return File.Exists(path) ? new AssetBundle { name = path } : null; }
        public static AssetBundle LoadFromMemory(byte[] binary) { return new AssetBundle(); }
    }
}
