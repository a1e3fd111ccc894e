/*
 * Forwards uGUI pointer-click and pointer-down events to delegates, passing the listener's own
 * GameObject. Get reuses an existing component or adds one. A click fires after release over the
 * same object, while down fires on press. Both need an EventSystem and a raycast-target graphic,
 * as uGUI pointer events do.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// uGUI 事件监听：挂在按钮上，点击、按下时把按钮自己传给回调。
/// 用 Get 取得（没有就加上），同一个物体只有一个监听，给 onClick 赋值会替换原来的回调。
/// </summary>
public class UIEventListenerForUGUI : MonoBehaviour, IPointerClickHandler, IPointerDownHandler
{
    public delegate void VoidDelegate(GameObject go);

    public VoidDelegate onClick;
    public VoidDelegate onDown;

    public static UIEventListenerForUGUI Get(GameObject go)
    {
        UIEventListenerForUGUI listener = go.GetComponent<UIEventListenerForUGUI>();
        if (listener == null)
            listener = go.AddComponent<UIEventListenerForUGUI>();
        return listener;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // No delegate set means the event is ignored.
        if (onClick != null)
            onClick(gameObject);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (onDown != null)
            onDown(gameObject);
    }
}
