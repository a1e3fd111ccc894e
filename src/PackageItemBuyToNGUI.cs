/*
 * Shows one shop package in an NGUI row. Awake caches the Name, Price and Buy children, so Show
 * must come after it. Show fills the labels and wires Buy to the purchase check.
 */
using UnityEngine;
using gamedef;

/// <summary>
/// 礼包购买项（NGUI）：显示礼包名称与价格，点购买付款并存入礼包内容
/// </summary>
public class PackageItemBuyToNGUI : MonoBehaviour
{
    private UILabel itemName;
    private UILabel price;
    private GameObject buy;

    void Awake()
    {
        itemName = transform.FindChild("Name").GetComponent<UILabel>();
        price = transform.FindChild("Price").GetComponent<UILabel>();
        buy = transform.FindChild("Buy").gameObject;
    }

    public void Show(ShopDefine shop)
    {
        itemName.text = shop.ShopName;
        price.text = ShopController.GetItemPrice(shop) + UITools.ConverConsumeTypeToString((ConsumeType)shop.ConsumeType);
        // Assigning onClick rather than adding to it means a second Show call replaces the earlier
        // shop's handler instead of stacking both.
        UIEventListener.Get(buy).onClick = (go) =>
        {
            ShopController.CheckBuy(shop, ShopController.GetItemPrice(shop), (ConsumeType)shop.ConsumeType, () =>
            {
                GoodsItem.SavePackage(shop);
            });
        };
    }
}
