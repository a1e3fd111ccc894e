// Stand-in for Unity's immediate-mode GUI (GUI, GUILayout, GUILayoutOption): only the members the game
// calls. Nothing is drawn: texts drawn in a frame are kept in Host.LastGUI; a button returns true in the
// frame after the host clicked its label (Host.Click; the nth button drawn with it); a text field (the nth
// drawn in a frame) returns the host's typed text once (Host.TypeText). Window calls its function at once.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed partial class GUILayoutOption { }

    public partial class GUI
    {
        public delegate void WindowFunction(int id);

        internal static readonly List<string> drawn = new List<string>();
        internal static readonly List<string> drawnButtons = new List<string>();
        internal static readonly List<KeyValuePair<string, int>> pendingClicks = new List<KeyValuePair<string, int>>();
        internal static readonly List<KeyValuePair<string, int>> clicksThisFrame = new List<KeyValuePair<string, int>>();
        internal static string pendingText;
        internal static int pendingField, fieldsDrawn;

        internal static void BeginFrame()
        {
            clicksThisFrame.Clear();
            clicksThisFrame.AddRange(pendingClicks);
            pendingClicks.Clear();
            drawn.Clear();
            drawnButtons.Clear();
            fieldsDrawn = 0;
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
            // a click for the nth button of a label; one the nth already took goes to the next
            int nth = drawnButtons.FindAll(b => b == text).Count;
            int i = clicksThisFrame.FindIndex(c => c.Key == text && c.Value <= nth);
            if (i < 0) return false;
            clicksThisFrame.RemoveAt(i);
            return true;
        }

        internal static string DrawTextField(string text)
        {
            drawn.Add(text ?? "");
            if (pendingText == null || ++fieldsDrawn < pendingField) return text;
            string t = pendingText;
            pendingText = null;
            return t;
        }

        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
        {
            Draw(text);
            func?.Invoke(id);
            return clientRect;
        }
        public static void DragWindow() { }
    }

    public partial class GUILayout
    {
        public static bool Button(string text, params GUILayoutOption[] options) { return GUI.DrawButton(text); }
        public static void Label(string text, params GUILayoutOption[] options) { GUI.Draw(text); }
        public static void Box(string text, params GUILayoutOption[] options) { GUI.Draw(text); }
        public static string TextField(string text, int maxLength, params GUILayoutOption[] options) { return GUI.DrawTextField(text); }
        public static void BeginHorizontal(params GUILayoutOption[] options) { }
        public static void EndHorizontal() { }
    }
}
