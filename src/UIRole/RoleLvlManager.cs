/*
 * Fills a uGUI item slot with a shop row's name and price text and binds its click to
 * ShopController.CheckBuy. A successful purchase adds the row's Count of LinkID through
 * SaveBagData, which also covers energy, gold and diamonds. Free items open no
 * insufficient-balance dialog and play no purchase sound.
 */
using UnityEngine;
using UnityEngine.UI;
using gamedef;

namespace UIRole
{
    /// <summary>
    /// 角色界面（"Role"）的管理，打开时 Instance 不为 null。
    /// InitMoneyBuyInfor 和 LuckDrawController.InitMoneyBuyInfor 一样，只是用 uGUI：
    /// 物体 trans 显示商店物品 shopId（子物体 Name、Price 的 Text），点它购买，买到的存进背包。
    /// </summary>
    public class RoleLvlManager : BaseSingleton<RoleLvlManager>
    {
        public static void InitMoneyBuyInfor(Transform trans, uint shopId)
        {
            ShopDefine shop = ShopConfigHelper.Instance.Get(shopId);

            // A non-zero price enables both the dialog for too little balance and the purchase
            // sound.
            bool isOpen = ShopController.GetItemPrice(shop) == 0 ? false : true;

            trans.FindChild("Name").GetComponent<Text>().text = shop.ShopName;
            trans.FindChild("Price").GetComponent<Text>().text = ShopController.GetItemPrice(shop) + UITools.ConverConsumeTypeToString((ConsumeType)shop.ConsumeType);
            UIEventListenerForUGUI.Get(trans.gameObject).onClick = go =>
            {
                // Each call replaces the slot's previous click handler, because Get returns the
                // same listener.
                ShopController.CheckBuy(shop, ShopController.GetItemPrice(shop), (ConsumeType)shop.ConsumeType, () =>
                {
                    //购买成功时处理
                    if (isOpen)
                        BaseSingleton<AudioController>.Instance.PlaySound(AudioController.SoundType.buyComplete_001);
                    //物品数据存储
                    SaveDataManager.BagData data = new SaveDataManager.BagData(0, 0);
                    // When LinkID is a currency item, SaveBagData adds the count to that balance
                    // instead of the bag.
                    data.ID = (int)shop.LinkID;
                    data.Count = shop.Count;
                    BaseSingleton<SaveDataManager>.Instance.SaveBagData(data);
                }, isOpen);
            };
        }
    }
}
