/*
 * Builds the level-select screen from the level config. Each level gets a cloned item placed under
 * a point slot in one of two chapter images, then gets a label, an icon, and either a lock or
 * stars from saved progress. The scroll view pages horizontally between the two chapters, and its
 * scroll position drives the chapter tint, the cloud fade and the title. Start opens purchase
 * popups that depend on guide progress and saved state, and wires buttons to UIManager screens.
 * Pressing A opens an IMGUI debug window whose actions rewrite saved level data and then rerun
 * InitAllLevel to redraw the slots.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using DG.Tweening;
using UnityEngine.UI;
using gamedef;

public class LevelModeController : MonoBehaviour
{
    private ScrollRect scroll;
    private Image chapter1;
    private Image chapter2;
    private Text chapterName;
    private CanvasGroup cloud;
    private GameObject levelItem;
    private GameObject arrowLeft, close, arrowRight;
    private GameObject package1, package2;
    public Sprite[] allIcons;
    public bool isUnlock = false;
    private GameObject pk_HHTG, pk_TDXHZ;
    private Transform leftBuy, rightBuy;
    /// <summary>
    /// Every level transform configured by InitAllLevel; each call appends to this list.
    /// </summary>
    private List<Transform> allLevels = new List<Transform>();

    /// <summary>
    /// Debug window state: Update sets isShowDebug on the A key, OnGUI stores the dragged window
    /// position in windowRect, and the two strings keep the text fields' contents between frames.
    /// </summary>
    public bool isShowDebug = false;
    public int windowID = 30;
    public Rect windowRect;
    string contentInput = string.Empty;
    string contentLevel = string.Empty;

    void Awake()
    {
        windowRect = new Rect(new Vector2(300, 30), new Vector2(200, 400));
        scroll = transform.FindChild("Scroll View").GetComponent<ScrollRect>();
        chapter1 = UITools.RecursiveSearch(transform, "Chapter1").GetComponent<Image>();
        chapter2 = UITools.RecursiveSearch(transform, "Chapter2").GetComponent<Image>();
        chapterName = UITools.RecursiveSearch(transform, "Name").GetComponent<Text>();
        cloud = UITools.RecursiveSearch(transform, "Cloud").GetComponent<CanvasGroup>();
        levelItem = UITools.RecursiveSearch(transform, "LevelItem").gameObject;
        arrowLeft = UITools.RecursiveSearch(transform, "ArrowLeft").gameObject;
        arrowRight = UITools.RecursiveSearch(transform, "ArrowRight").gameObject;
        close = UITools.RecursiveSearch(transform, "Close").gameObject;
        package1 = transform.FindChild("Package1").gameObject;
        package2 = transform.FindChild("Package2").gameObject;
        pk_HHTG = transform.FindChild("Image_HHTG").gameObject;
        pk_TDXHZ = transform.FindChild("Image_TDXHZ").gameObject;
        leftBuy = transform.FindChild("MoneyBuyLeft");
        rightBuy = transform.FindChild("MoneyBuyRight");

        // All lookups above must finish first, because UnlockAllLevel and InitAllLevel read
        // chapter1, chapter2 and levelItem. UnlockAllLevel redraws the levels itself, and
        // InitAllLevel then runs again after it.
        if (isUnlock)
            UnlockAllLevel();
        InitAllLevel();
    }

    void Start()
    {
        CheckPackageType();
        // Opens a recharge package only when the player lacks actor 1004, a NewGuide key exists in
        // PlayerPrefs, and the first game-config entry enables popups.
        if (!BaseSingleton<SaveDataManager>.Instance.HasPlayerActor(1004) &&
            PlayerPrefs.HasKey("NewGuide")
            && ConfigLoader.Config.GameConfig.Property[0].DisplayPopups
            )
            BaseSingleton<UIManager>.Instance.OpenUI("RechargePackage", 60002);

        // Starts on the second page when the current level ID is above 10008. OnClickRight ignores
        // its argument, so calling it here works before its click handler is registered below.
        if (BaseSingleton<SaveDataManager>.Instance.GetCurrentLevelData() != null
            && BaseSingleton<SaveDataManager>.Instance.GetCurrentLevelData().levelID > 10008)
            OnClickRight(arrowRight);

        UIEventListenerForUGUI.Get(package1).onClick = p => BaseSingleton<UIManager>.Instance.OpenUI("RechargePackage", 81002);
        UIEventListenerForUGUI.Get(package2).onClick = p => BaseSingleton<UIManager>.Instance.OpenUI("RechargePackage", 81001);
        UIEventListenerForUGUI.Get(pk_HHTG).onClick = p => BaseSingleton<UIManager>.Instance.OpenUI("Package", 10006);
        UIEventListenerForUGUI.Get(pk_TDXHZ).onClick = p => BaseSingleton<UIManager>.Instance.OpenUI("Package", 10001);
        UIEventListenerForUGUI.Get(close).onClick = p => BaseSingleton<UIManager>.Instance.Close();
        UIEventListenerForUGUI.Get(arrowRight).onClick = OnClickRight;
        // Pages one step left. From -1320, x becomes 0; from 0 it would become 1320 and is clamped
        // back to 0.
        UIEventListenerForUGUI.Get(arrowLeft).onClick = p =>
        {
            var temp = scroll.content.transform.localPosition;
            temp.x += 1320;
            temp.x = Mathf.Clamp(temp.x, -1326, 0);
            scroll.content.transform.DOLocalMoveX(temp.x, 0.5f);
        };
        // ScrollRect reports its normalized position here, so OnDrag receives x = 0 at the left
        // page and 1 at the right.
        scroll.onValueChanged.AddListener(OnDrag);

        InitMoneyBuy();
    }
    void InitMoneyBuy()
    {
        // The first child of each buy panel is filled in by RoleLvlManager for a fixed item ID.
        UIRole.RoleLvlManager.InitMoneyBuyInfor(leftBuy.GetChild(0), 40001);
        UIRole.RoleLvlManager.InitMoneyBuyInfor(rightBuy.GetChild(0), 40003);
    }
    /// <summary>
    /// x runs from 0 to 1 across the pages. At x = 0.7, chapter1 is tinted 0.3 grey, chapter2 is
    /// 0.7 grey and the cloud is 70% opaque; because 0.7 &gt; 0.6, the second chapter's title
    /// shows.
    /// </summary>
    void OnDrag(Vector2 delta)
    {
        chapter1.color = new Color(1 - delta.x, 1 - delta.x, 1 - delta.x);
        chapter2.color = new Color(delta.x, delta.x, delta.x);
        cloud.alpha = delta.x;
        if (delta.x > 0.6f)
            chapterName.text = "第二章";
        else
            chapterName.text = "第一章";
    }

    /// <summary>
    /// Walks the level config in order with one slot index shared across both chapters. IDs below
    /// 20000 go to chapter1's Point children and the rest to chapter2's, where the index wraps to 0
    /// once it passes the last slot. A slot gets a cloned levelItem only when it is empty, so
    /// repeated calls reuse the existing items and just refresh their labels, icons, lock state and
    /// stars.
    /// </summary>
    void InitAllLevel()
    {
        List<LevelDefine> temp = ConfigLoader.Config.Level.Property;
        int index = 0;
        Transform levelPoint = null;
        foreach (LevelDefine level in temp)
        {
            if (level.ID < 20000)
            {
                levelPoint = chapter1.transform.FindChild("Point");
                if (levelPoint.GetChild(index).childCount == 0)
                {
                    GameObject temp1 = Instantiate(levelItem);
                    UITools.AddChild(temp1, levelPoint.GetChild(index));
                }
            }
            else
            {
                levelPoint = chapter2.transform.FindChild("Point");
                if (index >= levelPoint.childCount)
                    index = 0;
                if (levelPoint.GetChild(index).childCount == 0)
                {
                    GameObject temp1 = Instantiate(levelItem);
                    UITools.AddChild(temp1, levelPoint.GetChild(index));
                }
            }

            // The label is the ID's first and last digit: 10003 gives 1-3, and 20012 gives 2-2.
            char[] temp2 = level.ID.ToString().ToCharArray();
            Transform lvl = levelPoint.GetChild(index).GetChild(0);
            // The item's name holds the bare ID. OnClickLevel parses it back, so it must stay
            // numeric.
            lvl.name = level.ID.ToString();
            lvl.FindChild("LevelText").GetComponent<Text>().text = temp2[0] + "-" + temp2[temp2.Length - 1];
            Image btn = lvl.GetChild(0).GetComponent<Image>();
            btn.name = level.ID + "Button";
            btn.sprite = GetIcon(level.IconName);
            UIEventListenerForUGUI.Get(lvl.gameObject).onClick = OnClickLevel;
            allLevels.Add(lvl);

            // With saved progress, a level with no saved record is locked and starless; otherwise
            // it is unlocked and shows its saved stars. With no Level key at all, every level is
            // drawn unlocked with empty stars, and an Unlock record for 10001 is saved on each
            // pass.
            if (PlayerPrefs.HasKey("Level"))
            {
                SaveDataManager.LevelData data = BaseSingleton<SaveDataManager>.Instance.GetLevelData(level.ID);
                if (data == null)
                {
                    SetLockLevel(lvl);
                    SetStar(lvl, null);
                }
                else
                {
                    SetLockLevel(lvl, false);
                    SetStar(lvl, data);
                }
            }
            else
            {
                SetLockLevel(lvl, false);
                SetStar(lvl, null);
                BaseSingleton<SaveDataManager>.Instance.SaveLevelData(new SaveDataManager.LevelData(10001, SaveDataManager.LevelType.Unlock, 0));
            }
            index++;
        }
    }

    /// <summary>
    /// Returns the first allIcons sprite whose name equals iconName. If none matches, it logs an
    /// error and returns null, which leaves the button with no sprite.
    /// </summary>
    Sprite GetIcon(string iconName)
    {
        foreach (Sprite item in allIcons)
        {
            if (item.name == iconName)
                return item;
        }
        Logger.Error("NotFind ShopItem Iconsprite!![" + iconName + "]");
        return null;
    }

    /// <summary>
    /// Locking paints the label and icon black and turns off raycasts on the item's own Image so it
    /// cannot be clicked. Unlocking paints them white and restores clicks.
    /// </summary>
    private void SetLockLevel(Transform t, bool isLock = true)
    {
        Text text = t.FindChild("LevelText").GetComponent<Text>();
        text.color = isLock ? Color.black : Color.white;
        Image img = t.GetChild(0).GetComponent<Image>();
        img.color = isLock ? Color.black : Color.white;

        t.GetComponent<Image>().raycastTarget = !isLock;
    }

    /// <summary>
    /// Colours each child of Star in order. With a starCount of 2, the first two are white and the
    /// rest black; null data blackens all of them.
    /// </summary>
    private void SetStar(Transform t, SaveDataManager.LevelData data)
    {
        Transform star = t.FindChild("Star");
        int i = 0;
        foreach (Transform item in star)
        {
            if (data == null)
                item.GetComponent<Image>().color = Color.black;
            else
                item.GetComponent<Image>().color = i < data.starCount ? Color.white : Color.black;
            i++;
        }
    }

    /// <summary>
    /// go is the level item whose name InitAllLevel set to the level ID, so a non-numeric name
    /// would make uint.Parse throw.
    /// </summary>
    void OnClickLevel(GameObject go)
    {
        BaseSingleton<UIManager>.Instance.OpenUI("BattleReady", LevelType.LevelIn, uint.Parse(go.name));
    }

    /// <summary>
    /// Pages right once when the current level ID is above 20000.
    /// </summary>
    public void IsSecondChapter()
    {
        if (BaseSingleton<SaveDataManager>.Instance.GetCurrentLevelData() != null
            && BaseSingleton<SaveDataManager>.Instance.GetCurrentLevelData().levelID > 20000)
            OnClickRight(arrowRight);
    }
    /// <summary>
    /// Pages one step right. From 0, x becomes -1320; from -1320 it would become -2640 and is
    /// clamped to -1326, the right edge. The go argument is unused.
    /// </summary>
    void OnClickRight(GameObject go)
    {
        var temp = scroll.content.transform.localPosition;
        temp.x -= 1320;
        temp.x = Mathf.Clamp(temp.x, -1326, 0);
        scroll.content.transform.DOLocalMoveX(temp.x, 0.5f);
    }

    void Update()
    {
        // Nothing in this class sets isShowDebug back to false, so the window stays open once
        // shown.
        if (Input.GetKeyDown(KeyCode.A))
        {
            isShowDebug = true;
        }
    }

    void OnGUI()
    {
        // GUI.Window returns the rect after any drag, and storing it keeps the window's position
        // across frames.
        if (isShowDebug)
            windowRect = GUI.Window(windowID, windowRect, WindowFunc, "关卡调试");
    }

    void WindowFunc(int id)
    {
        GUILayout.BeginHorizontal();
        if (GUILayout.Button("清除关卡数据"))
        {
            // Deleting the Level key makes InitAllLevel take its no-progress path.
            BaseSingleton<SaveDataManager>.Instance.DeleteKey("Level");
            InitAllLevel();
        }
        GUILayout.EndHorizontal();


        GUILayout.BeginHorizontal();
        GUILayout.Label("关卡数据");
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        string level = BaseSingleton<SaveDataManager>.Instance.Get<string>("Level");
        string levelStr = string.Empty;
        // Long save strings are split on '/' and broken after every even-indexed part, so
        // a/b/c/d/e/f/g shows as a, then bc, de and fg on separate lines.
        if (level.Split('/').Length > 6)
        {
            string[] ss = level.Split('/');
            for (int i = 0; i < ss.Length; i++)
            {
                levelStr += ss[i];
                if (i % 2 == 0)
                    levelStr += "\n";
            }
        }
        else
            levelStr = level;
        GUILayout.Box(levelStr);
        GUILayout.EndHorizontal();
        GUILayout.BeginHorizontal();
        if (GUILayout.Button("解锁所有关卡"))
        {
            UnlockAllLevel();
        }
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        GUILayout.Label("完成指定关卡ID");
        GUILayout.EndHorizontal();
        GUILayout.BeginHorizontal();
        contentInput = GUILayout.TextField(contentInput, 25);
        if (GUILayout.Button("确定"))
        {
            // Records the typed ID as completed with 3 stars. The field must hold a valid uint, or
            // uint.Parse throws.
            BaseSingleton<SaveDataManager>.Instance.SaveLevelData(new SaveDataManager.LevelData(uint.Parse(contentInput), SaveDataManager.LevelType.Complete, 3));
            InitAllLevel();
        }
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        GUILayout.Label("解锁指定关卡ID");
        GUILayout.EndHorizontal();
        GUILayout.BeginHorizontal();
        contentLevel = GUILayout.TextField(contentLevel, 25);
        if (GUILayout.Button("确定"))
        {
            UnLockLevel(contentLevel);
        }
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        if (GUILayout.Button("重置阿逗见面礼"))
        {
            BaseSingleton<SaveDataManager>.Instance.DeleteKey("FirstRecharge");
        }
        GUILayout.EndHorizontal();
        GUI.DragWindow();
    }

    /// <summary>
    /// Saves an Unlock record with zero stars for every configured level, then redraws.
    /// </summary>
    void UnlockAllLevel()
    {
        List<LevelDefine> temp = ConfigLoader.Config.Level.Property;

        foreach (var item in temp)
        {
            BaseSingleton<SaveDataManager>.Instance.SaveLevelData(new SaveDataManager.LevelData(item.ID, SaveDataManager.LevelType.Unlock, 0));
        }
        InitAllLevel();
    }

    /// <summary>
    /// Works like UnlockAllLevel for one typed ID; non-numeric input makes uint.Parse throw.
    /// </summary>
    void UnLockLevel(string levelID)
    {
        BaseSingleton<SaveDataManager>.Instance.SaveLevelData(new SaveDataManager.LevelData(uint.Parse(levelID), SaveDataManager.LevelType.Unlock, 0));
        InitAllLevel();
    }

    /// <summary>
    /// Acts only after guide step 25 and only when the SDK package type is MoreDialog. It opens
    /// package 10009 and sets MainTownController.buyCall. When buyCall next fires, it opens package
    /// 10006 and swaps buyCall for a handler that clears both callbacks; closing that package
    /// clears them too.
    /// </summary>
    void CheckPackageType()
    {
        if (LocalMode.Instance.NewGuideID > 25u)
        {
            switch (BaseSingleton<SDKManager>.Instance.PackageType)
            {
                case SDKManager.PackageTypeEnum.MoreDialog:
                    BaseSingleton<UIManager>.Instance.OpenUI("Package", 10009);
                    BaseSingleton<MainTownController>.Instance.buyCall = () =>
                    {
                        var t = BaseSingleton<UIManager>.Instance.OpenUI("Package", 10006).GetComponent<UIPackageManager>();
                        t.closeCall = () =>
                        {
                            BaseSingleton<MainTownController>.Instance.buyCall = null;
                            t.closeCall = null;
                        };
                        BaseSingleton<MainTownController>.Instance.buyCall = () => { 
                            BaseSingleton<MainTownController>.Instance.buyCall = null;
                            t.closeCall = null;
                        };
                    };
                    break;
                case SDKManager.PackageTypeEnum.LessDialog:
                    break;
                case SDKManager.PackageTypeEnum.NormalDialog:
                    break;
            }
        }
    }
}
