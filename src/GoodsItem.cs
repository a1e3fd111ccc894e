/*
 * Grants a purchased shop package. SavePackage looks up the package linked from the shop row,
 * walks its reward IDs with their paired counts, and adds the optional gift item. SaveGoods files
 * each ID as a bag item, an equipment piece or an owned actor, whichever table knows it first; an
 * ID in none of them is skipped.
 */
using UnityEngine;
using gamedef;

/// <summary>
/// 商品：买下的礼包按礼包表发给玩家。
/// </summary>
public class GoodsItem : MonoBehaviour
{
    /// <summary>
    /// 发放商店物品 shop 链接的礼包（礼包ID = shop.LinkID）：RewardID 和 Count 是一一对应的 '/' 列表，
    /// GiveItemID 为 "-1"（没有）、"id"（1个）或 "id/数量"。每个ID先按物品存进背包，
    /// 不是物品就按武器等级存装备，再不是就按角色存为已拥有。
    /// </summary>
    public static void SavePackage(ShopDefine shop)
    {
        PackageDefine package = PackageConfigHelper.Instance.Get(shop.LinkID);
        string[] rewardIDs = package.RewardID.Split('/');
        string[] counts = package.Count.Split('/');
        // Counts are matched by index, e.g. "101/102" with "5/1" saves 5 of item 101 and 1 of item
        // 102.
        for (int i = 0; i < rewardIDs.Length; i++)
        {
            SaveGoods(uint.Parse(rewardIDs[i]), int.Parse(counts[i]));
        }
        if (package.GiveItemID != "-1")
        {
            string[] str = package.GiveItemID.Split('/');
            SaveGoods(uint.Parse(str[0]), str.Length > 1 ? int.Parse(str[1]) : 1);
        }
    }

    private static void SaveGoods(uint id, int count)
    {
        if (ItemConfigHelper.Instance.Get(id) != null)
        {
            BaseSingleton<SaveDataManager>.Instance.SaveBagData(new SaveDataManager.BagData((int)id, count));
        }
        else if (EquipLevelConfigHelper.Instance.Get(id.ToString()) != null)
        {
            // The count is not passed on for equipment.
            BaseSingleton<SaveDataManager>.Instance.SaveEquipData(new SaveDataManager.EquipData((int)id, 0));
        }
        else if (ActorConfigHelper.Instance.Get(id) != null)
        {
            BaseSingleton<SaveDataManager>.Instance.SavePlayerActor(id);
        }
    }
}
