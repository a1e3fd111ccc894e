using System;
using UnityEngine;

/// <summary>
/// 充值礼包界面（"RechargePackage"，UIContext 里是礼包ID）。界面关闭时调用 closeCall。
/// </summary>
public class RechargePackageController : BaseSingleton<RechargePackageController>
{
    public Action closeCall;

    void OnDestroy()
    {
        if (closeCall != null)
            closeCall();
    }
}
