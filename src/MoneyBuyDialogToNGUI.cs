/*
 * An NGUI purchase dialog. Awake finds its Price, Content, Buy and Close children, so they must
 * exist before Show is called. Show writes the price with its currency name and the content text,
 * then wires both buttons. Buy only runs its callback and leaves the dialog open; Close hides the
 * dialog first.
 */
using System;
using UnityEngine;
using gamedef;

/// <summary>
/// 货币购买框（NGUI）：显示商品价格与内容，点购买执行购买回调，点关闭执行关闭回调
/// </summary>
public class MoneyBuyDialogToNGUI : MonoBehaviour
{
    private UILabel price;
    private UILabel content;
    private GameObject buy;
    private GameObject close;

    void Awake()
    {
        price = transform.FindChild("Price").GetComponent<UILabel>();
        content = transform.FindChild("Content").GetComponent<UILabel>();
        buy = transform.FindChild("Buy").gameObject;
        close = transform.FindChild("Close").gameObject;
    }

    public void Show(ShopDefine shop, Action buyCall, string contentText, Action closeCall)
    {
        price.text = ShopController.GetItemPrice(shop) + UITools.ConverConsumeTypeToString((ConsumeType)shop.ConsumeType);
        content.text = contentText;
        // Handlers are assigned rather than added, so each Show replaces the previous callbacks.
        UIEventListener.Get(buy).onClick = (go) =>
        {
            if (buyCall != null)
                buyCall();
        };
        UIEventListener.Get(close).onClick = (go) =>
        {
            gameObject.SetActive(false);
            if (closeCall != null)
                closeCall();
        };
    }
}
