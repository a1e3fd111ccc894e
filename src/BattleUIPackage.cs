/*
 * Shows at most one gift package under this object and reports every close through buyCall. OpenUI
 * replaces any open package, loads its prefab by type, stores the shop ID in a UIContext, and
 * wires Close and Buy. Buy goes through ShopController.CheckBuy and, once the purchase succeeds,
 * saves the package and closes it.
 */
using System;
using UnityEngine;
using gamedef;

/// <summary>
/// 战斗场景里的礼包弹窗：按商店ID打开一个礼包（Resources/UI/BattlePackage + 类型 的预制体，
/// 放在自己下面，UIContext 里是商店ID；子物体 Buy 购买、Close 关闭）。礼包关闭时（买到后也关闭）
/// 调用 buyCall，结算界面用它一个接一个地弹礼包。
/// mask 是切换画面时的黑色遮罩（子物体 "Mask"）。
/// </summary>
public class BattleUIPackage : BaseSingleton<BattleUIPackage>
{
    public enum Type
    {
        Small,
    }

    public Transform mask;
    /// <summary>
    /// 礼包关闭后的回调
    /// </summary>
    public Action buyCall;
    /// <summary>
    /// 正在走SDK礼包流程
    /// </summary>
    public bool onSDK;

    private GameObject package;

    protected override void Awake()
    {
        base.Awake();
        if (mask == null)
            mask = transform.FindChild("Mask");
    }

    public void OpenUI(uint id, Type type)
    {
        // A second OpenUI destroys the first package without calling buyCall.
        if (package != null)
            Destroy(package);
        // Type.Small loads UI/BattlePackageSmall.
        GameObject prefab = Resources.Load<GameObject>("UI/BattlePackage" + type);
        package = Instantiate(prefab);
        package.name = "BattlePackage" + type;
        UITools.AddChild(package, transform);
        package.AddComponent<UIContext>().Args = new object[] { id };
        // 礼包上的 Buy 购买这个商店ID的礼包，Close 关闭；买到后也关闭
        Transform close = UITools.RecursiveSearch(package.transform, "Close");
        if (close != null)
            UIEventListener.Get(close.gameObject).onClick = (GameObject go) => CloseUI();
        Transform buy = UITools.RecursiveSearch(package.transform, "Buy");
        if (buy != null)
            UIEventListener.Get(buy.gameObject).onClick = (GameObject go) =>
            {
                // The shop row is looked up when Buy is clicked, not when the package opens; id is
                // the one captured by this OpenUI call.
                ShopDefine shop = ShopConfigHelper.Instance.Get(id);
                ShopController.CheckBuy(shop, ShopController.GetItemPrice(shop), (ConsumeType)shop.ConsumeType, () =>
                {
                    GoodsItem.SavePackage(shop);
                    CloseUI();
                });
            };
    }

    public bool HasPackage()
    {
        return package != null;
    }

    public void CloseUI()
    {
        if (package != null)
            Destroy(package);
        package = null;
        // buyCall runs on every CloseUI, even when no package is open, so the chain of packages
        // moves on in either case.
        if (buyCall != null)
            buyCall();
    }
}
