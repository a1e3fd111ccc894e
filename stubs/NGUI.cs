// Stand-in for NGUI (UIRect, UIWidget, UIBasicSprite, UISprite, UILabel, UITexture, UIPanel,
// UIProgressBar, UISlider, UIGrid, UITable, UIButton, UIEventListener, UIEventTrigger, EventDelegate,
// NGUITools, UICamera): only the members the game calls and their obvious companions. Fields the code
// sets are kept and read back; nothing is drawn. Clicks arrive as NGUI's messages (OnPress(bool),
// OnClick) that the host sends to the clicked object (Host.Click).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public abstract partial class UIRect : MonoBehaviour
{
    public abstract float alpha { get; set; }
    public virtual float finalAlpha { get { return alpha; } }
    public UIRect parent { get { return transform.parent != null ? transform.parent.GetComponentInParent<UIRect>() : null; } }
    public Camera anchorCamera { get { return Camera.main; } }
}

public partial class UIWidget : UIRect
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }
    public Color color = Color.white;
    public int depth;
    public int width = 100;
    public int height = 100;
    public Pivot pivot = Pivot.Center;
    public override float alpha { get { return color.a; } set { color = new Color(color.r, color.g, color.b, value); } }
    public bool isVisible { get { return enabled && gameObject.activeInHierarchy && finalAlpha > 0.001f; } }
    public UIPanel panel { get { return GetComponentInParent<UIPanel>(); } }
    public Vector2 localSize { get { return new Vector2(width, height); } }
    public virtual void MakePixelPerfect() { }
    public void SetDimensions(int w, int h) { width = w; height = h; }
    public void MarkAsChanged() { }
}

public abstract partial class UIBasicSprite : UIWidget
{
    public enum Type { Simple, Sliced, Tiled, Filled, Advanced }
    public enum FillDirection { Horizontal, Vertical, Radial90, Radial180, Radial360 }
    public enum Flip { Nothing, Horizontally, Vertically, Both }
    public Type type = Type.Simple;
    public FillDirection fillDirection = FillDirection.Radial360;
    public Flip flip = Flip.Nothing;
    public bool invert;
    float fill = 1f;
    public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
}

public partial class UIAtlas : MonoBehaviour
{
    public List<string> spriteNames = new List<string>();
    public List<string> GetListOfSprites() { return spriteNames; }
}

public partial class UISprite : UIBasicSprite
{
    public string spriteName = "";
    public UIAtlas atlas;
    public bool isValid { get { return !string.IsNullOrEmpty(spriteName); } }
}

public partial class UITexture : UIBasicSprite
{
    public Texture mainTexture;
}

public partial class UILabel : UIWidget
{
    public enum Effect { None, Shadow, Outline, Outline8 }
    public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }
    public string text = "";
    public int fontSize = 16;
    public Effect effectStyle;
    public Color effectColor = Color.black;
    public Overflow overflowMethod;
    public bool supportEncoding = true;
    public int maxLineCount;
    public Font trueTypeFont;
    public Vector2 printedSize { get { return new Vector2((text ?? "").Length * fontSize * 0.6f, fontSize); } }
}

public partial class UIPanel : UIRect
{
    float panelAlpha = 1f;
    public int depth;
    public int sortingOrder;
    public bool widgetsAreStatic;
    public override float alpha { get { return panelAlpha; } set { panelAlpha = Mathf.Clamp01(value); } }
    public void Refresh() { }
    public void SetDirty() { }
}

public partial class UIWidgetContainer : MonoBehaviour { }

public partial class UIProgressBar : UIWidgetContainer
{
    public enum FillDirection { LeftToRight, RightToLeft, BottomToTop, TopToBottom }
    public static UIProgressBar current;
    float val = 1f;
    public int numberOfSteps;
    public UIWidget foregroundWidget, backgroundWidget, thumb;
    public FillDirection fillDirection;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    public float value
    {
        get { return numberOfSteps > 1 ? Mathf.Round(val * (numberOfSteps - 1)) / (numberOfSteps - 1) : val; }
        set
        {
            float v = Mathf.Clamp01(value);
            if (v == val) return;
            val = v;
            if (foregroundWidget is UIBasicSprite s) s.fillAmount = v;
            current = this;
            EventDelegate.Execute(onChange);
            current = null;
        }
    }
    public float alpha { get { return foregroundWidget != null ? foregroundWidget.alpha : 1f; } set { if (foregroundWidget != null) foregroundWidget.alpha = value; if (backgroundWidget != null) backgroundWidget.alpha = value; } }
    public void ForceUpdate() { }
}

public partial class UISlider : UIProgressBar
{
    public float sliderValue { get { return value; } set { this.value = value; } }
}

/// <summary>Reposition lays the active children out in rows/columns of cellWidth x cellHeight.</summary>
public partial class UIGrid : UIWidgetContainer
{
    public enum Arrangement { Horizontal, Vertical, CellSnap }
    public enum Sorting { None, Alphabetic, Horizontal, Vertical, Custom }
    public Arrangement arrangement = Arrangement.Horizontal;
    public Sorting sorting = Sorting.None;
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool animateSmoothly;
    public bool hideInactive = true;
    public bool keepWithinPanel;
    public bool repositionNow;
    public Action onReposition;

    public List<Transform> GetChildList()
    {
        var list = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
        }
        if (sorting == Sorting.Alphabetic) list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        return list;
    }

    public virtual void Reposition()
    {
        repositionNow = false;
        int x = 0, y = 0;
        foreach (Transform t in GetChildList())
        {
            Vector3 p = t.localPosition;
            t.localPosition = arrangement == Arrangement.Horizontal
                ? new Vector3(cellWidth * x, -cellHeight * y, p.z)
                : new Vector3(cellWidth * y, -cellHeight * x, p.z);
            if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
        }
        onReposition?.Invoke();
    }

    void Update() { if (repositionNow) Reposition(); }
}

public partial class UITable : UIWidgetContainer
{
    public int columns;
    public bool repositionNow;
    public void Reposition() { repositionNow = false; }
}

public partial class UIScrollView : MonoBehaviour
{
    public void ResetPosition() { }
    public void UpdatePosition() { }
}

public partial class UIButtonColor : UIWidgetContainer
{
    public GameObject tweenTarget;
    public Color hover = Color.white, pressed = Color.white, disabledColor = Color.gray;
    public Color defaultColor = Color.white;
    public virtual bool isEnabled { get; set; } = true;
}

/// <summary>onClick runs on NGUI's OnClick message (the host's click), when enabled.</summary>
public partial class UIButton : UIButtonColor
{
    public static UIButton current;
    public List<EventDelegate> onClick = new List<EventDelegate>();
    public string normalSprite;
    protected virtual void OnClick()
    {
        if (current != null || !isEnabled || !enabled) return;
        current = this;
        EventDelegate.Execute(onClick);
        current = null;
    }
}

public partial class UIToggle : UIWidgetContainer
{
    public static UIToggle current;
    bool on;
    public int group;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    public bool value
    {
        get { return on; }
        set
        {
            if (on == value) return;
            on = value;
            if (on && group != 0) foreach (UIToggle t in FindObjectsOfType<UIToggle>()) if (t != this && t.group == group) t.value = false;
            current = this;
            EventDelegate.Execute(onChange);
            current = null;
        }
    }
    void OnClick() { if (enabled) value = !value; }
}

public partial class UIInput : MonoBehaviour
{
    public string value = "";
    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    public List<EventDelegate> onChange = new List<EventDelegate>();
}

public partial class UICamera : MonoBehaviour
{
    public static GameObject currentTouch;
    public static GameObject hoveredObject;
    public static Camera currentCamera { get { return Camera.main; } }
    public static Vector2 lastTouchPosition;
    public static bool isDragging;
    public Camera cachedCamera { get { return GetComponent<Camera>(); } }
}

/// <summary>NGUI's per-object event hub; each handler is called by the matching NGUI message.</summary>
public partial class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void FloatDelegate(GameObject go, float delta);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);
    public delegate void ObjectDelegate(GameObject go, GameObject obj);
    public delegate void KeyCodeDelegate(GameObject go, KeyCode key);

    public object parameter;
    public VoidDelegate onSubmit, onClick, onDoubleClick, onDragStart, onDragEnd, onDragOver, onDragOut;
    public BoolDelegate onHover, onPress, onSelect;
    public FloatDelegate onScroll;
    public VectorDelegate onDrag;
    public ObjectDelegate onDrop;
    public KeyCodeDelegate onKey;

    void OnSubmit() { onSubmit?.Invoke(gameObject); }
    void OnClick() { onClick?.Invoke(gameObject); }
    void OnDoubleClick() { onDoubleClick?.Invoke(gameObject); }
    void OnHover(bool isOver) { onHover?.Invoke(gameObject, isOver); }
    void OnPress(bool isPressed) { onPress?.Invoke(gameObject, isPressed); }
    void OnSelect(bool selected) { onSelect?.Invoke(gameObject, selected); }
    void OnScroll(float delta) { onScroll?.Invoke(gameObject, delta); }
    void OnDragStart() { onDragStart?.Invoke(gameObject); }
    void OnDrag(Vector2 delta) { onDrag?.Invoke(gameObject, delta); }
    void OnDragOver() { onDragOver?.Invoke(gameObject); }
    void OnDragOut() { onDragOut?.Invoke(gameObject); }
    void OnDragEnd() { onDragEnd?.Invoke(gameObject); }
    void OnDrop(GameObject go) { onDrop?.Invoke(gameObject, go); }
    void OnKey(KeyCode key) { onKey?.Invoke(gameObject, key); }

    public bool HasHandlers { get { return onClick != null || onPress != null || onDrag != null || onSubmit != null || onDoubleClick != null; } }

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null) listener = go.AddComponent<UIEventListener>();
        return listener;
    }
}

/// <summary>NGUI's UIEventTrigger: lists of EventDelegates run by the matching NGUI messages.</summary>
public partial class UIEventTrigger : MonoBehaviour
{
    public static UIEventTrigger current;
    public List<EventDelegate> onHoverOver = new List<EventDelegate>();
    public List<EventDelegate> onHoverOut = new List<EventDelegate>();
    public List<EventDelegate> onPress = new List<EventDelegate>();
    public List<EventDelegate> onRelease = new List<EventDelegate>();
    public List<EventDelegate> onSelect = new List<EventDelegate>();
    public List<EventDelegate> onDeselect = new List<EventDelegate>();
    public List<EventDelegate> onClick = new List<EventDelegate>();
    public List<EventDelegate> onDoubleClick = new List<EventDelegate>();
    public List<EventDelegate> onDragStart = new List<EventDelegate>();
    public List<EventDelegate> onDragEnd = new List<EventDelegate>();
    public List<EventDelegate> onDrag = new List<EventDelegate>();

    void Fire(List<EventDelegate> list)
    {
        if (current != null) return;
        current = this;
        EventDelegate.Execute(list);
        current = null;
    }
    void OnHover(bool isOver) { Fire(isOver ? onHoverOver : onHoverOut); }
    void OnPress(bool pressed) { Fire(pressed ? onPress : onRelease); }
    void OnSelect(bool selected) { Fire(selected ? onSelect : onDeselect); }
    void OnClick() { Fire(onClick); }
    void OnDoubleClick() { Fire(onDoubleClick); }
    void OnDragStart() { Fire(onDragStart); }
    void OnDragEnd() { Fire(onDragEnd); }
    void OnDrag(Vector2 delta) { Fire(onDrag); }
}

/// <summary>NGUI's EventDelegate: a callback; oneShot ones are removed after they run.</summary>
public partial class EventDelegate
{
    public delegate void Callback();
    Callback callback;
    public bool oneShot;

    public EventDelegate() { }
    public EventDelegate(Callback call) { Set(call); }
    public EventDelegate(MonoBehaviour target, string methodName)
    {
        var m = target != null ? target.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, Type.EmptyTypes, null) : null;
        if (m != null) callback = () => m.Invoke(target, null);
    }

    public bool isValid { get { return callback != null; } }
    public bool isEnabled { get { return callback != null; } }
    public void Set(Callback call) { callback = call; }
    public bool Execute()
    {
        if (callback == null) return false;
        callback();
        return true;
    }
    public void Clear() { callback = null; }

    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        foreach (EventDelegate del in list.ToArray())
        {
            if (del == null) continue;
            try { del.Execute(); }
            catch (Exception e) { Debug.LogException(e); }
            if (del.oneShot) list.Remove(del);
        }
    }
    public static bool IsValid(List<EventDelegate> list) { return list != null && list.Any(d => d != null && d.isValid); }
    public static EventDelegate Set(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return null;
        list.Clear();
        var del = new EventDelegate(callback);
        list.Add(del);
        return del;
    }
    public static void Set(List<EventDelegate> list, EventDelegate del) { if (list == null) return; list.Clear(); list.Add(del); }
    public static EventDelegate Add(List<EventDelegate> list, Callback callback) { return Add(list, callback, false); }
    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        if (list == null) return null;
        var del = new EventDelegate(callback) { oneShot = oneShot };
        list.Add(del);
        return del;
    }
    public static void Add(List<EventDelegate> list, EventDelegate ev) { Add(list, ev, ev != null && ev.oneShot); }
    public static void Add(List<EventDelegate> list, EventDelegate ev, bool oneShot)
    {
        if (list == null || ev == null) return;
        ev.oneShot = oneShot;
        list.Add(ev);
    }
    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return false;
        return list.RemoveAll(d => d != null && d.callback == callback) > 0;
    }
    public static bool Remove(List<EventDelegate> list, EventDelegate ev) { return list != null && list.Remove(ev); }
}

public static partial class NGUITools
{
    public static T AddMissingComponent<T>(this GameObject go) where T : Component
    {
        T comp = go.GetComponent<T>();
        if (comp == null) comp = go.AddComponent<T>();
        return comp;
    }
    public static void SetActive(GameObject go, bool state) { SetActive(go, state, true); }
    public static void SetActive(GameObject go, bool state, bool compatibilityMode)
    {
        if (go == null) return;
        go.SetActive(state);
    }
    public static bool GetActive(GameObject go) { return go != null && go.activeInHierarchy; }
    public static bool GetActive(Behaviour mb) { return mb != null && mb.enabled && mb.gameObject.activeInHierarchy; }
    public static void SetActiveSelf(GameObject go, bool state) { if (go != null) go.SetActive(state); }
    public static void SetActiveChildren(GameObject go, bool state)
    {
        if (go == null) return;
        foreach (Transform t in go.transform) t.gameObject.SetActive(state);
    }
    public static GameObject AddChild(GameObject parent) { return AddChild(parent, true); }
    public static GameObject AddChild(GameObject parent, bool undo)
    {
        var go = new GameObject("GameObject");
        if (parent != null)
        {
            go.transform.SetParent(parent.transform, false);
            go.transform.localPosition = Vector3.zero;
            go.transform.localRotation = Quaternion.identity;
            go.transform.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = UnityEngine.Object.Instantiate(prefab);
        if (go != null && parent != null)
        {
            go.transform.SetParent(parent.transform, false);
            go.transform.localPosition = Vector3.zero;
            go.transform.localRotation = Quaternion.identity;
            go.transform.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }
    public static T AddChild<T>(GameObject parent) where T : Component
    {
        GameObject go = AddChild(parent);
        go.name = typeof(T).Name;
        return go.AddComponent<T>();
    }
    public static T FindInParents<T>(GameObject go) where T : Component { return go != null ? go.GetComponentInParent<T>() : null; }
    public static T FindInParents<T>(Transform trans) where T : Component { return trans != null ? trans.GetComponentInParent<T>() : null; }
    public static void Destroy(UnityEngine.Object obj)
    {
        if (obj == null) return;
        if (obj is GameObject go) go.transform.parent = null;
        UnityEngine.Object.Destroy(obj);
    }
    public static void DestroyImmediate(UnityEngine.Object obj) { if (obj != null) UnityEngine.Object.DestroyImmediate(obj); }
    public static void MarkParentAsChanged(GameObject go) { }
    public static void BringForward(GameObject go) { }
    public static void PushBack(GameObject go) { }
    public static int CalculateNextDepth(GameObject go)
    {
        int depth = -1;
        foreach (UIWidget w in go.GetComponentsInChildren<UIWidget>()) depth = Math.Max(depth, w.depth);
        return depth + 1;
    }
    public static AudioSource PlaySound(AudioClip clip) { return null; }
    public static AudioSource PlaySound(AudioClip clip, float volume) { return null; }
    public static float soundVolume = 1f;
    public static string GetHierarchy(GameObject obj)
    {
        if (obj == null) return "";
        string path = obj.name;
        for (Transform t = obj.transform.parent; t != null; t = t.parent) path = t.name + "\\" + path;
        return path;
    }
}
