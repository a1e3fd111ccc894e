/*
 * Runs the main town screen. Awake finds its child objects and seeds the daily and main task
 * records, then either reopens level selection after a level or runs the new-player guide and the
 * package and register popups. Start wires the buttons, arrow tweens, starter actors and max-level
 * purchase buttons. Clicks go through OnClickButton, which maps the clicked object's name through
 * uiName to a UI opened by UIManager, with extra routes that check whether the actor shown in
 * switchActor is owned. GlobalEvent handlers rebuild the buttons when a UI closes, track
 * dialog-type UIs, and refresh the lock and max-level buttons when the actor changes or a purchase
 * succeeds.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using DG.Tweening;
using gamedef;

/// <summary>
/// 主城管理
/// </summary>
public class MainTownController : BaseSingleton<MainTownController>
{
    /// <summary>
    /// Maps a button's GameObject name to the UI name to open. An empty value makes OnClickButton
    /// ignore the button, as with Package and Activity. The Endless and LevelIn entries are never
    /// read at the final lookup, because those branches return earlier. FlyMode has no entry and is
    /// handled before the lookup.
    /// </summary>
    private Dictionary<string, string> uiName = new Dictionary<string, string>
    {
        { "Shop", "Shop" },
        { "Package", "" },
        { "LevelIn", "LevelMode" },
        { "FirstRecharge", "RechargePackage" },
        { "Task", "Task" },
        { "Activity", "" },
        { "Actor", "Role" },
        { "Weapon", "WeaponList" },
        { "Ranking", "RankList" },
        { "Setting", "Setting" },
        { "Endless",  "BattleReady"}, 
        { "Register", "Register" }
    };

    /// <summary>
    /// UI names that OpenUI treats as dialogs. While isDialog is true, CloseUI does not restart the
    /// main town music.
    /// </summary>
    private List<string> uiNameDialog = new List<string>
    {
        "Dialog",
        "RechargePackage",
        "LevelMode",
        "RankList",
        "Task",
        "Role",
        "WeaponList",
        "Setting",
        "Register"
    };
 
    /// <summary>
    /// Direction passed to OnClickArrow subscribers.
    /// </summary>
    public enum Direction
    {
        Left,
        Right
    }

    /// <summary>
    /// Raised by the arrow button listeners set in TownButtonInit and by DispatchOnClickArrow.
    /// </summary>
    public event System.Action<Direction> OnClickArrow;
    /// <summary>
    /// 如果点击了左右按钮
    /// </summary>
    /// <param name="dir"></param>
    public void DispatchOnClickArrow(Direction dir)
    {
        // The null check is needed because invoking an event with no subscribers would throw a
        // NullReferenceException.
        if (OnClickArrow != null)
        {
            OnClickArrow(dir);
        }
    }

    private GameObject shop;
    private GameObject package;
    /// <summary>
    /// Set in FindUI. TownButtonInit shows it only while PlayerPrefs has no FirstRecharge key.
    /// </summary>
    public GameObject firstRecharge;
    private GameObject task;
    private GameObject activity;
    private GameObject actor;
    private GameObject weapon;
    private GameObject ranking;
    private GameObject setting;
    private GameObject endless;
    private GameObject levelIn;
    private GameObject flyMode;
    public GameObject arrowLeft;
    private GameObject arrowRight;
    private GameObject lockBtn;
    private GameObject register;
    [HideInInspector]
    public GameObject waitingCircle;
    /// <summary>
    /// Written by OpenUI and read by CloseUI to decide whether to restart the town music.
    /// </summary>
    private bool isDialog;
    /// <summary>
    /// Buttons that PayPlanInit wires to open Package 10006 and RechargePackage 80005.
    /// </summary>
    private GameObject pk_HHTG;
    private GameObject pk_WLZZ;
    /// <summary>
    /// Purchase buttons that BuyRoleLevelMax and BuyWeaponLevelMax show, hide, price and wire for
    /// the selected actor.
    /// </summary>
    private GameObject role_Max;
    private GameObject weapon_Max;
    public Dictionary<int, int> actorInfoDic = new Dictionary<int, int>();
    /// <summary>
    /// Reassigned by CheckPackageType at each step of the package popup chain. It is public so
    /// other components can invoke it.
    /// </summary>
    public System.Action buyCall;
    [HideInInspector]
    public SwitchActor3D switchActor;
    [HideInInspector]
    public bool canReceive;

    private void Awake()
    {
        base.Awake();
        // FindUI must run before the branch below, because HideActorEffect and CheckNewGuide's
        // later steps use the fields it fills.
        FindUI();
        InitAllTask();
        // The guide ID is loaded from the save before branching. When returning from a level, any
        // guide ID other than 13, 14, 19, 29 or 33 hides the actor and reopens LevelMode directly.
        // Otherwise CheckNewGuide decides what to show.
        LocalMode.Instance.NewGuideID = (uint)SaveDataManager.Instance.Get<int>("NewGuide");
        if (LocalMode.Instance.IsLevel
            && LocalMode.Instance.NewGuideID != 13
            && LocalMode.Instance.NewGuideID != 14
            && LocalMode.Instance.NewGuideID != 19
            && LocalMode.Instance.NewGuideID != 29
            && LocalMode.Instance.NewGuideID != 33)
        {
            HideActorEffect();
            GameObject go = UIManager.Instance.OpenUI("LevelMode", null);
        }
        else
        {
            CheckNewGuide();
        }
        // Cleared unconditionally here. Start then applies the stored Music preference.
        AudioListener.pause = false;
    }
    void Start()
    {
        // Start runs after Awake, so FindUI has already filled every field used here.
        TownButtonInit();
        SetArrowButtonAnim();
        InitAllActor();
        PayPlanInit();
        // With no Music key, sound stays on. A stored 1 keeps audio playing, and any other value
        // pauses it.
        if (!PlayerPrefs.HasKey("Music"))
            AudioListener.pause = false;
        else
        {
            int value = PlayerPrefs.GetInt("Music");
            AudioListener.pause = value == 1 ? false : true;
        }
        AudioController.Instance.PlayMusic(AudioController.SoundType.MainTown);
        // Cleared after Awake has read it, so the next load takes the guide branch unless a level
        // sets it again.
        LocalMode.Instance.IsLevel = false;
        GameMain.Instance.usedProp = false;
        SaveDataManager.Instance.Save(0, "IsOut");
    }

    void OnEnable()
    {
        // Handlers are added here and removed in OnDisable, so re-enabling the object leaves
        // exactly one copy of each handler.
        GlobalEvent.CloseUI += CloseUI;
        GlobalEvent.OpenUI += OpenUI;
        GlobalEvent.MainTownCurrent += MainTownCurrent;
        GlobalEvent.BuySuccess += BuySuccess;
    }
    void OnDisable()
    {
        GlobalEvent.OpenUI -= OpenUI;
        GlobalEvent.CloseUI -= CloseUI;
        GlobalEvent.MainTownCurrent -= MainTownCurrent;
        GlobalEvent.BuySuccess -= BuySuccess;
    }

    #region 内部功能 
    //首次打开游戏赠送所有初始角色
    private void InitAllActor()
    {
        // Skipped whenever PlayerPrefs already holds a RoleLvl key. Otherwise it saves five actor
        // records, each with 0 as its second argument.
        if (PlayerPrefs.HasKey("RoleLvl"))
            return;

        SaveDataManager.Instance.SaveActorData(new SaveDataManager.ActorData(1001001, 0));
        SaveDataManager.Instance.SaveActorData(new SaveDataManager.ActorData(1001061, 0));
        SaveDataManager.Instance.SaveActorData(new SaveDataManager.ActorData(1001101, 0));
        SaveDataManager.Instance.SaveActorData(new SaveDataManager.ActorData(1001141, 0));
        SaveDataManager.Instance.SaveActorData(new SaveDataManager.ActorData(1001171, 0));
    }

    //获取MainUI上的所有子物体
    private void FindUI()
    {
        // backgroundEffect is the second child of Background. All other lookups search by exact
        // child name, so renaming a child in the scene breaks this method.
        backgroundEffect = transform.FindChild("Background").GetChild(1).gameObject;
        shop = UITools.RecursiveSearch(transform, "Shop").gameObject;
        package = UITools.RecursiveSearch(transform, "Package").gameObject;
        firstRecharge = UITools.RecursiveSearch(transform, "FirstRecharge").gameObject;
        task = UITools.RecursiveSearch(transform, "Task").gameObject;
        activity = UITools.RecursiveSearch(transform, "Activity").gameObject;
        actor = UITools.RecursiveSearch(transform, "Actor").gameObject;
        weapon = UITools.RecursiveSearch(transform, "Weapon").gameObject;
        ranking = UITools.RecursiveSearch(transform, "Ranking").gameObject;
        setting = UITools.RecursiveSearch(transform, "Setting").gameObject;
        endless = UITools.RecursiveSearch(transform, "Endless").gameObject;
        levelIn = UITools.RecursiveSearch(transform, "LevelIn").gameObject;
        flyMode = UITools.RecursiveSearch(transform, "FlyMode").gameObject;
        arrowLeft = UITools.RecursiveSearch(transform, "ArrowLeft").gameObject;
        arrowRight = UITools.RecursiveSearch(transform, "ArrowRight").gameObject;
        waitingCircle = UITools.RecursiveSearch(transform, "WaitingCircle").gameObject;
        switchActor = UITools.RecursiveSearch(transform, "Actor3D").GetComponent<SwitchActor3D>();
        lockBtn = UITools.RecursiveSearch(transform, "Lock").gameObject;
        register = UITools.RecursiveSearch(transform, "Register").gameObject;
        pk_HHTG = UITools.RecursiveSearch(transform, "Package_HHTG").gameObject;
        pk_WLZZ = UITools.RecursiveSearch(transform, "Package_WLZZ").gameObject;
        role_Max = UITools.RecursiveSearch(transform, "BuyRoleMax").gameObject;
        weapon_Max = UITools.RecursiveSearch(transform, "BuyWeaponMax").gameObject;
    }

    //初始化点击按钮
    private void TownButtonInit()
    {
        // Called from Start and again from every CloseUI, so button colours and unlock state are
        // recomputed after each UI closes. Assigning onClick replaces the previous listener rather
        // than adding another one.
        if (!PlayerPrefs.HasKey("FirstRecharge"))
        {
            firstRecharge.SetActive(true);
        }
        else
        {
            firstRecharge.SetActive(false);
        }

        // Progress is levelID minus 10000. For example, levelID 10012 gives 12, and with
        // EndlessUnlock 15 the button is locked. A locked button is tinted black, and its click
        // shows a notice whose Sure button hides the actor and opens LevelMode. Missing level data
        // also counts as locked.
        if (SaveDataManager.Instance.GetCurrentLevelData() == null ||
             (SaveDataManager.Instance.GetCurrentLevelData().levelID - 10000) < ConfigLoader.Config.GameConfig.Property[0].EndlessUnlock)
        {
            endless.GetComponent<Image>().color = Color.black;
            endless.transform.GetChild(0).GetComponent<Image>().color = Color.black;
            UIEventListenerForUGUI.Get(endless).onClick = (GameObject go) =>
            {
                GameObject uiGo = UIManager.Instance.OpenUI("Dialog", null);
                uiGo.GetComponent<AllDialog>().Show("挑战模式解锁需要\n闯关模式解锁<color=#FF0000FF>" +
                                          ConfigLoader.Config.GameConfig.Property[0].EndlessUnlock + "</color>关",
                    AllDialog.DialogType.Normal,
                    () =>
                    {
                        HideActorEffect();
                        UIManager.Instance.Close();
                        UIManager.Instance.OpenUI("LevelMode", null);

                    }, AllDialog.BtnType.Sure, "提示");
            };
        }
        else
        {
            endless.GetComponent<Image>().color = Color.white;
            endless.transform.GetChild(0).GetComponent<Image>().color = Color.white;
            UIEventListenerForUGUI.Get(endless).onClick = OnClickButton;
        }
        // Same unlock rule as Endless, compared against FlyModeUnlock.
        if (SaveDataManager.Instance.GetCurrentLevelData() == null ||
            (SaveDataManager.Instance.GetCurrentLevelData().levelID - 10000) < ConfigLoader.Config.GameConfig.Property[0].FlyModeUnlock)
        {
            flyMode.GetComponent<Image>().color = Color.black;
            flyMode.transform.GetChild(0).GetComponent<Image>().color = Color.black;
            UIEventListenerForUGUI.Get(flyMode).onClick = (GameObject go) =>
            {
                GameObject uiGo = UIManager.Instance.OpenUI("Dialog", null);
                uiGo.GetComponent<AllDialog>().Show("挑战模式解锁需要\n闯关模式解锁<color=#FF0000FF>" +
                                          ConfigLoader.Config.GameConfig.Property[0].FlyModeUnlock + "</color>关",
                    AllDialog.DialogType.Normal,
                    () =>
                    {
                        HideActorEffect();
                        UIManager.Instance.Close();
                        UIManager.Instance.OpenUI("LevelMode", null);

                    }, AllDialog.BtnType.Sure, "提示");
            };
        }
        else
        {
            flyMode.GetComponent<Image>().color = Color.white;
            flyMode.transform.GetChild(0).GetComponent<Image>().color = Color.white;
            UIEventListenerForUGUI.Get(flyMode).onClick = OnClickButton;
        }

        // All remaining buttons share OnClickButton, which branches on the clicked object's name.
        UIEventListenerForUGUI.Get(shop).onClick = OnClickButton;
        UIEventListenerForUGUI.Get(package).onClick = OnClickButton;
        UIEventListenerForUGUI.Get(firstRecharge).onClick = OnClickButton;
        UIEventListenerForUGUI.Get(task).onClick = OnClickButton;
        UIEventListenerForUGUI.Get(activity).onClick = OnClickButton;
        UIEventListenerForUGUI.Get(actor).onClick = OnClickButton;
        UIEventListenerForUGUI.Get(weapon).onClick = OnClickButton;
        UIEventListenerForUGUI.Get(ranking).onClick = OnClickButton;
        UIEventListenerForUGUI.Get(setting).onClick = OnClickButton;
        UIEventListenerForUGUI.Get(levelIn).onClick = OnClickButton;
        UIEventListenerForUGUI.Get(register).onClick = OnClickButton;
        // The arrow listeners raise OnClickArrow directly, the same way DispatchOnClickArrow does.
        UIEventListenerForUGUI.Get(arrowLeft).onClick = (p) =>
        {
            if (OnClickArrow != null)
            {
                OnClickArrow(Direction.Left);
            }
        };
        UIEventListenerForUGUI.Get(arrowRight).onClick = (p) =>
        {
            if (OnClickArrow != null)
            {
                OnClickArrow(Direction.Right);
            }
        };
    }
    /// <summary>
    /// Tints the button and its first child white or black, and toggles raycastTarget so a disabled
    /// button stops receiving clicks.
    /// </summary>
    void SetDisableButton(GameObject go, bool isEnable = false)
    {
        go.GetComponent<Image>().color = isEnable ? Color.white : Color.black;
        go.transform.GetChild(0).GetComponent<Image>().color = isEnable ? Color.white : Color.black;
        go.GetComponent<Image>().raycastTarget = isEnable;
    }
    //点击按钮事件
    private void OnClickButton(GameObject go)
    {
        // Only names present in uiName with an empty value stop here. Names absent from the map,
        // such as FlyMode, continue to their own branches.
        if (uiName.ContainsKey(go.name) && uiName[go.name] == string.Empty)
            return;

        if (go.name == "FirstRecharge")
        {
            // First recharge opens RechargePackage with argument 80001 instead of going through
            // the name map.
            UIManager.Instance.OpenUI("RechargePackage", new object[] { 80001 });
            return;
        }

        // Actor moves the 3D actor and then falls through to the final lookup, which opens Role.
        // Endless returns inside this block.
        if (go.name == "Actor" || go.name == "Endless")
        {
            if (go.name != "Endless")
                switchActor.SetActorPosition(go.name, false);

            if (go.name == "Endless")
            {
                // An owned actor leads to BattleReady. An unowned actor opens a recharge package
                // with ID 80000 plus (currentID minus 1000); for example, currentID 1005 gives
                // 80005.
                if (SaveDataManager.Instance.HasPlayerActor((uint)switchActor.currentID))
                {
                    HideActorEffect();
                    UIManager.Instance.OpenUI("BattleReady", new object[] { LevelType.Endless });
                }
                else
                {
                    UIManager.Instance.OpenUI("RechargePackage", new object[] { 80000 + (switchActor.currentID - 1000) });
                }
                return;
            }
        }

        if (go.name == "FlyMode")
        {
            // Same ownership rule as Endless, opening BattleReady in FlyMode.
            if (SaveDataManager.Instance.HasPlayerActor((uint)switchActor.currentID))
            {
                HideActorEffect();
                UIManager.Instance.OpenUI("BattleReady", new object[] { LevelType.FlyMode });
            }
            else
            {
                UIManager.Instance.OpenUI("RechargePackage", new object[] { 80000 + (switchActor.currentID - 1000) });
            }
            return;
        }

        if (go.name == "LevelIn")
        {
            // For guide IDs 0 to 4, level selection is skipped. SetData builds the player stats,
            // and the scene for level 10001 is loaded directly.
            if (LocalMode.Instance.NewGuideID <= 4)
            {
                SetData();
                LocalMode.Instance.playerInfo.LevelID = 10001;
                var levelDef = LevelConfigHelper.Instance.Get(LocalMode.Instance.playerInfo.LevelID);
                LocalMode.Instance.Level = LevelType.LevelIn;
                Loader.LoadScene(levelDef.SceneName);
            }
            else
            {
                if (SaveDataManager.Instance.HasPlayerActor((uint)switchActor.currentID))
                {
                    HideActorEffect();
                    UIManager.Instance.OpenUI("LevelMode", null);
                }
                else
                {
                    UIManager.Instance.OpenUI("RechargePackage", new object[] { 80000 + (switchActor.currentID - 1000) });
                }
            }
            return;
        }
       
        // Any name reaching here must be a key in uiName, or the indexer throws
        // KeyNotFoundException.
        UIManager.Instance.OpenUI(uiName[go.name], null);
    }

    //当触发关闭事件的时候
    private void CloseUI(string name)
    {
        // Rebuilds the buttons on every close. Music restarts only if MainUI is now current and
        // the last opened UI was not a dialog.
        TownButtonInit();
        if (UIManager.Instance.CurrentUIName == "MainUI" && !isDialog)
        {
            AudioController.Instance.PlayMusic(AudioController.SoundType.MainTown);
        }

        // Cases that return skip the background and actor restore below. This keeps the town view
        // hidden while another screen is still in front.
        switch (name)
        {
            case "RechargePackage":
                if (UIManager.Instance.CurrentUIName == "BattleReady")
                {
                    switchActor.SetActorPosition("Endless", false);
                }
                return;
            case "BattleReady":
                if (UIManager.Instance.CurrentUIName != "MainUI")
                {
                    HideActorEffect();
                    return;
                }
                break;
            case "Shop":
                return;
            case "Dialog":
                return;
            case "LevelMode":
                // If the canvas still has more than three children after LevelMode closes, the
                // restore is skipped.
                if (BaseSingleton<UIManager>.Instance.canvas.transform.childCount > 3)
                {
                    return;
                }
                break;
        }

        // Undoes HideActorEffect. The actor's fixed local position, rotation and max-level buttons
        // are reset only when MainUI is current.
        backgroundEffect.SetActive(true);
        if (UIManager.Instance.CurrentUIName == "MainUI")
        {
            switchActor.transform.localPosition = new Vector3(3, -31, -292);
            switchActor.currentActor.transform.localRotation = Quaternion.identity;
            BuyRoleLevelMax(switchActor.currentID, role_Max);
            BuyWeaponLevelMax(switchActor.currentID, weapon_Max);
        }
        // Stopping every coroutine on this behaviour first keeps repeated closes from stacking
        // several idle coroutines.
        StopAllCoroutines();
        StartCoroutine(switchActor.PlayActorIdle(switchActor.currentActor));
    }

    //箭头按钮动画
    private void SetArrowButtonAnim()
    {
        Vector3 endVale = arrowLeft.transform.localScale;
        // Loops of -1 repeat forever. Yoyo makes each arrow grow by 4% and rise 4.5 units over 1.2
        // seconds, then return the same way.
        arrowLeft.transform.DOScale(endVale * 1.04f, 1.2f).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.Linear);
        arrowLeft.transform.DOLocalMoveY(arrowLeft.transform.localPosition.y + 4.5f, 1.2f).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.Linear);
        arrowRight.transform.DOScale(1.04f, 1.2f).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.Linear);
        arrowRight.transform.DOLocalMoveY(arrowLeft.transform.localPosition.y + 4.5f, 1.2f).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.Linear);
    }

    /// <summary>
    /// 设置数据
    /// </summary>
    public void SetData()
    {
        // Replaces PlayerInfo with stats from the current actor's level row plus its equipped
        // item's level row. HP comes from the role row only.
        LocalMode.Instance.playerInfo = new LocalMode.PlayerInfo();
        SaveDataManager.ActorData actorData = SaveDataManager.Instance.GetActorData(switchActor.currentID.ToString());
        RoleLevelDefine roleLevelData = RoleLevelConfigHelper.Instance.Get(actorData.roleLvlID.ToString());
        SaveDataManager.EquipData equipData = SaveDataManager.Instance.GetUsedEquipData(switchActor.currentID);
        EquipLevelDefine equipLevelDef = EquipLevelConfigHelper.Instance.Get(equipData.ID.ToString());
        LocalMode.Instance.playerInfo.ATK = roleLevelData.Atk + equipLevelDef.Atk;
        LocalMode.Instance.playerInfo.HP = roleLevelData.Hp;
        LocalMode.Instance.playerInfo.Def = roleLevelData.Def + equipLevelDef.Def;
        LocalMode.Instance.playerInfo.Crit = roleLevelData.Cri + equipLevelDef.Cri;
        LocalMode.Instance.playerInfo.WeaponID = equipLevelDef.ResID;
        // The actor type is parsed from currentActor's GameObject name, so that name must be an
        // integer.
        LocalMode.Instance.playerInfo.Actor = (LocalMode.ActorType)(int.Parse(switchActor.currentActor.name));
        // Skills is '|'-separated, with each entry shaped "id:level"; for example, "5:2" leads to
        // Get(5, 2). Entries 0 and 1 set coin and score bonuses, entries 3 to 5 go through
        // UseOtherSkill, and entry 2 is not read.
        string[] skillArr = roleLevelData.Skills.Split('|');
        string[] num = skillArr[0].Split(':');    //金币加成
        SkillLevelDefine coinAddDef = SkillLevelConfigHelper.Instance.Get(int.Parse(num[0]), int.Parse(num[1]));
        LocalMode.Instance.playerInfo.CoinAdd = coinAddDef.Property;
        num = skillArr[1].Split(':');    //积分加成
        SkillLevelDefine scoreAddDef = SkillLevelConfigHelper.Instance.Get(int.Parse(num[0]), int.Parse(num[1]));
        LocalMode.Instance.playerInfo.ScoreAdd = scoreAddDef.Property;
        num = skillArr[3].Split(':');    //道具加成
        UseOtherSkill(num);

        num = skillArr[4].Split(':');    //开局道具
        UseOtherSkill(num);

        num = skillArr[5].Split(':');    //精英攻击
        UseOtherSkill(num);
    }

    //技能加成
    private void UseOtherSkill(string[] data)
    {
        // A missing skill level row leaves the stats untouched.
        SkillLevelDefine skillLvlDef = SkillLevelConfigHelper.Instance.Get(int.Parse(data[0]), int.Parse(data[1]));
        if (skillLvlDef == null)
            return;

        // HP and ATK grow by a fraction of their current value, so with HP 1000 and AddHpMaxValue
        // 0.1, HP becomes 1100. Over three calls these multipliers compound, while Crit adds flat
        // values.
        LocalMode.Instance.playerInfo.HP += LocalMode.Instance.playerInfo.HP * skillLvlDef.AddHpMaxValue;
        LocalMode.Instance.playerInfo.Crit += skillLvlDef.AddCriValue;
        LocalMode.Instance.playerInfo.ATK += LocalMode.Instance.playerInfo.ATK * skillLvlDef.AddAtkValue;

        // Parsed as "item/timer"; for example, "3/5.5" gives ItemID 3 and Timer 5.5. With fewer
        // than two parts, the earlier values stay, and a later UseOtherSkill call overwrites an
        // earlier one.
        data = skillLvlDef.AddPropCoolingTime.Split('/');
        if (data.Length > 1)
        {
            LocalMode.Instance.playerInfo.AddCoolingTime.ItemID = uint.Parse(data[0]);
            LocalMode.Instance.playerInfo.AddCoolingTime.Timer = float.Parse(data[1]);
        }


        data = skillLvlDef.StartItem.Split('/');
        if (data.Length > 1)
        {
            LocalMode.Instance.playerInfo.StartUseItem.ItemID = uint.Parse(data[0]);
            LocalMode.Instance.playerInfo.StartUseItem.Timer = float.Parse(data[1]);
        }
    }

    /// <summary>
    /// 扣除消耗
    /// </summary>
    public void DeductionEnergy(System.Action call)
    {
        // Compares the saved Energy value with EndlessConsume. When it is short, the method offers
        // shop item 91010 and returns without invoking call.
        int value = SaveDataManager.Instance.Get<int>("Energy");
        if (value < ConfigLoader.Config.GameConfig.Property[0].EndlessConsume)
        {
            GameObject dialogGo = UIManager.Instance.OpenUI("Dialog", null);
            AllDialog dialog = dialogGo.GetComponent<AllDialog>();
            ShopDefine def = ShopConfigHelper.Instance.Get(91010u);
            float price = ShopController.GetItemPrice(def);

            dialog.Show("花费<color=#FF0000FF>" + price + UITools.ConverConsumeTypeToString((ConsumeType)def.ConsumeType) +
                  "</color>购买<color=#FF0000FF>" + def.Count + "体力</color>?", AllDialog.DialogType.Normal, () =>
                  {
                      UIManager.Instance.Close();
                      ShopController.CheckBuy(def, ShopController.GetItemPrice(def), (ConsumeType)def.ConsumeType, () =>
                      {
                          // value holds the Energy read before the dialog opened. A successful
                          // purchase adds the shop item's Count to it, saves it and refreshes the
                          // player info UI.
                          value += def.Count;
                          SaveDataManager.Instance.Save(value, "Energy");
                          GlobalEvent.DispatchUpdatePlayerInfoUI();
                      });

                  }, AllDialog.BtnType.Buy, "体力不足", null, true);

            return;
        }
        // When enough energy is held, the cost is deducted as a bag record for ID 101 with a
        // negative count, then call runs.
        SaveDataManager.Instance.SaveBagData(new SaveDataManager.BagData(101, -ConfigLoader.Config.GameConfig.Property[0].EndlessConsume));
        call();
    }

    //隐藏相册子级连动
    private GameObject backgroundEffect;
    /// <summary>
    /// Hides the background and moves the actor 1000 units left in world space. CloseUI later
    /// restores its local position.
    /// </summary>
    public void HideActorEffect()
    {
        backgroundEffect.SetActive(false);
        switchActor.transform.position = Vector3.left * 1000;
    }

    //切换角色
    private void MainTownCurrent(int id)
    {
        // The lock's parent is shown only for actors the player does not own. The max-level
        // buttons are recomputed for the new ID.
        lockBtn.transform.parent.gameObject.SetActive(!SaveDataManager.Instance.HasPlayerActor((uint)id));
        BuyRoleLevelMax(id, role_Max);
        BuyWeaponLevelMax(id, weapon_Max);
    }

    /// <summary>
    /// 购买成功
    /// </summary>
    private void BuySuccess()
    {
        // Refreshes the lock and max-level buttons for the selected actor, since the purchase may
        // have changed ownership or levels.
        MainTownCurrent(switchActor.currentID);
    }
    #endregion

    #region 初始化任务
    /// <summary>
    /// 获取日期
    /// </summary>
    /// <returns></returns>
    public string GetCurrentDate()
    {
        string strMonth = null;
        // Eight digits of local year, month and day. InitAllTask compares these as strings with
        // the saved Date.
        strMonth = System.DateTime.Now.ToString("yyyyMMdd");
        return strMonth;
    }
    /// <summary>
    /// 初始化任务
    /// </summary>
    private void InitAllTask()
    {
        // Daily tasks use IDs 2001 to 2000+Count. On a new date, or whenever a task record is
        // missing, that task is reset to NotComplete and LvlCount and BuyCount are zeroed.
        int dailyID = 2000;
        TaskMainDefine taskDailyDef = TaskConfigHelper.Instance.Get(dailyID);
        if (taskDailyDef != null)
        {
            string saveDate = SaveDataManager.Instance.Get<string>("Date");
            string date = GetCurrentDate();
            for (int i = 0; i < taskDailyDef.Count; i++)
            {
                SaveDataManager.TaskData taskData = SaveDataManager.Instance.GetTaskData(dailyID + 1 + i);

                if (taskData == null || saveDate != date)
                {
                    SaveDataManager.Instance.Save(0, "LvlCount");
                    SaveDataManager.Instance.Save(0, "BuyCount");
                    SaveDataManager.Instance.SaveTaskData(new SaveDataManager.TaskData(dailyID + 1 + i, SaveDataManager.TaskData.TaskState.NotComplete));
                }
            }
            // A new day sets IsReceive to 1, which OpenRegister requires. The date is saved
            // afterwards, so later runs on the same day skip the reset.
            if (saveDate != date)
            {
                SaveDataManager.Instance.Save(1, "IsReceive");
            }
            SaveDataManager.Instance.Save(date, "Date");
        }

        // Main tasks use IDs 1001 to 1000+Count. Records are created only when missing and are
        // never reset by date.
        int mainID = 1000;
        TaskMainDefine taskMainDef = TaskConfigHelper.Instance.Get(mainID);
        if (taskMainDef != null)
        {
            for (int i = 0; i < taskMainDef.Count; i++)
            {
                SaveDataManager.TaskData taskData = SaveDataManager.Instance.GetTaskData(mainID + 1 + i);
                if (taskData == null)
                {
                    SaveDataManager.Instance.SaveTaskData(new SaveDataManager.TaskData(mainID + 1 + i, SaveDataManager.TaskData.TaskState.NotComplete));
                }
            }
        }
    }

    #endregion

    #region 内部功能
    /// <summary>
    /// 打开UI
    /// </summary>
    /// <param name="obj"></param>
    private void OpenUI(string obj)
    {
        // With more than three canvas children, isDialog keeps its previous value. Otherwise the
        // loop sets it true on a match and false for every earlier mismatch.
        if (BaseSingleton<UIManager>.Instance.canvas.transform.childCount > 3)
            return;

        for (int i = 0; i < uiNameDialog.Count; i++)
        {
            if (uiNameDialog[i] == obj)
            {
                isDialog = true;
                break;
            }
            else
                isDialog = false;
        }
    }
    #endregion

    /// <summary>
    /// 检测新手引导
    /// </summary>
    public void CheckNewGuide()
    {
        // With no saved guide key, the guide starts at step 0. Steps 13, 19 and 29 reopen the
        // guide, and any other saved step goes on to CheckPackageType.
        string key = "NewGuide";
        if (!PlayerPrefs.HasKey(key))
        {
            LocalMode.Instance.NewGuideID = 0;
            UIManager.Instance.OpenUI("NewGuide", null);
        }
        else
        {
            LocalMode.Instance.NewGuideID = (uint)SaveDataManager.Instance.Get<int>(key);
            if (LocalMode.Instance.NewGuideID == 13
                || LocalMode.Instance.NewGuideID == 19
                || LocalMode.Instance.NewGuideID == 29)
            {
                // At step 19, a missing RoleLvlManager instance advances the guide to 20 before it
                // reopens.
                if (UIRole.RoleLvlManager.Instance == null && LocalMode.Instance.NewGuideID == 19)
                {
                    LocalMode.Instance.NewGuideID++;
                }

                if (LocalMode.Instance.NewGuideID == 13)
                {
                    // At step 13, MoreDialog first opens recharge package 80005. Every other
                    // listed package type advances the guide to 14.
                    switch (SDKManager.Instance.PackageType)
                    {
                        case SDKManager.PackageTypeEnum.MoreDialog:
                            UIManager.Instance.OpenUI("RechargePackage", new object[] { 80005 });
                            break;
                        case SDKManager.PackageTypeEnum.LessDialog:
                            LocalMode.Instance.NewGuideID++;
                            break;
                        case SDKManager.PackageTypeEnum.NormalDialog:
                            LocalMode.Instance.NewGuideID++;
                            break;
                        case SDKManager.PackageTypeEnum.None:
                            LocalMode.Instance.NewGuideID++;
                            break;
                        default:
                            break;
                    }
                }

                UIManager.Instance.OpenUI("NewGuide", null);

            }
            else
                CheckPackageType();
        }
    }

    private void OpenRegister()
    {
        // The register UI opens only when IsReceive is 1, GameMain.hasOpen is set, and fewer than
        // 7 DayReward steps are recorded. hasOpen is then cleared, so it shows once per set.
        bool isReceive = SaveDataManager.Instance.Get<int>("IsReceive") == 1 ? true : false;
        bool enableReceive = SaveDataManager.Instance.Get<int>("DayReward") < 7;
        if (isReceive && GameMain.Instance.hasOpen && enableReceive)
        {
            UIManager.Instance.OpenUI("Register",null);
            GameMain.Instance.hasOpen = false;
        }
    }

    //检测打包类型
    private void CheckPackageType()
    {
        // A LevelSan value of 0 skips every popup.
        if (SaveDataManager.Instance.Get<int>("LevelSan") == 0)
            return;
        switch (SDKManager.Instance.PackageType)
        {
            case SDKManager.PackageTypeEnum.MoreDialog:
                {
                    // MoreDialog opens Package 10006 and sets buyCall to open the register.
                    UIPackageManager package = null;
                    package = UIManager.Instance.OpenUI("Package",new object[] { 10006}).GetComponent<UIPackageManager>();
                    buyCall = null;
                    buyCall = () => 
                    {
                        OpenRegister();
                    };

                    // With IsOpenTwice, closing the first package opens Package 10009. Its buyCall
                    // then opens 10006 again, and either closing that one or buying from it clears
                    // both callbacks and opens the register.
                    if (SDKManager.Instance.IsOpenTwice)
                    {
                        package.closeCall = () =>
                        {
                            buyCall = null;
                            UIManager.Instance.OpenUI("Package",new object[] { 10009});
                            UIPackageManager package1 = null;
                            buyCall = () =>
                           {
                               package1 = UIManager.Instance.OpenUI("Package", new object[] { 10006 }).GetComponent<UIPackageManager>();
                               package1.closeCall = null;
                               package1.closeCall = () =>
                               {
                                   buyCall = null;
                                   package1.closeCall = null;
                                   OpenRegister();
                               };
                               buyCall = () =>
                               {
                                   buyCall = null;
                                   package1.closeCall = null;
                                   OpenRegister();
                               };
                           };
                        };
                    }
                }
                break;
            case SDKManager.PackageTypeEnum.LessDialog:
                OpenRegister();
                break;
            case SDKManager.PackageTypeEnum.NormalDialog:
                OpenRegister();
                break;
            case SDKManager.PackageTypeEnum.None:
                OpenRegister();
                break;
            default:
                break;
        }
    }

    private void PayPlanInit()
    {
        // PayPlanInit runs from Start, after FindUI, so switchActor and the max-level buttons are
        // available here.
        UIEventListenerForUGUI.Get(pk_HHTG).onClick = (p) =>
         {
             UIManager.Instance.OpenUI("Package", new object[] { 10006 });
         };
        UIEventListenerForUGUI.Get(pk_WLZZ).onClick = (p) =>
        {
            UIManager.Instance.OpenUI("RechargePackage", new object[] { 80005 });
        };
        BuyRoleLevelMax(switchActor.currentID, role_Max);
        BuyWeaponLevelMax(switchActor.currentID, weapon_Max);
    }

    /// <summary>
    /// 武器属性达到上限
    /// </summary>
    /// <param name="actorId"></param>
    /// <param name="obj"></param>
    public static void BuyWeaponLevelMax(int actorId, GameObject obj)
    {
        // Static, so it works on whichever button is passed in. Unowned actors always get the
        // button hidden.
        if (!SaveDataManager.Instance.HasPlayerActor((uint)actorId))
        {
            obj.SetActive(false);
            return;
        }
        SaveDataManager.EquipData equipData = SaveDataManager.Instance.GetUsedEquipData(actorId);
        ShopDefine equipShop = ShopConfigHelper.Instance.Get(13001u);
        int weaponId = equipData.ID;
        EquipLevelDefine weaponLvl = EquipLevelConfigHelper.Instance.Get(weaponId.ToString());
        // Derives an equipment ID from the actor ID and weapon row. For example, actorId 1003 and
        // WepId "42" give |3-5|*5 + 2 + 3000 = 3012, whose MaxLvl caps the weapon.
        int weaponMaxId = Mathf.Abs(actorId % 1000 - 5) * 5 + int.Parse(weaponLvl.WepId) % 10 + 3000;
        EquipDefine weapon = EquipConfigHelper.Instance.Get((uint)weaponMaxId);
        Text p = obj.transform.FindChild("Text").GetComponent<Text>();
        p.text = ShopController.GetItemPrice(equipShop).ToString();

        // The button is shown only while the equipped weapon's level is below MaxLvl. Its price
        // text comes from shop item 13001.
        if (weaponLvl.Level >= weapon.MaxLvl)
        {
            obj.SetActive(false);
        }
        else
        {
            obj.SetActive(true);
        }

        // Each call replaces the listener, so only the latest actor's captured values are used.
        UIEventListenerForUGUI.Get(obj).onClick = (go) =>
        {
            ShopController.CheckBuy(equipShop, ShopController.GetItemPrice(equipShop), (ConsumeType)equipShop.ConsumeType, () =>
            {
                // The new ID swaps the current level for the maximum. For example, ID 5003 at
                // level 3 with MaxLvl 10 becomes 5010, saved with 1 as the second argument.
                weaponId -= weaponLvl.Level;
                weaponId += weapon.MaxLvl;
                SaveDataManager.Instance.SaveEquipData(new SaveDataManager.EquipData(weaponId, 1));
                obj.SetActive(false);
            });
        };
    }

    /// <summary>
    /// 玩家等级达到上限
    /// </summary>
    /// <param name="actorId"></param>
    /// <param name="obj"></param>
    public static void BuyRoleLevelMax(int actorId, GameObject obj)
    {

        // Same pattern as BuyWeaponLevelMax, using the actor's level row, shop item 12001, and the
        // actor's configured MaxLevel.
        if (!SaveDataManager.Instance.HasPlayerActor((uint)actorId))
        {
            obj.SetActive(false);
            return;
        }
        SaveDataManager.ActorData actorData = SaveDataManager.Instance.GetActorData(actorId.ToString());
        ShopDefine roleShop = ShopConfigHelper.Instance.Get(12001u);
        int roleLvlId = actorData.roleLvlID;
        RoleLevelDefine roleLvl = RoleLevelConfigHelper.Instance.Get(roleLvlId.ToString());
        Text p = obj.transform.FindChild("Text").GetComponent<Text>();
        p.text = ShopController.GetItemPrice(roleShop).ToString();
        if (roleLvl.Level >= ActorConfigHelper.Instance.Get((uint)actorId).MaxLevel)
        {
            obj.SetActive(false);
        }
        else
        {
            obj.SetActive(true);
        }

        UIEventListenerForUGUI.Get(obj).onClick = (go) =>
        {
            ShopController.CheckBuy(roleShop, ShopController.GetItemPrice(roleShop), (ConsumeType)roleShop.ConsumeType, () =>
            {
                // For example, roleLvlId 1001003 at level 3 with MaxLevel 20 becomes 1001020,
                // saved as a new actor record with 0 as the second argument.
                roleLvlId -= roleLvl.Level;
                roleLvlId += ActorConfigHelper.Instance.Get((uint)actorId).MaxLevel;
                SaveDataManager.Instance.SaveActorData(new SaveDataManager.ActorData(roleLvlId, 0));
                obj.SetActive(false);
            });

        };
    }

}
