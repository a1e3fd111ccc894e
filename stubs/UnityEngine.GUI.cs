// Stand-in for Unity's immediate-mode GUI (GUI, GUILayout, GUILayoutOption, GUIStyle, GUISkin,
// GUIContent): nothing is drawn. Texts drawn in a frame are kept in Host.LastGUI; a button returns
// true in the frame after the host clicked its label (Host.Click); a text field returns the host's
// typed text once (Host.TypeText). Window calls its function at once.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed partial class GUILayoutOption
    {
        internal readonly string kind;
        internal readonly float value;
        internal GUILayoutOption(string kind, float value) { this.kind = kind; this.value = value; }
    }

    public partial class GUIStyle
    {
        public int fontSize;
        public FontStyle fontStyle;
        public TextAnchor alignment;
        public bool wordWrap;
        public bool richText = true;
        public GUIStyleState normal = new GUIStyleState();
        public GUIStyle() { }
        public GUIStyle(GUIStyle other) { if (other != null) { fontSize = other.fontSize; fontStyle = other.fontStyle; alignment = other.alignment; wordWrap = other.wordWrap; } }
        public static implicit operator GUIStyle(string str) { return new GUIStyle(); }
        public static GUIStyle none { get { return new GUIStyle(); } }
    }
    public partial class GUIStyleState { public Color textColor = Color.black; public Texture2D background; }

    public sealed partial class GUISkin : ScriptableObject
    {
        public GUIStyle box = new GUIStyle(), button = new GUIStyle(), label = new GUIStyle(), textField = new GUIStyle(), window = new GUIStyle(), toggle = new GUIStyle();
    }

    public partial class GUIContent
    {
        public string text;
        public string tooltip;
        public Texture image;
        public GUIContent() { text = ""; }
        public GUIContent(string text) { this.text = text; }
        public GUIContent(string text, string tooltip) { this.text = text; this.tooltip = tooltip; }
        public static GUIContent none { get { return new GUIContent(""); } }
    }

    public enum ScaleMode { StretchToFill = 0, ScaleAndCrop = 1, ScaleToFit = 2 }

    public partial class GUI
    {
        public delegate void WindowFunction(int id);

        internal static readonly List<string> drawn = new List<string>();
        internal static readonly List<string> drawnButtons = new List<string>();
        internal static readonly List<string> pendingClicks = new List<string>();
        internal static readonly List<string> clicksThisFrame = new List<string>();
        internal static string pendingText;

        public static Color color = Color.white;
        public static Color backgroundColor = Color.white;
        public static Color contentColor = Color.white;
        public static bool enabled = true;
        public static bool changed;
        public static int depth;
        public static GUISkin skin = new GUISkin();
        public static Matrix4x4 matrix = Matrix4x4.identity;

        internal static void BeginFrame()
        {
            clicksThisFrame.Clear();
            clicksThisFrame.AddRange(pendingClicks);
            pendingClicks.Clear();
            drawn.Clear();
            drawnButtons.Clear();
        }

        internal static void EndFrame()
        {
            Host.LastGUI.Clear();
            Host.LastGUI.AddRange(drawn);
            Host.LastGUIButtons.Clear();
            Host.LastGUIButtons.AddRange(drawnButtons);
            clicksThisFrame.Clear();
        }

        internal static void Draw(string text) { if (text != null) drawn.Add(text); }

        internal static bool DrawButton(string text)
        {
            text = text ?? "";
            drawn.Add(text);
            drawnButtons.Add(text);
            int i = clicksThisFrame.IndexOf(text);
            if (i < 0 || !enabled) return false;
            clicksThisFrame.RemoveAt(i);
            changed = true;
            return true;
        }

        internal static string DrawTextField(string text)
        {
            drawn.Add(text ?? "");
            if (pendingText == null) return text;
            string t = pendingText;
            pendingText = null;
            changed = true;
            return t;
        }

        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
        {
            Draw(text);
            func?.Invoke(id);
            return clientRect;
        }
        public static Rect Window(int id, Rect clientRect, WindowFunction func, GUIContent content) { return Window(id, clientRect, func, content?.text); }
        public static Rect ModalWindow(int id, Rect clientRect, WindowFunction func, string text) { return Window(id, clientRect, func, text); }
        public static void DragWindow() { }
        public static void DragWindow(Rect position) { }
        public static void FocusWindow(int windowID) { }
        public static void BringWindowToFront(int windowID) { }

        public static bool Button(Rect position, string text) { return DrawButton(text); }
        public static bool Button(Rect position, string text, GUIStyle style) { return DrawButton(text); }
        public static bool Button(Rect position, GUIContent content) { return DrawButton(content?.text); }
        public static bool Button(Rect position, Texture image) { return DrawButton(image != null ? image.name : ""); }
        public static bool RepeatButton(Rect position, string text) { return DrawButton(text); }
        public static void Label(Rect position, string text) { Draw(text); }
        public static void Label(Rect position, string text, GUIStyle style) { Draw(text); }
        public static void Label(Rect position, GUIContent content) { Draw(content?.text); }
        public static void Label(Rect position, Texture image) { }
        public static void Box(Rect position, string text) { Draw(text); }
        public static void Box(Rect position, string text, GUIStyle style) { Draw(text); }
        public static void Box(Rect position, GUIContent content) { Draw(content?.text); }
        public static string TextField(Rect position, string text) { return DrawTextField(text); }
        public static string TextField(Rect position, string text, int maxLength) { return DrawTextField(text); }
        public static string TextField(Rect position, string text, GUIStyle style) { return DrawTextField(text); }
        public static string TextArea(Rect position, string text) { return DrawTextField(text); }
        public static string PasswordField(Rect position, string password, char maskChar) { return DrawTextField(password); }
        public static bool Toggle(Rect position, bool value, string text) { return DrawButton(text) ? !value : value; }
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue) { return value; }
        public static float VerticalSlider(Rect position, float value, float topValue, float bottomValue) { return value; }
        public static void DrawTexture(Rect position, Texture image) { }
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { }
        public static void BeginGroup(Rect position) { }
        public static void EndGroup() { }
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect) { return scrollPosition; }
        public static void EndScrollView() { }
        public static int Toolbar(Rect position, int selected, string[] texts)
        {
            for (int i = 0; i < texts.Length; i++) if (DrawButton(texts[i])) selected = i;
            return selected;
        }
        public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount) { return Toolbar(position, selected, texts); }
    }

    public partial class GUILayout
    {
        public static GUILayoutOption Width(float width) { return new GUILayoutOption("Width", width); }
        public static GUILayoutOption Height(float height) { return new GUILayoutOption("Height", height); }
        public static GUILayoutOption MinWidth(float minWidth) { return new GUILayoutOption("MinWidth", minWidth); }
        public static GUILayoutOption MaxWidth(float maxWidth) { return new GUILayoutOption("MaxWidth", maxWidth); }
        public static GUILayoutOption MinHeight(float minHeight) { return new GUILayoutOption("MinHeight", minHeight); }
        public static GUILayoutOption MaxHeight(float maxHeight) { return new GUILayoutOption("MaxHeight", maxHeight); }
        public static GUILayoutOption ExpandWidth(bool expand) { return new GUILayoutOption("ExpandWidth", expand ? 1 : 0); }
        public static GUILayoutOption ExpandHeight(bool expand) { return new GUILayoutOption("ExpandHeight", expand ? 1 : 0); }

        public static Rect Window(int id, Rect screenRect, GUI.WindowFunction func, string text, params GUILayoutOption[] options) { return GUI.Window(id, screenRect, func, text); }
        public static Rect Window(int id, Rect screenRect, GUI.WindowFunction func, string text, GUIStyle style, params GUILayoutOption[] options) { return GUI.Window(id, screenRect, func, text); }
        public static Rect Window(int id, Rect screenRect, GUI.WindowFunction func, GUIContent content, params GUILayoutOption[] options) { return GUI.Window(id, screenRect, func, content?.text); }

        public static bool Button(string text, params GUILayoutOption[] options) { return GUI.DrawButton(text); }
        public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) { return GUI.DrawButton(text); }
        public static bool Button(GUIContent content, params GUILayoutOption[] options) { return GUI.DrawButton(content?.text); }
        public static bool Button(Texture image, params GUILayoutOption[] options) { return GUI.DrawButton(image != null ? image.name : ""); }
        public static bool RepeatButton(string text, params GUILayoutOption[] options) { return GUI.DrawButton(text); }
        public static void Label(string text, params GUILayoutOption[] options) { GUI.Draw(text); }
        public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) { GUI.Draw(text); }
        public static void Label(GUIContent content, params GUILayoutOption[] options) { GUI.Draw(content?.text); }
        public static void Label(Texture image, params GUILayoutOption[] options) { }
        public static void Box(string text, params GUILayoutOption[] options) { GUI.Draw(text); }
        public static void Box(string text, GUIStyle style, params GUILayoutOption[] options) { GUI.Draw(text); }
        public static void Box(GUIContent content, params GUILayoutOption[] options) { GUI.Draw(content?.text); }
        public static string TextField(string text, params GUILayoutOption[] options) { return GUI.DrawTextField(text); }
        public static string TextField(string text, int maxLength, params GUILayoutOption[] options) { return GUI.DrawTextField(text); }
        public static string TextField(string text, GUIStyle style, params GUILayoutOption[] options) { return GUI.DrawTextField(text); }
        public static string TextArea(string text, params GUILayoutOption[] options) { return GUI.DrawTextField(text); }
        public static string PasswordField(string password, char maskChar, params GUILayoutOption[] options) { return GUI.DrawTextField(password); }
        public static bool Toggle(bool value, string text, params GUILayoutOption[] options) { return GUI.DrawButton(text) ? !value : value; }
        public static int Toolbar(int selected, string[] texts, params GUILayoutOption[] options) { return GUI.Toolbar(new Rect(), selected, texts); }
        public static int SelectionGrid(int selected, string[] texts, int xCount, params GUILayoutOption[] options) { return GUI.Toolbar(new Rect(), selected, texts); }
        public static float HorizontalSlider(float value, float leftValue, float rightValue, params GUILayoutOption[] options) { return value; }
        public static float VerticalSlider(float value, float leftValue, float rightValue, params GUILayoutOption[] options) { return value; }

        public static void BeginHorizontal(params GUILayoutOption[] options) { }
        public static void BeginHorizontal(GUIStyle style, params GUILayoutOption[] options) { }
        public static void BeginHorizontal(string text, GUIStyle style, params GUILayoutOption[] options) { GUI.Draw(text); }
        public static void EndHorizontal() { }
        public static void BeginVertical(params GUILayoutOption[] options) { }
        public static void BeginVertical(GUIStyle style, params GUILayoutOption[] options) { }
        public static void BeginVertical(string text, GUIStyle style, params GUILayoutOption[] options) { GUI.Draw(text); }
        public static void EndVertical() { }
        public static void BeginArea(Rect screenRect) { }
        public static void BeginArea(Rect screenRect, string text) { GUI.Draw(text); }
        public static void EndArea() { }
        public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) { return scrollPosition; }
        public static Vector2 BeginScrollView(Vector2 scrollPosition, GUIStyle style, params GUILayoutOption[] options) { return scrollPosition; }
        public static Vector2 BeginScrollView(Vector2 scrollPosition, bool alwaysShowHorizontal, bool alwaysShowVertical, params GUILayoutOption[] options) { return scrollPosition; }
        public static void EndScrollView() { }
        public static void Space(float pixels) { }
        public static void FlexibleSpace() { }
    }

    public partial struct Matrix4x4
    {
        public float m00, m01, m02, m03, m10, m11, m12, m13, m20, m21, m22, m23, m30, m31, m32, m33;
        public static Matrix4x4 identity { get { return new Matrix4x4 { m00 = 1, m11 = 1, m22 = 1, m33 = 1 }; } }
        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
        {
            Vector3 x = q * new Vector3(s.x, 0, 0), y = q * new Vector3(0, s.y, 0), z = q * new Vector3(0, 0, s.z);
            return new Matrix4x4 { m00 = x.x, m10 = x.y, m20 = x.z, m01 = y.x, m11 = y.y, m21 = y.z, m02 = z.x, m12 = z.y, m22 = z.z, m03 = pos.x, m13 = pos.y, m23 = pos.z, m33 = 1 };
        }
        public Vector3 MultiplyPoint(Vector3 p)
        {
            return new Vector3(m00 * p.x + m01 * p.y + m02 * p.z + m03, m10 * p.x + m11 * p.y + m12 * p.z + m13, m20 * p.x + m21 * p.y + m22 * p.z + m23);
        }
    }
}
