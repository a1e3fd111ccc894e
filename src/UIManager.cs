/*
 * Opens UI prefabs under the scene Canvas and tracks them in a stack-like list. The newest entry
 * is on top. Every access first drops entries destroyed elsewhere, such as by a scene change.
 * Closing removes an entry before destroying it and dispatching CloseUI. CurrentUIName falls back
 * to "MainUI" when the list is empty.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 界面管理：按名字打开界面（Resources/UI/名字 的预制体，放到当前场景的 Canvas 下，
/// 挂一个带参数的 UIContext），后开的在上面；关闭最上面的或指定名字的界面。
/// 打开、关闭时发出 GlobalEvent.OpenUI / CloseUI。没有界面打开时当前界面是 "MainUI"。
/// </summary>
public class UIManager : BaseSingleton<UIManager>
{
    private const string MainUIName = "MainUI";

    private GameObject uiCanvas;
    private List<GameObject> openedUIs = new List<GameObject>();

    /// <summary>
    /// 当前场景的 Canvas（名为 "Canvas" 的物体），场景里没有时新建一个
    /// </summary>
    public GameObject canvas
    {
        get
        {
            // A cached Canvas destroyed by a scene change compares equal to null, so it is looked
            // up again.
            if (uiCanvas == null)
                uiCanvas = GameObject.Find("Canvas");
            if (uiCanvas == null)
                uiCanvas = new GameObject("Canvas");
            return uiCanvas;
        }
    }

    /// <summary>
    /// 最上面的界面名
    /// </summary>
    public string CurrentUIName
    {
        get
        {
            RemoveDestroyed();
            return openedUIs.Count == 0 ? MainUIName : openedUIs[openedUIs.Count - 1].name;
        }
    }

    /// <summary>
    /// 打开界面，args 放进界面上的 UIContext
    /// </summary>
    public GameObject OpenUI(string name, params object[] args)
    {
        GameObject prefab = Resources.Load<GameObject>("UI/" + name);
        GameObject go = Instantiate(prefab);
        go.name = name;
        UITools.AddChild(go, canvas.transform);
        // A call such as OpenUI("Dialog", null) passes a null array and adds no UIContext. Calling
        // with no extra arguments passes an empty array and still adds one.
        if (args != null)
            go.AddComponent<UIContext>().Args = args;
        RemoveDestroyed();
        openedUIs.Add(go);
        GlobalEvent.DispatchOpenUI(name);
        return go;
    }

    /// <summary>
    /// 关闭最上面的界面
    /// </summary>
    public void Close()
    {
        RemoveDestroyed();
        if (openedUIs.Count == 0)
            return;
        CloseUI(openedUIs[openedUIs.Count - 1]);
    }

    /// <summary>
    /// 关闭指定名字的界面（有多个时关最上面的那个）
    /// </summary>
    public void Close(string name)
    {
        RemoveDestroyed();
        // FindLast picks the most recently opened UI with that name.
        GameObject go = openedUIs.FindLast(ui => ui.name == name);
        if (go != null)
            CloseUI(go);
    }

    // 先移出列表再销毁，关闭回调里再开的界面不受影响；CloseUI 事件发出时 CurrentUIName 已是下面的界面
    private void CloseUI(GameObject go)
    {
        string name = go.name;
        openedUIs.Remove(go);
        Destroy(go);
        GlobalEvent.DispatchCloseUI(name);
    }

    // 切换场景时界面随 Canvas 一起被销毁
    private void RemoveDestroyed()
    {
        // Unity's == null is true for destroyed objects, so this clears them out.
        openedUIs.RemoveAll(ui => ui == null);
    }
}
