// Stand-in for NGUI (UIRect, UIWidget, UIBasicSprite, UISprite, UILabel, UIPanel, UIProgressBar,
// UIGrid, UIEventListener, UIEventTrigger, EventDelegate, NGUITools): only the members the game calls.
// Fields the code sets are kept and read back; nothing is drawn. Clicks arrive as NGUI's messages
// (OnPress(bool), OnClick, OnDrag(Vector2)) that the host sends to the clicked object (Host.Click).
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract partial class UIRect : MonoBehaviour
{
    public abstract float alpha { get; set; }
}

public partial class UIWidget : UIRect
{
    public Color color = Color.white;
    public int depth;
    public override float alpha { get { return color.a; } set { color = new Color(color.r, color.g, color.b, value); } }
}

public abstract partial class UIBasicSprite : UIWidget
{
    float fill = 1f;
    public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
}

public partial class UISprite : UIBasicSprite
{
    public string spriteName = "";
}

public partial class UILabel : UIWidget
{
    public string text = "";
}

public partial class UIPanel : UIRect
{
    float panelAlpha = 1f;
    public int depth;
    public override float alpha { get { return panelAlpha; } set { panelAlpha = Mathf.Clamp01(value); } }
}

public partial class UIWidgetContainer : MonoBehaviour { }

public partial class UIProgressBar : UIWidgetContainer
{
    float val = 1f;
    public float value { get { return val; } set { val = Mathf.Clamp01(value); } }
}

/// <summary>Reposition lays the active children out in a row (rows of maxPerLine when set) of cellWidth x cellHeight.</summary>
public partial class UIGrid : UIWidgetContainer
{
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;

    public virtual void Reposition()
    {
        int x = 0, y = 0;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (!t.gameObject.activeSelf) continue;
            t.localPosition = new Vector3(cellWidth * x, -cellHeight * y, t.localPosition.z);
            if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
        }
    }
}

/// <summary>NGUI's per-object event hub; each handler is called by the matching NGUI message.</summary>
public partial class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);

    public VoidDelegate onClick;
    public VectorDelegate onDrag;

    void OnClick() { onClick?.Invoke(gameObject); }
    void OnDrag(Vector2 delta) { onDrag?.Invoke(gameObject, delta); }

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null) listener = go.AddComponent<UIEventListener>();
        return listener;
    }
}

/// <summary>NGUI's UIEventTrigger: onPress / onRelease run on NGUI's OnPress(true) / OnPress(false) messages.</summary>
public partial class UIEventTrigger : MonoBehaviour
{
    public List<EventDelegate> onPress = new List<EventDelegate>();
    public List<EventDelegate> onRelease = new List<EventDelegate>();

    void OnPress(bool pressed) { EventDelegate.Execute(pressed ? onPress : onRelease); }
}

/// <summary>NGUI's EventDelegate: a callback (or a script's method by name).</summary>
public partial class EventDelegate
{
    public delegate void Callback();
    readonly Callback callback;
    /// <summary>Removed from its list after it runs once.</summary>
    public bool oneShot;

    public EventDelegate(Callback call) { callback = call; }
    public EventDelegate(MonoBehaviour target, string methodName)
    {
        var m = target != null ? target.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, Type.EmptyTypes, null) : null;
        if (m != null) callback = () => m.Invoke(target, null);
    }

    public bool Execute()
    {
        if (callback == null) return false;
        callback();
        return true;
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        EventDelegate del = new EventDelegate(callback) { oneShot = oneShot };
        list.Add(del);
        return del;
    }

    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        foreach (EventDelegate del in list.ToArray())
        {
            if (del == null) continue;
            if (del.oneShot) list.Remove(del);
            try { del.Execute(); }
            catch (Exception e) { Debug.LogException(e); }
        }
    }
}

public static partial class NGUITools
{
    public static T AddMissingComponent<T>(this GameObject go) where T : Component
    {
        T comp = go.GetComponent<T>();
        if (comp == null) comp = go.AddComponent<T>();
        return comp;
    }
    public static void SetActive(GameObject go, bool state)
    {
        if (go == null) return;
        go.SetActive(state);
    }
}
