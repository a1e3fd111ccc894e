// Stand-in for Unity's uGUI and its helpers: UnityEngine.Events (UnityEvent, UnityAction),
// UnityEngine.EventSystems (pointer handler interfaces, PointerEventData, ExecuteEvents), UnityEngine.UI
// (Graphic, Image, Text, Button, ScrollRect, GridLayoutGroup) and UnityEngine.SceneManagement
// (SceneManager, Scene): only the members the game calls. Fields the code sets are kept and read back;
// nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public partial class UnityEvent
    {
        readonly List<UnityAction> calls = new List<UnityAction>();
        public void AddListener(UnityAction call) { calls.Add(call); }
        public void Invoke() { foreach (UnityAction c in calls.ToArray()) c(); }
    }

    public partial class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) { calls.Add(call); }
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> c in calls.ToArray()) c(arg0); }
    }
}

namespace UnityEngine.EventSystems
{
    public partial class UIBehaviour : MonoBehaviour { }

    public partial interface IEventSystemHandler { }
    public partial interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public partial interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public partial interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public partial interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }

    public partial class BaseEventData { }

    public partial class PointerEventData : BaseEventData
    {
        public Vector2 delta { get; set; }
    }

    public static partial class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);
        public static EventFunction<IPointerDownHandler> pointerDownHandler { get { return (h, e) => h.OnPointerDown((PointerEventData)e); } }
        public static EventFunction<IPointerUpHandler> pointerUpHandler { get { return (h, e) => h.OnPointerUp((PointerEventData)e); } }
        public static EventFunction<IPointerClickHandler> pointerClickHandler { get { return (h, e) => h.OnPointerClick((PointerEventData)e); } }
        public static EventFunction<IDragHandler> dragHandler { get { return (h, e) => h.OnDrag((PointerEventData)e); } }

        /// <summary>Calls the handler on every active, enabled component of target implementing T.</summary>
        public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
        {
            if (target == null || !target.activeInHierarchy) return false;
            bool any = false;
            foreach (Component c in target.GetComponents<Component>())
            {
                if (!(c is T h)) continue;
                if (c is Behaviour b && !b.isActiveAndEnabled) continue;
                any = true;
                try { functor(h, eventData); }
                catch (Exception e) { Debug.LogException(e); }
            }
            return any;
        }

        /// <summary>As the event system: the nearest object up from root that handles T gets it.</summary>
        public static GameObject ExecuteHierarchy<T>(GameObject root, BaseEventData eventData, EventFunction<T> callbackFunction) where T : IEventSystemHandler
        {
            for (Transform t = root != null ? root.transform : null; t != null; t = t.parent)
                if (Execute(t.gameObject, eventData, callbackFunction)) return t.gameObject;
            return null;
        }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;
    using UnityEngine.EventSystems;

    public abstract partial class Graphic : UIBehaviour
    {
        public Color color = Color.white;
        /// <summary>false: taps pass through (Host.Click skips the object).</summary>
        public bool raycastTarget = true;
    }

    public abstract partial class MaskableGraphic : Graphic { }

    public partial class Image : MaskableGraphic
    {
        public Sprite sprite;
    }

    public partial class Text : MaskableGraphic
    {
        public string text = "";
    }

    /// <summary>onClick runs when the host clicks the object (a pointer click).</summary>
    public partial class Button : UIBehaviour, IPointerClickHandler
    {
        public partial class ButtonClickedEvent : UnityEvent { }
        ButtonClickedEvent click = new ButtonClickedEvent();
        public ButtonClickedEvent onClick { get { return click; } set { click = value; } }
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (isActiveAndEnabled) click.Invoke();
        }
    }

    /// <summary>
    /// A drag moves the content sideways by delta.x within its sizeDelta.x (the width it has past the view, its
    /// anchors stretched over the view). In the frame the content's position changed, whatever moved it (a drag,
    /// a tween, a script), normalizedPosition.x, 0..1 across that width, goes to onValueChanged.
    /// </summary>
    public partial class ScrollRect : UIBehaviour, IDragHandler
    {
        public partial class ScrollRectEvent : UnityEvent<Vector2> { }
        public RectTransform content;
        public Vector2 normalizedPosition;
        public ScrollRectEvent onValueChanged = new ScrollRectEvent();
        Vector3 seen;
        public virtual void OnDrag(PointerEventData eventData)
        {
            Vector3 p = content.localPosition;
            p.x = Mathf.Clamp(p.x + eventData.delta.x, -content.sizeDelta.x, 0f);
            content.localPosition = p;
        }

        void LateUpdate()
        {
            if (content == null || content.localPosition == seen) return;
            seen = content.localPosition;
            normalizedPosition = new Vector2(-seen.x / content.sizeDelta.x, normalizedPosition.y);
            onValueChanged.Invoke(normalizedPosition);
        }
    }

    public partial class GridLayoutGroup : UIBehaviour
    {
        public Vector2 cellSize = new Vector2(100f, 100f);
        public Vector2 spacing;
    }
}

namespace UnityEngine.SceneManagement
{
    public partial struct Scene
    {
        internal string sceneName;
        public string name { get { return sceneName ?? ""; } }
    }

    /// <summary>
    /// No scene files exist: loading a scene destroys every root object not marked DontDestroyOnLoad
    /// (with OnDisable/OnDestroy) and makes the named, empty scene the active one.
    /// </summary>
    public static partial class SceneManager
    {
        static Scene active;

        public static Scene GetActiveScene() { return active; }

        public static void LoadScene(string sceneName)
        {
            foreach (GameObject root in World.Roots())
                if (!root.dontDestroyOnLoad && !root.destroyed) World.DestroyGameObject(root, true);
            active = new Scene { sceneName = sceneName };
            Debug.Log("LoadScene " + sceneName);
        }

        internal static void Reset() { active = new Scene(); }
    }
}
