/*
 * Keeps a static reference to the last awakened instance. InitResource reads the main character's
 * knight type and loads Resources/Skill/<type>, which gives null if the asset is missing.
 */
using UnityEngine;

/// <summary>
/// 技能资源切换：按主角当前侠客的类型载入技能资源（Resources/Skill/类型名）。换侠客、重建界面后调用 InitResource。
/// </summary>
public class SkillResourceSwitcher : MonoBehaviour
{
    public static SkillResourceSwitcher instance;

    public Knight.KnightType currentType;

    public Object skillResource;

    void Awake()
    {
        instance = this;
    }

    public void InitResource()
    {
        currentType = MainCharacter.GetInstance().customizationController.CurrentKnightCustomization.knightType;
        skillResource = Resources.Load("Skill/" + currentType);
    }
}
