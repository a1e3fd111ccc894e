/*
 * Draws a draggable IMGUI debug window during play for changing player HP and attack, toggling
 * movement, filling energy, reviving or killing the character, cycling weapons and actors, and
 * loading a preset trial setup. Start turns the window on and places it, OnGUI draws it every GUI
 * pass, and WindowFunc fills it only for window id 0. The index field links the weapon and actor
 * buttons: it holds the actor's position in LocalMode.ActorType, and the weapon limits are worked
 * out from it.
 */
using UnityEngine;
using System;

public class GameDebugView : MonoBehaviour
{
    public bool isShowDebug = false;

    public Rect windowRect;

    public int windowID = 0;

    /// <summary>
    /// Position of the current actor in LocalMode.ActorType; it starts at 0 and is changed by the
    /// actor buttons and the weapon "&gt;" button.
    /// </summary>
    private int index;

    /// <summary>
    /// Text field contents; the confirm buttons parse them with Int32.Parse, which throws on empty
    /// or non-numeric text.
    /// </summary>
    private string hp = string.Empty;

    private string atk = string.Empty;

    private string moveName = string.Empty;

    void Start()
    {
        // Shows the window without any inspector setting.
        isShowDebug = true;
        atk = LocalMode.Instance.playerInfo.ATK.ToString();
        // Places a 200 by 400 window at (620, 30); GUI.Window returns the dragged rect, which
        // OnGUI stores back.
        windowRect = new Rect(new Vector2(620,30), new Vector2(200, 400));
    }

	/// <summary>
	/// Draws windowRect with WindowFunc while isShowDebug is set (Start sets it).
	/// </summary>
	void OnGUI()
	{
		if (isShowDebug)
			windowRect = GUI.Window(windowID, windowRect, WindowFunc, "GameDebugView");
	}

    void WindowFunc(int id)
    {
        switch (id)
        {
            // Only id 0 has content, so any other windowID draws an empty window.
            case 0:
                BaseInfoDebugWindow();
                break;
        }
    }
    /// <summary>
    ///创建窗口
    /// </summary>
    void BaseInfoDebugWindow()
    {
        GUILayout.BeginHorizontal();
        if (GUILayout.Button("开启攻击"))
        {
            GameInput.GetInstance().OnAttackKeyPressed();
        }
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        // Assigning moveName inside the call makes the label reflect the current movement state on
        // every draw.
        if (GUILayout.Button(moveName = MainCharacter.GetInstance().enableMove ? "关闭角色移动" : "开启角色移动"))
        {
            MainCharacter.GetInstance().enableMove = !MainCharacter.GetInstance().enableMove;
        }
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        GUILayout.Label("HP:");
        hp = GUILayout.TextField(hp, 25);
        if (GUILayout.Button("确定"))
        {
            LocalMode.Instance.playerInfo.HP = Int32.Parse(hp);
            CountdownController ct = MainCharacter.GetInstance().CountdownController;
            // Sets the countdown controller to the new HP as well, so the value takes effect at
            // once.
            ct.countdown = LocalMode.Instance.playerInfo.HP;
        }
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();

        GUILayout.Label("当前攻击力:");
        atk = GUILayout.TextField(atk, 25);
        if (GUILayout.Button("确定"))
        {
            LocalMode.Instance.playerInfo.ATK = Int32.Parse(atk);
        }
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        if (GUILayout.Button("一键满能量"))
        {
            BoostController ctl = MainCharacter.GetInstance().BoostController;
            ctl.ChangeEnergy(ctl.maxEnergy);
        }           
        
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        if (GUILayout.Button("复活"))
        {
            Time.timeScale = 1;
            MainCharacter.GetInstance().Revive();
        }               
        
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        if (GUILayout.Button("杀死这个孩子"))
        {
            CountdownController ctl2 = MainCharacter.GetInstance().CountdownController;
            // A countdown of 0 has the same effect as HP reaching zero.
            ctl2.countdown = 0;
        }           
        
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        if (GUILayout.Button("<"))
        {
            // The digit count of the weapon id sets the base, 10^(digits−1) times (index+1); e.g.
            // 5 digits at index 1 gives 20000.
            var length = LocalMode.Instance.playerInfo.WeaponID.ToString().ToCharArray().Length;
            // Steps down but stops at base + 1; e.g. at index 1, 20002 becomes 20001, and 20001
            // stays because 20000 is not above the base. This button reuses the stored index
            // without recomputing it.
            LocalMode.Instance.playerInfo.WeaponID = LocalMode.Instance.playerInfo.WeaponID - 1 <= Mathf.Pow(10, (length - 1)) * (index + 1) ? LocalMode.Instance.playerInfo.WeaponID : LocalMode.Instance.playerInfo.WeaponID - 1;
            BaseSingleton<CustomizationController>.Instance.ChangeWeapon(LocalMode.Instance.playerInfo.WeaponID.ToString());            
        }            
        GUILayout.Box("Switch Weapon");
        if (GUILayout.Button(">"))
        {
            // Looks up the actor's position in the enum values so the upper limit matches the
            // actor actually in play.
            index = Array.IndexOf(Enum.GetValues(typeof(LocalMode.ActorType)), LocalMode.Instance.playerInfo.Actor);
            var length = LocalMode.Instance.playerInfo.WeaponID.ToString().ToCharArray().Length;
            // Steps the weapon up, capped at base + 5. E.g. actor index 1 with a 5-digit id: the
            // limit is 20005.
            LocalMode.Instance.playerInfo.WeaponID = LocalMode.Instance.playerInfo.WeaponID + 1 > (Mathf.Pow(10, (length - 1)) * (index + 1)) + 5 ? LocalMode.Instance.playerInfo.WeaponID : LocalMode.Instance.playerInfo.WeaponID + 1;
            BaseSingleton<CustomizationController>.Instance.ChangeWeapon(LocalMode.Instance.playerInfo.WeaponID.ToString());            
        }

        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        if (GUILayout.Button("<"))
        {
            // Both actor buttons clamp index to the range from 0 to the enum count minus one, so
            // presses past either end do nothing.
            index = index - 1 >= 0 ? index - 1 : index;
            BaseSingleton<CustomizationController>.Instance.ChangeKnight(Enum.GetNames(typeof(LocalMode.ActorType))[index]);
            // Each actor gets its first weapon, 10^4 times (index+1) plus 1; e.g. index 2 gives
            // 30001.
            var weaponID = (int)Mathf.Pow(10, 4) * (index + 1) + 1;
            LocalMode.Instance.playerInfo.WeaponID = weaponID;
            BaseSingleton<CustomizationController>.Instance.ChangeWeapon(LocalMode.Instance.playerInfo.WeaponID.ToString());
                        
            // The skill name is the actor's enum name followed by "Skill".
            BaseSingleton<CustomizationController>.Instance.ChangeSkill(Enum.GetNames(typeof(LocalMode.ActorType))[index] + "Skill");
        }

        GUILayout.Box("Switch Actor");

        if (GUILayout.Button(">"))
        {
            // Same reset as the "<" button, one actor further along.
            var length = Enum.GetNames(typeof(LocalMode.ActorType)).Length;
            index = index + 1 < length ? index + 1 : index;
            BaseSingleton<CustomizationController>.Instance.ChangeKnight(Enum.GetNames(typeof(LocalMode.ActorType))[index]);
            var weaponID = (int)Mathf.Pow(10, 4) * (index + 1) + 1;
            LocalMode.Instance.playerInfo.WeaponID = weaponID;
            BaseSingleton<CustomizationController>.Instance.ChangeWeapon(LocalMode.Instance.playerInfo.WeaponID.ToString());

            BaseSingleton<CustomizationController>.Instance.ChangeSkill(Enum.GetNames(typeof(LocalMode.ActorType))[index] + "Skill");
        }

        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();

        if (GUILayout.Button("试玩土豆"))
        {
            // Loads the TuDou knight, weapon "50005" and the TuDou skill, then adds 10000
            // countdown, 1000 defence and 2000 attack; the attack text field isn't updated to
            // match.
            BaseSingleton<CustomizationController>.Instance.ChangeKnight(LocalMode.ActorType.TuDou.ToString());
            BaseSingleton<CustomizationController>.Instance.ChangeWeapon("50005");

            BaseSingleton<CustomizationController>.Instance.ChangeSkill(LocalMode.ActorType.TuDou.ToString() + "Skill");

            MainCharacter.GetInstance().CountdownController.countdown += 10000;

            LocalMode.Instance.playerInfo.Def += 1000;
            LocalMode.Instance.playerInfo.ATK += 2000;
            // The knight type is set to Lvbu after the TuDou model is loaded, and the skill
            // resources are reloaded right after.
            MainCharacter.GetInstance().customizationController.CurrentKnightCustomization.knightType = Knight.KnightType.Lvbu;
            //通知切换资源
            SkillResourceSwitcher.instance.InitResource();
            //满能量
            BoostController boostController = MainCharacter.GetInstance().BoostController;
            boostController.ChangeEnergy(boostController.maxEnergy);
        }
        GUILayout.EndHorizontal();

        // Called last so the whole window area can be dragged without taking clicks from the
        // controls above.
        GUI.DragWindow();
    }
}
