using UnityEngine;

/// <summary>
/// 主城的新手引导界面（"NewGuide"）。引导时把要点的按钮提到引导层上面，
/// ResetButton 把按钮放回原来的父物体和位置。
/// </summary>
public class NewGuideController : BaseSingleton<NewGuideController>
{
    private Transform historyParent;
    private int historyIndex;

    public void ResetButton(GameObject go)
    {
        // 按钮不在引导层上时不用放回
        if (go.transform.parent != transform || historyParent == null)
            return;
        go.transform.SetParent(historyParent);
        go.transform.SetSiblingIndex(historyIndex);
        historyParent = null;
    }
}
