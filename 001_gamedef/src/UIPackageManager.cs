using System;
using UnityEngine;

/// <summary>
/// 礼包界面（"Package"，UIContext 里是礼包ID）。界面关闭时调用 closeCall。
/// </summary>
public class UIPackageManager : BaseSingleton<UIPackageManager>
{
    public Action closeCall;

    void OnDestroy()
    {
        if (closeCall != null)
            closeCall();
    }
}
