/*
 * Shows the stats of a weapon's next level and drives the weapon panel, working out which
 * level-config ID each of a role's weapon slots holds. Slot progress is saved under the key role
 * ID × 10 + slot number, for example role 1001, slot 2 gives "10012". When no save exists, a
 * default first-level ID is computed. `NextWeaponProperty` reads that ID through the
 * `WeaponController` singleton and shows the entry one ID higher. On `Start`, the controller may
 * open a package dialog, sets up the back button and makes sure slot 1 has a save entry.
 */
using UnityEngine;
using UnityEngine.UI;
using gamedef;
using DG.Tweening;

public class NextWeaponProperty : MonoBehaviour {
    Text atk;
    Text def;
    Text goldAdd;
    Text goalAdd;

    void Awake() {
        atk = UITools.RecursiveSearch(transform, "Text_AttackForce").GetComponent<Text>();
        def = UITools.RecursiveSearch(transform, "Text_Defense").GetComponent<Text>();
        goldAdd = UITools.RecursiveSearch(transform, "Text_GoldAdd").GetComponent<Text>();
        goalAdd = UITools.RecursiveSearch(transform, "Text_GoalAdd").GetComponent<Text>();
    }

    /// <summary>
    /// Level IDs are consecutive within a weapon, so current ID + 1 is the next level. When no
    /// config entry exists for it, as past the last level, the texts keep their old values.
    /// </summary>
    public void UpdateNextPro(int wpId) {
        int currentId = BaseSingleton<WeaponController>.Instance.GetEquipLvlId(wpId);
        EquipLevelDefine id = EquipLevelConfigHelper.Instance.Get((currentId + 1).ToString());
        if (id == null) {
            return;
        }
        atk.text = id.Atk.ToString("F1");
        def.text = id.Def.ToString();
        // The gold and goal bonus fields always read "0%" here, whatever the level.
        goldAdd.text = 0.ToString() + "%";
        goalAdd.text = 0.ToString() + "%";
    }
}

public class WeaponController : BaseSingleton<WeaponController> {
    private GameObject back;
    private int role_Id;

    void Awake() {
        base.Awake();
        BaseSingleton<MainTownController>.Instance.HideActorEffect();
    }

    void Start() {
        CheckPackageType();
        transform.localPosition = Vector3.back * 850;
        back = UITools.RecursiveSearch(transform, "Image_Back").gameObject;
        UIEventListenerForUGUI.Get(back).onClick = (GameObject p) => {
            BaseSingleton<UIManager>.Instance.Close();
            // Guide step 32 continues in the main town once the panel is closed.
            if (LocalMode.Instance.NewGuideID == 32) {
                BaseSingleton<MainTownController>.Instance.CheckNewGuide();
            }
        };

        SetBaseEquip();
    }

    public void SetRoleId(int roleId) {
        role_Id = roleId;
    }

    public int GetRoleId() {
        // A role ID of 0 means `SetRoleId` was never called, so the actor currently shown in the
        // main town is used.
        if (role_Id == 0) {
            return BaseSingleton<MainTownController>.Instance.switchActor.currentID;
        }
        return role_Id;
    }

    public int GetEquipLvlId(int wpId) {
        int firstId = 3001001;
        int role_id = GetRoleId();
        SaveDataManager.EquipData equipData = BaseSingleton<SaveDataManager>.Instance.GetEquipData((role_id * 10 + wpId).ToString());
        int add = 0;
        if (equipData == null) {
            // Each slot is offset by the sum of i × 10 for i below the slot: slot 1 adds 0, slot 2
            // adds 10, slot 3 adds 30.
            for (int i = 0; i < wpId; i++) {
                add += i * 10;
            }
            int changeOrder = 0;
            // A role not listed keeps changeOrder 0, the same as 1005.
            switch (role_id) {
                case 1001:
                    changeOrder = 4;
                    break;
                case 1002:
                    changeOrder = 2;
                    break;
                case 1003:
                    changeOrder = 3;
                    break;
                case 1004:
                    changeOrder = 1;
                    break;
                case 1005:
                    changeOrder = 0;
                    break;
            }
            // Role 1002, slot 2 with no save gives 2 × 150 + 3001001 + 10 = 3001311.
            return changeOrder * 150 + firstId + add;
        } else {
            return equipData.ID;
        }
    }

    public int GetEquipId(int wpId) {
        int roleId = GetRoleId();
        // Role 1001, slot 1 gives |1 − 5| × 5 + 1 + 3000 = 3021; for role 1005 it reduces to 3000
        // + slot.
        int base_value = (Mathf.Abs(roleId % 1000 - 5) * 5) + wpId + 3000;
        return base_value;
    }

    public int GetEquipMaxLvl(int wpId) {
        EquipDefine define = EquipConfigHelper.Instance.Get((uint)GetEquipId(wpId));
        return define.MaxLvl;
    }

    public bool IsEquipMaxLvl(int wpId, int currentLvl) {
        EquipDefine define = EquipConfigHelper.Instance.Get((uint)GetEquipId(wpId));
        if (currentLvl >= define.MaxLvl) {
            return true;
        } else {
            return false;
        }
    }

    public void SetBaseEquip() {
        SaveDataManager.EquipData equipData_1 = BaseSingleton<SaveDataManager>.Instance.GetEquipData((GetRoleId() * 10 + 1).ToString());
        // This creates only slot 1's entry, with flag 0, and only when none is saved; other slots
        // stay unsaved until they change.
        if (equipData_1 == null) {
            BaseSingleton<SaveDataManager>.Instance.SaveEquipData(new SaveDataManager.EquipData(GetEquipLvlId(1), 0));
        }
    }

    /// <summary>
    /// 保存已穿戴的武器，修改上一个武器的状态
    /// </summary>
    /// <param name="newEquipId"></param>
    public void SaveCurrentEquipId(int newEquipId) {
        int roleId = GetRoleId();
        // The used entry is read before the new one is saved, so it still holds the previously
        // equipped weapon.
        int currentEquipId = BaseSingleton<SaveDataManager>.Instance.GetUsedEquipData(roleId).ID;
        //修改当前武器的状态
        BaseSingleton<SaveDataManager>.Instance.SaveEquipData(new SaveDataManager.EquipData(newEquipId, 1));
        //修改上一已设定的武器状态
        BaseSingleton<SaveDataManager>.Instance.SaveEquipData(new SaveDataManager.EquipData(currentEquipId, 0));

    }

    public int GetCurrentEquipIndex() {
        int roleId = GetRoleId();
        int currentEquipId = BaseSingleton<SaveDataManager>.Instance.GetUsedEquipData(roleId).ID;
        //武器等级
        EquipLevelDefine current = EquipLevelConfigHelper.Instance.Get(currentEquipId.ToString());
        if (current != null) {
            int abc = int.Parse(current.WepId);
            // The weapon ID's last digit is its slot number, for example "3021" gives slot 1. When
            // the level ID has no config, slot 1 is returned.
            int wpId = abc % 10;
            return wpId;
        }
        return 1;
    }

    void CheckPackageType() {
        // Only runs after the guide has passed step 32.
        if (LocalMode.Instance.NewGuideID <= 32) {
            return;
        }
        switch (BaseSingleton<SDKManager>.Instance.PackageType) {
            case SDKManager.PackageTypeEnum.MoreDialog:
                // These keys follow the role × 10 + slot scheme; the dialog argument depends on
                // which of the two entries already exist.
                SaveDataManager.EquipData data = BaseSingleton<SaveDataManager>.Instance.GetEquipData("10055");
                if (data == null) {
                    BaseSingleton<UIManager>.Instance.OpenUI("Package", 10007);
                } else {
                    SaveDataManager.EquipData data1 = BaseSingleton<SaveDataManager>.Instance.GetEquipData("10045");
                    if (data1 == null) {
                        BaseSingleton<UIManager>.Instance.OpenUI("Package", 20008);
                    } else {
                        BaseSingleton<UIManager>.Instance.OpenUI("Package", 10001);
                    }
                }
                break;
            case SDKManager.PackageTypeEnum.LessDialog:
            case SDKManager.PackageTypeEnum.NormalDialog:
                break;
        }
    }
}
