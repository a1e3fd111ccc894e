/*
 * Shows the selected weapon's current-level stats and the state of the equip and upgrade buttons.
 * Start wires the five weapon buttons and selects the currently worn weapon. ShowMainPro reads the
 * level row through WeaponController and hands the next level to NextWeaponProperty. It then
 * checks ownership and worn state through SaveDataManager, using the key role ID times 10 plus the
 * weapon index.
 */
using UnityEngine;
using UnityEngine.UI;
using gamedef;

/// <summary>
/// 武器主信息：选中的武器（Weapon_1 ~ Weapon_5）及其当前等级属性，下一级属性交给 NextWeaponProperty
/// </summary>
public class WeaponMainInfor : MonoBehaviour
{
    private int selectWpId;
    private Text level;
    private Text atk;
    private Text def;
    private NextWeaponProperty next;
    private GameObject equip;
    private GameObject hasEquip;
    private GameObject upOne;
    private GameObject upMax;
    private GameObject hasMax;

    void Awake()
    {
        Transform main = UITools.RecursiveSearch(transform, "MainProperty");
        level = UITools.RecursiveSearch(main, "Text_Level").GetComponent<Text>();
        atk = UITools.RecursiveSearch(main, "Text_AttackForce").GetComponent<Text>();
        def = UITools.RecursiveSearch(main, "Text_Defense").GetComponent<Text>();
        next = UITools.RecursiveSearch(transform, "NextProperty").GetComponent<NextWeaponProperty>();
        equip = UITools.RecursiveSearch(transform, "Image_Equip").gameObject;
        hasEquip = UITools.RecursiveSearch(transform, "Image_HasEquip").gameObject;
        upOne = UITools.RecursiveSearch(transform, "Image_UpOneLvl").parent.gameObject;
        upMax = UITools.RecursiveSearch(transform, "Image_UpMax").parent.gameObject;
        hasMax = UITools.RecursiveSearch(transform, "Image_HasMax").gameObject;
    }

    void Start()
    {
        // 每个角色五把武器，点击武器按钮选中
        for (int i = 1; i <= 5; i++)
        {
            // A for-loop variable is a single variable shared by all iterations, so without this
            // copy every click would see 6.
            int wpId = i;
            UIEventListenerForUGUI.Get(UITools.RecursiveSearch(transform, "Weapon_" + i).gameObject).onClick = (go) =>
            {
                selectWpId = wpId;
                ShowMainPro(wpId);
            };
        }
        // 默认选中已穿戴的武器
        selectWpId = BaseSingleton<WeaponController>.Instance.GetCurrentEquipIndex();
        ShowMainPro(selectWpId);
    }

    /// <summary>
    /// 当前选中的武器序号
    /// </summary>
    public int SelectWpID()
    {
        return selectWpId;
    }

    /// <summary>
    /// 显示武器当前等级的属性、穿戴状态和能否升级
    /// </summary>
    public void ShowMainPro(int wpId)
    {
        int lvlId = BaseSingleton<WeaponController>.Instance.GetEquipLvlId(wpId);
        EquipLevelDefine cur = EquipLevelConfigHelper.Instance.Get(lvlId.ToString());
        level.text = cur.Level.ToString();
        atk.text = cur.Atk.ToString("F1");
        def.text = cur.Def.ToString();
        next.UpdateNextPro(wpId);

        // 已有的武器才能穿戴、升级；已穿戴的显示已装备，满级的显示已满级
        int roleId = BaseSingleton<WeaponController>.Instance.GetRoleId();
        // Example: role 1002 with weapon 3 looks up key "10023". Null means the weapon is not
        // owned.
        SaveDataManager.EquipData data = BaseSingleton<SaveDataManager>.Instance.GetEquipData((roleId * 10 + wpId).ToString());
        bool isMax = BaseSingleton<WeaponController>.Instance.IsEquipMaxLvl(wpId, cur.Level);
        int usedId = BaseSingleton<SaveDataManager>.Instance.GetUsedEquipData(roleId).ID;
        // An owned weapon shows either Equip or Equipped, depending on whether its level ID
        // matches the worn one.
        equip.SetActive(data != null && data.ID != usedId);
        hasEquip.SetActive(data != null && data.ID == usedId);
        // Both upgrade buttons appear only for owned weapons below max level.
        upOne.SetActive(data != null && !isMax);
        upMax.SetActive(data != null && !isMax);
        // The max-level mark shows even for weapons that are not owned.
        hasMax.SetActive(isMax);
    }
}
