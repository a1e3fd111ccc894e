/*
 * Prices and performs purchases. Gold and diamond prices are rounded up and taken from the saved
 * balance. Rmb items are handed to Billing.Pay, and its callback reports the result. Success runs
 * the caller's callback before the player-info and buy-success events, so listeners already see
 * the saved balance and the caller's own changes.
 */
using System;
using UnityEngine;
using gamedef;

/// <summary>
/// 商店：物品价格和购买。铜钱、元宝从存档的余额（Gold、Diamond）里扣，余额不够就买不成；
/// 人民币的物品交给计费（这里是 stubs/Billing.cs 的替身，默认不付款）。
/// 买成功后先调用 success，再发出 GlobalEvent.BuySuccess；买不成时调用 fail。
/// </summary>
public class ShopController
{
    /// <summary>
    /// 物品价格：表里的第一个价格，没有价格（或没有这一行）时为 0
    /// </summary>
    public static float GetItemPrice(ShopDefine def)
    {
        // A null row and an empty price list both count as free.
        if (def == null || def.Price.Count == 0)
            return 0;
        return def.Price[0];
    }

    /// <summary>
    /// 购买。def 可以为 null（按 price 和 type 直接付钱，如武器升一级）。
    /// isOpen 为 true 时余额不够会打开提示框。
    /// </summary>
    public static void CheckBuy(ShopDefine def, float price, ConsumeType type, Action success, bool isOpen = true, Action fail = null)
    {
        switch (type)
        {
            case ConsumeType.Gold:
            case ConsumeType.Diamond:
                string key = type == ConsumeType.Gold ? "Gold" : "Diamond";
                int balance = BaseSingleton<SaveDataManager>.Instance.Get<int>(key);
                // Fractional prices round up. For example, a price of 9.5 costs 10, so a balance
                // of 9 fails.
                int cost = Mathf.CeilToInt(price);
                if (balance < cost)
                {
                    if (isOpen)
                    {
                        GameObject go = BaseSingleton<UIManager>.Instance.OpenUI("Dialog", null);
                        go.GetComponent<AllDialog>().Show(UITools.ConverConsumeTypeToString(type) + "不足", AllDialog.DialogType.Normal,
                            () => BaseSingleton<UIManager>.Instance.Close(), AllDialog.BtnType.Sure, "提示");
                    }
                    Failed(fail);
                    return;
                }
                // The balance is saved before success runs, so the callback reads the reduced
                // amount.
                BaseSingleton<SaveDataManager>.Instance.Save(balance - cost, key);
                Succeeded(success);
                break;
            case ConsumeType.Rmb:
                // A purchase without a shop row is paid with ID 0, and the outcome arrives only
                // through the callback.
                Billing.Pay(def == null ? 0 : def.ID, price, paid =>
                {
                    if (paid)
                        Succeeded(success);
                    else
                        Failed(fail);
                });
                break;
            default:
                // An unknown consume type is logged and treated as a failed purchase.
                Logger.Error("ShopController: unknown ConsumeType " + (int)type);
                Failed(fail);
                break;
        }
    }

    private static void Succeeded(Action success)
    {
        if (success != null)
            success();
        GlobalEvent.DispatchUpdatePlayerInfoUI();
        GlobalEvent.DispatchBuySuccess();
    }

    private static void Failed(Action fail)
    {
        if (fail != null)
            fail();
    }
}
