/*
 * Fills one shop cell from a ShopDefine and wires its Buy button. The price comes from
 * ShopController.GetItemPrice and is computed once, when the cell is shown. The purchase goes
 * through ShopController.CheckBuy, whose success callback saves the item into the bag.
 */
using UnityEngine;
using UnityEngine.UI;
using gamedef;

/// <summary>
/// 出战准备界面的道具格子（BattleReadyController 的 Grid 下）：图标、名字、价格，点 Buy 买一份。
/// 子物体：Icon（Image）、Name、Price（Text）、Buy（按钮）。买到的道具存进背包（物品ID = LinkID，数量 = Count）。
/// </summary>
public class ItemProp : MonoBehaviour
{
    public void Show(ShopDefine def)
    {
        float price = ShopController.GetItemPrice(def);
        UITools.RecursiveSearch(transform, "Icon").GetComponent<Image>().sprite = BaseSingleton<BattleReadyController>.Instance.GetIcon(def.IconName);
        UITools.RecursiveSearch(transform, "Name").GetComponent<Text>().text = def.ShopName + "×" + def.Count;
        UITools.RecursiveSearch(transform, "Price").GetComponent<Text>().text = price + UITools.ConverConsumeTypeToString((ConsumeType)def.ConsumeType);
        // Assigning onClick replaces any earlier handler, so calling Show again on a reused cell
        // does not stack purchases.
        UIEventListenerForUGUI.Get(UITools.RecursiveSearch(transform, "Buy").gameObject).onClick = go =>
        {
            ShopController.CheckBuy(def, price, (ConsumeType)def.ConsumeType, () =>
            {
                BaseSingleton<SaveDataManager>.Instance.SaveBagData(new SaveDataManager.BagData((int)def.LinkID, def.Count));
            });
        };
    }
}
