/*
 * Fills the dialog's texts and button handlers each time Show runs. Awake looks up the labels and
 * buttons once by name. Show then writes the title, message and sure label, toggles the cancel
 * button and sets both click handlers through UIEventListenerForUGUI, so Awake must have run
 * before Show.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 通用提示框（界面 "Dialog"）：标题、内容、确定/购买按钮，可选的取消按钮。
/// 子物体：Title、Content（Text），Sure（按钮，下面的 Text 显示 确定/购买），Cancel（按钮）。
/// 确定按钮调用 sureCall（没有时关闭提示框）；取消按钮关闭提示框再调用 cancelCall。
/// </summary>
public class AllDialog : MonoBehaviour
{
    public enum DialogType
    {
        Normal,
    }

    public enum BtnType
    {
        Sure,
        Buy,
    }

    private Text title;
    private Text content;
    private Text sureText;
    private GameObject sure;
    private GameObject cancel;

    void Awake()
    {
        title = UITools.RecursiveSearch(transform, "Title").GetComponent<Text>();
        content = UITools.RecursiveSearch(transform, "Content").GetComponent<Text>();
        sure = UITools.RecursiveSearch(transform, "Sure").gameObject;
        // The sure label must be a direct child named Text of Sure, while the other parts may be
        // anywhere below.
        sureText = sure.transform.FindChild("Text").GetComponent<Text>();
        cancel = UITools.RecursiveSearch(transform, "Cancel").gameObject;
    }

    /// <summary>
    /// 显示提示框；showCancel 为 true 时显示取消按钮
    /// </summary>
    public void Show(string msg, DialogType type, Action sureCall, BtnType btnType, string titleText, Action cancelCall = null, bool showCancel = false)
    {
        title.text = titleText;
        content.text = msg;
        // Only BtnType.Buy shows 购买; every other value shows 确定.
        sureText.text = btnType == BtnType.Buy ? "购买" : "确定";
        cancel.SetActive(showCancel);
        // The handler is assigned, not added, so it replaces the one from the previous Show and
        // old callbacks never fire again. When sureCall is given it runs instead of Close, so the
        // dialog stays open unless sureCall closes it.
        UIEventListenerForUGUI.Get(sure).onClick = go =>
        {
            if (sureCall != null)
                sureCall();
            else
                BaseSingleton<UIManager>.Instance.Close();
        };
        // Close runs first, then cancelCall.
        UIEventListenerForUGUI.Get(cancel).onClick = go =>
        {
            BaseSingleton<UIManager>.Instance.Close();
            if (cancelCall != null)
                cancelCall();
        };
    }
}
