/*
 * Switches which child knight model is active and points the main character at that model's
 * Knight, or clones a model as a separate teammate. Awake takes the first KnightCustomization
 * found among the children, and LoadKnight later replaces it and MainCharacter's knight together.
 * Weapon and skill choices are only stored as strings.
 */
using UnityEngine;

/// <summary>
/// 换装：子物体是各侠客的模型，按 LocalMode.ActorType 命名（TuDou、TianShanXueLian ...），
/// 激活的那个是主角当前的侠客。LoadFriend 复制一个模型作为队友。
/// </summary>
public class CustomizationController : BaseSingleton<CustomizationController>
{
    public string currentWeapon;

    public string currentSkill;

    private KnightCustomization currentKnightCustomization;

    public KnightCustomization CurrentKnightCustomization
    {
        get { return currentKnightCustomization; }
    }

    void Awake()
    {
        base.Awake();
        currentKnightCustomization = GetComponentInChildren<KnightCustomization>();
    }

    /// <summary>
    /// 复制名为 knightName 的侠客模型（已激活、无父物体）。
    /// </summary>
    public GameObject LoadFriend(string knightName)
    {
        // The copy takes the source's active state, and the source may be an inactive model, so
        // the copy is switched on explicitly. Having no parent, it does not move with this
        // controller.
        GameObject friend = Instantiate(transform.FindChild(knightName).gameObject);
        friend.name = knightName;
        friend.SetActive(true);
        return friend;
    }

    /// <summary>
    /// 主角换成名为 knightName 的侠客：只激活该模型，主角的 knight 随之更换。
    /// </summary>
    public void LoadKnight(string knightName)
    {
        foreach (Transform child in transform)
        {
            // Every other model is switched off; if no child has this name, all of them end up
            // inactive and the FindChild below returns null.
            child.gameObject.SetActive(child.name == knightName);
        }
        Transform model = transform.FindChild(knightName);
        currentKnightCustomization = model.GetComponent<KnightCustomization>();
        MainCharacter.GetInstance().knight = model.GetComponent<Knight>();
    }

    public void ChangeKnight(string knightName)
    {
        LoadKnight(knightName);
    }

    public void ChangeWeapon(string weaponID)
    {
        currentWeapon = weaponID;
    }

    public void ChangeSkill(string skillName)
    {
        currentSkill = skillName;
    }
}
