/*
 * Walks the player through one tutorial step at a time on top of the main-city UI. SetGuide and
 * ResetButton share the lifted button's old parent and sibling index. Start resolves the saved
 * step, and SetGuide lifts that step's button onto this layer. For linked steps, a one-shot click
 * wrapper then resets the button, runs its original click, and saves LinkID. It then either closes
 * the guide or calls SetGuide again for the next step.
 */
using UnityEngine;
using UnityEngine.UI;
using gamedef;

/// <summary>
/// 主城的新手引导界面（"NewGuide"）。打开时显示当前步骤（LocalMode.NewGuideID）：把 UIName 界面下的
/// UIButton 提到引导层上面，手指放在按钮上，Desc 显示在 Desc 文字上。
/// 配了 LinkID 的步骤，点按钮时放回按钮、执行按钮原来的点击，再走到 LinkID 那一步（战斗里的步骤就关闭引导）；
/// LinkID 为 0 的步骤由按钮自己的代码往下走（如 32 步 WeaponLevelUp 调 ResetButton、存档、关闭引导）。
/// ResetButton 把按钮放回原来的父物体和位置。
/// </summary>
public class NewGuideController : BaseSingleton<NewGuideController>
{
    private Transform historyParent;
    private int historyIndex;
    private GameObject hand;  //手指（NewGuideHandle）
    private Text desc;

    protected override void Awake()
    {
        base.Awake();
        hand = transform.FindChild("Handle").gameObject;
        desc = transform.FindChild("Desc").GetComponent<Text>();
        hand.SetActive(false);
    }

    void Start()
    {
        NewGuideDefine def = NewGuideConfigHelper.Instance.Get(LocalMode.Instance.NewGuideID);
        // 战斗里做完的步骤（13、29 存档后回到主城）：主城从下一步接着引导
        if (def.IsBattle)
        {
            LocalMode.Instance.NewGuideID++;
            def = NewGuideConfigHelper.Instance.Get(LocalMode.Instance.NewGuideID);
        }
        SetGuide(def);
    }

    void SetGuide(NewGuideDefine def)
    {
        // The parent and sibling index are saved before SetParent because reparenting loses them,
        // and ResetButton needs both to restore the button's original place and draw order.
        Transform button = UITools.RecursiveSearch(GameObject.Find(def.UIName).transform, def.UIButton);
        historyParent = button.parent;
        historyIndex = button.GetSiblingIndex();
        button.SetParent(transform);
        // 引导层放到最上面，盖住后打开的界面
        transform.SetAsLastSibling();
        // Parenting the hand to the button keeps the finger on the button wherever the button
        // sits.
        UITools.AddChild(hand, button);
        hand.SetActive(true);
        desc.text = def.Desc;
        if (def.LinkID != 0)
        {
            var temp = UIEventListenerForUGUI.Get(button.gameObject).onClick;
            UIEventListenerForUGUI.Get(button.gameObject).onClick = (go) =>
            {
                // 按钮只替引导点这一次，还原它原来的点击
                UIEventListenerForUGUI.Get(go).onClick = temp;
                // ResetButton has to run before SetGuide(next), because SetGuide overwrites
                // historyParent and historyIndex with the next button's values.
                ResetButton(go);
                hand.SetActive(false);
                if (temp != null)
                {
                    temp(go);
                }
                LocalMode.Instance.NewGuideID = def.LinkID;
                NewGuideDefine next = NewGuideConfigHelper.Instance.Get(def.LinkID);
                if (next.IsBattle)
                    BaseSingleton<UIManager>.Instance.Close("NewGuide");
                else
                    SetGuide(next);
            };
        }
    }

    /// <summary>
    /// Button code also calls this for LinkID 0 steps. Clearing historyParent turns a repeated call
    /// into a no-op.
    /// </summary>
    public void ResetButton(GameObject go)
    {
        // 按钮不在引导层上时不用放回
        if (go.transform.parent != transform || historyParent == null)
            return;
        go.transform.SetParent(historyParent);
        go.transform.SetSiblingIndex(historyIndex);
        historyParent = null;
    }
}
