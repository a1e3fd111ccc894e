/*
 * Handles the equip, upgrade-one-level and upgrade-to-max buttons for the weapon selected in the
 * parent `WeaponMainInfor` panel. Each action reads the slot's save entry, whose key is role ID ×
 * 10 + selected slot. It also reads the current level ID from `WeaponController` and that ID's
 * level config. The action then writes a new ID back to the save, refreshes the main panel and
 * plays the upgrade effect. Upgrades go through `ShopController.CheckBuy` and change data only in
 * its success callback.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using BEBaseDataTypes.Attributes;
using BEBaseDataTypes;
using gamedef;


public class WeaponLevelUp : MonoBehaviour {
    GameObject equip;
    GameObject hasEquip;
    GameObject upOneLvl;
    GameObject upMax;
    Text upOneLvl_;
    Text upMax_;
    GameObject max;
    WeaponMainInfor main;

    ParticleSystem effectUp;

    string s_equip = "Equip";
    string s_UpOneLvl = "UpOneLvl";
    string s_UpMax = "UpMax";
    string s_HasEquip = "HasEquip";

    void Awake() {
        // The component sits two levels below the `WeaponMainInfor` panel, and the max marker is
        // found under that panel rather than under this object.
        main = transform.parent.parent.GetComponent<WeaponMainInfor>();
        max = UITools.RecursiveSearch(main.transform, "Image_HasMax").gameObject;
        equip = UITools.RecursiveSearch(transform, "Image_" + s_equip).gameObject;
        hasEquip = UITools.RecursiveSearch(transform, "Image_" + s_HasEquip).gameObject;
        upOneLvl = UITools.RecursiveSearch(transform, "Image_" + s_UpOneLvl).gameObject;
        upMax = UITools.RecursiveSearch(transform, "Image_" + s_UpMax).gameObject;
        upOneLvl_ = UITools.RecursiveSearch(transform, "Text_" + s_UpOneLvl).GetComponent<Text>();
        upMax_ = UITools.RecursiveSearch(transform, "Text_" + s_UpMax).GetComponent<Text>();
        effectUp = UITools.RecursiveSearch(transform, "weapon_UP").GetComponent<ParticleSystem>();
    }

    // Use this for initialization
    void Start() {
        UIEventListenerForUGUI.Get(equip).onClick = ChangeEquipState;
        UIEventListenerForUGUI.Get(upOneLvl).onClick = UpOne;
        UIEventListenerForUGUI.Get(upMax).onClick = UpMax;
    }

    void ChangeEquipState(GameObject go) {
        BaseSingleton<AudioController>.Instance.PlaySound(AudioController.SoundType.Equip_weapon);

        int cur = BaseSingleton<WeaponController>.Instance.GetEquipLvlId(main.SelectWpID());
        int roleId = BaseSingleton<WeaponController>.Instance.GetRoleId();
        SaveDataManager.EquipData equipData_1 = BaseSingleton<SaveDataManager>.Instance.GetEquipData((roleId * 10 + main.SelectWpID()).ToString());
        // The entry takes the current level ID, and `SaveCurrentEquipId` then marks it used and
        // clears the flag on the previously used weapon.
        equipData_1.ID = cur;
        equipData_1.isUsed = 1;
        BaseSingleton<WeaponController>.Instance.SaveCurrentEquipId(equipData_1.ID);
        go.SetActive(false);
        hasEquip.SetActive(true);
        //切换武器
        BaseSingleton<MainTownController>.Instance.switchActor.SwitchActor(BaseSingleton<MainTownController>.Instance.switchActor.currentID - 1000);
    }

    void UpdateDataByLvlUp() {
        SaveDataManager.EquipData equipData_1 = BaseSingleton<SaveDataManager>.Instance.GetEquipData((BaseSingleton<WeaponController>.Instance.GetRoleId() * 10 + main.SelectWpID()).ToString());

        int curId = BaseSingleton<WeaponController>.Instance.GetEquipLvlId(main.SelectWpID());
        //获取当前等级信息
        EquipLevelDefine cur = EquipLevelConfigHelper.Instance.Get(curId.ToString());
        ShopDefine shopDef = ShopConfigHelper.Instance.Get(13001);

        //培养武器
        curId++;
        equipData_1.ID = curId;

        BaseSingleton<SaveDataManager>.Instance.SaveEquipData(equipData_1);

        // `lvl` is the level just reached, one past the level read from config before the
        // increment.
        int lvl = cur.Level + 1;
        // The one-level cost shown is the cost of the next upgrade from the new level.
        upOneLvl_.text = EquipLevelConfigHelper.Instance.Get(curId.ToString()).CostValue.ToString();
        // The max-upgrade price comes from shop item 13001 regardless of the current level.
        upMax_.text = (ShopController.GetItemPrice(shopDef)).ToString();
        main.ShowMainPro(main.SelectWpID());

        effectUp.Play();

        // The max check uses the level after the increment, so the one-level button hides as
        // soon as the new level reaches max.
        if (BaseSingleton<WeaponController>.Instance.IsEquipMaxLvl(main.SelectWpID(), lvl)) {
            upOneLvl.transform.parent.gameObject.SetActive(false);
            max.SetActive(true);
        }
    }

    void UpOne(GameObject go) {
        if (LocalMode.Instance.NewGuideID == 32) {
            // During guide step 32 the guide is saved as finished under "NewGuide" and its overlay
            // and hand are hidden before the purchase.
            if (BaseSingleton<NewGuideController>.Instance != null) {
                BaseSingleton<NewGuideController>.Instance.ResetButton(go);
                BaseSingleton<SaveDataManager>.Instance.Save<int>((int)LocalMode.Instance.NewGuideID, "NewGuide");

                BaseSingleton<UIManager>.Instance.Close("NewGuide");
                BaseSingleton<NewGuideHandle>.Instance.hand.gameObject.SetActive(false);
            }
        }

        int curId = BaseSingleton<WeaponController>.Instance.GetEquipLvlId(main.SelectWpID());
        //获取当前等级信息
        EquipLevelDefine cur = EquipLevelConfigHelper.Instance.Get(curId.ToString());
        //消费类型
        int index = (int)cur.Cost;

        ShopController.CheckBuy(null, cur.CostValue, (ConsumeType)index, () => {
            BaseSingleton<AudioController>.Instance.PlaySound(AudioController.SoundType.wuqi_up);
            UpdateDataByLvlUp();
        }, false, () => { });
    }

    void UpMax(GameObject go) {
        ShopDefine shopDef = ShopConfigHelper.Instance.Get(13001);

        // Unlike `UpOne`, this passes the shop definition and true to `CheckBuy`.
        ShopController.CheckBuy(shopDef, ShopController.GetItemPrice(shopDef), (ConsumeType)shopDef.ConsumeType, () => {
            BaseSingleton<AudioController>.Instance.PlaySound(AudioController.SoundType.wuqi_up);
            UpMaxByDiamond();
        }, true, () => { });
    }

    void UpMaxByDiamond() {
        SaveDataManager.EquipData equipData_1 = BaseSingleton<SaveDataManager>.Instance.GetEquipData((BaseSingleton<WeaponController>.Instance.GetRoleId() * 10 + main.SelectWpID()).ToString());
        int curId = BaseSingleton<WeaponController>.Instance.GetEquipLvlId(main.SelectWpID());
        //获取当前等级信息
        EquipLevelDefine cur = EquipLevelConfigHelper.Instance.Get(curId.ToString());
        //增加等级差，定义好的配置对应满级的ID
        int lvl = cur.Level;
        //最大等级减当前等级
        curId = curId - lvl + BaseSingleton<WeaponController>.Instance.GetEquipMaxLvl(main.SelectWpID());

        equipData_1.ID = curId;
        BaseSingleton<SaveDataManager>.Instance.SaveEquipData(equipData_1);
        main.ShowMainPro(main.SelectWpID());
        effectUp.Play();

        // Hides the max-upgrade button's container and shows the max marker once the weapon
        // reaches its max level.
        upMax.transform.parent.gameObject.SetActive(false);
        max.SetActive(true);
    }
}
