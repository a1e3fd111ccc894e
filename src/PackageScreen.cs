/*
 * Builds the package screen from the shop id in UIContext.Args[0]. Start looks up the shop and
 * hooks the Close and Buy children, which are searched for anywhere below this transform.
 * OnDestroy fires closeCall.
 */
using System;
using UnityEngine;
using gamedef;

/// <summary>
/// 礼包界面（"Package" 与 "RechargePackage" 共用，UIContext 里是商店ID）：子物体 Buy 购买这个礼包，Close 关闭界面。
/// 买到后关闭界面，再调用主城的 buyCall（一个礼包接一个礼包地弹）；界面关闭时调用 closeCall。
/// </summary>
public class PackageScreen<T> : BaseSingleton<T> where T : Component
{
    public Action closeCall;

    void Start()
    {
        // Convert.ToUInt32 turns a null argument into 0 and throws on values that are not a valid
        // uint, so Args[0] must hold the shop id before Start runs.
        ShopDefine shop = ShopConfigHelper.Instance.Get(Convert.ToUInt32(GetComponent<UIContext>().Args[0]));
        UIEventListenerForUGUI.Get(UITools.RecursiveSearch(transform, "Close").gameObject).onClick = (GameObject go) =>
        {
            BaseSingleton<UIManager>.Instance.Close(name);
        };
        UIEventListenerForUGUI.Get(UITools.RecursiveSearch(transform, "Buy").gameObject).onClick = (GameObject go) =>
        {
            ShopController.CheckBuy(shop, ShopController.GetItemPrice(shop), (ConsumeType)shop.ConsumeType, () =>
            {
                // The package is saved before the screen is closed and before buyCall runs, so
                // whatever buyCall opens next sees the purchase already stored.
                GoodsItem.SavePackage(shop);
                BaseSingleton<UIManager>.Instance.Close(name);
                // Both the controller instance and its buyCall are checked, so the purchase still
                // completes when either one is missing.
                if (BaseSingleton<MainTownController>.Instance != null && BaseSingleton<MainTownController>.Instance.buyCall != null)
                    BaseSingleton<MainTownController>.Instance.buyCall();
            });
        };
    }

    void OnDestroy()
    {
        if (closeCall != null)
            closeCall();
    }
}
