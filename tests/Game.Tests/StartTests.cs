/*
 * Boots the startup scene into a fresh prefs file (GameMain, SDKManager and ConfigLoader, plus an
 * audio object) and checks what follows from it. The first tests cover config loading and
 * GameMain's children, saved records read back after a reboot on the same file, the debug window's
 * buttons, the Escape key in and out of battle, quitting, config lookups, and the console
 * Program.Main fed scripted stdin. The later tests check the UIManager screen stack and its
 * events, SaveDataManager's defaults and merging, and the package screens' close buttons. Nearly
 * every test starts with Boot, reads and writes through SaveDataManager.Instance and PlayerPrefs,
 * and advances frames with Host.Frame.
 */
using System;
using System.IO;
using UnityEngine;
using gamedef;
using Xunit;

/// <summary>
/// The start: boot, saved data, GameMain's debug window, the back key, quit, config lookups;
/// then the rules of UIManager, SaveDataManager and BattleUIPackage those rest on.
/// </summary>
public class StartTests
{
    static string NewPrefsPath()
    {
        // A unique temporary path on every call, so no two tests share saved data.
        return Path.Combine(Path.GetTempPath(), "start-" + Guid.NewGuid().ToString("N") + ".json");
    }

    /// <summary>
    /// The startup scene as examples/Player builds it, then one frame (ConfigLoader.Start loads).
    /// </summary>
    static GameMain Boot(string prefsPath = null)
    {
        // Passing the same path to Boot twice acts as a restart that reads the earlier saves.
        Host.PrefsPath = prefsPath ?? NewPrefsPath();
        Host.Reset();
        // IsGuide is static, so it is cleared to keep one test's guide state from carrying into
        // the next.
        LocalMode.Instance.IsGuide = false;
        GameObject audio = new GameObject("Audio");
        audio.AddComponent<AudioController>();
        GameObject main = new GameObject("GameMain");
        GameMain gm = main.AddComponent<GameMain>();
        // GameMain gets the audio object; the boot test checks that AudioController ends up
        // parented under GameMain.
        gm.audioObj = audio;
        main.AddComponent<SDKManager>();
        main.AddComponent<ConfigLoader>();
        // The single frame lets ConfigLoader.Start load the config, whose finish runs
        // GameMain.StartUP.
        Host.Frame();
        return gm;
    }

    /// <summary>
    /// SaveDataManager.Instance is read on every use, so after a reboot it is the new scene's
    /// instance.
    /// </summary>
    static SaveDataManager Save { get { return SaveDataManager.Instance; } }

    // ---- jobs ----

    [Fact]
    public void Boot_LoadsConfigAndBuildsGameMainChildren()
    {
        GameMain gm = Boot();
        Assert.NotNull(ConfigLoader.Config.Actor);
        // GameMain.StartUP runs on ConfigLoadFinish
        Assert.NotNull(gm.GetComponent<UIManager>());
        Assert.Same(gm.GetComponent<UIManager>(), UIManager.Instance);
        Assert.NotNull(gm.transform.FindChild("PropSystem").GetComponent<PropSystem>());
        Assert.NotNull(gm.transform.FindChild("CurrentDate").GetComponent<SaveDate>());
        // AudioController was created at the root and must be reparented under GameMain.
        Assert.Same(gm.transform, AudioController.Instance.transform.parent);
        string tree = Host.Tree();
        Assert.Contains("PropSystem [PropSystem]", tree);
        Assert.Contains("CurrentDate [SaveDate]", tree);
        Assert.Contains("UIManager", tree);
    }

    [Fact]
    public void SavedData_EachRecordKindReadsBackAfterRestart()
    {
        string prefs = NewPrefsPath();
        Boot(prefs);
        Save.SaveLevelData(new SaveDataManager.LevelData(10002, SaveDataManager.LevelType.Complete, 3));
        Save.SaveTaskData(new SaveDataManager.TaskData(2002, SaveDataManager.TaskData.TaskState.Complete));
        Save.SaveEquipData(new SaveDataManager.EquipData(3001001, 1));
        Save.SaveActorData(new SaveDataManager.ActorData(1001101, 0));
        Save.SavePlayerActor(1003);
        Save.SaveBagData(new SaveDataManager.BagData(201, 2));
        Save.Save(50, "Gold");

        // The second Boot reuses the prefs path, so a new GameMain reads what the first one wrote.
        Boot(prefs);

        SaveDataManager.LevelData level = Save.GetLevelData(10002);
        Assert.Equal(SaveDataManager.LevelType.Complete, level.type);
        Assert.Equal(3, level.starCount);
        Assert.Equal(SaveDataManager.TaskData.TaskState.Complete, Save.GetTaskData(2002).state);
        Assert.Equal(3001001, Save.GetEquipData("10051").ID);
        // The weapon was saved as worn (1), so role 1005's used weapon is the same record.
        Assert.Equal(3001001, Save.GetUsedEquipData(1005).ID);
        Assert.Equal(1001101, Save.GetActorData("1003").roleLvlID);
        Assert.True(Save.HasPlayerActor(1003));
        // The bag is stored as itemID:count.
        Assert.Equal("201:2", Save.Get<string>("Bag"));
        Assert.Equal(50, Save.Get<int>("Gold"));
    }

    [Fact]
    public void SavedData_BagItem101WithNegativeCountSpendsEnergy()
    {
        Boot();
        Save.Save(20, "Energy");
        // Worked numbers: item 101 with a negative count is taken from energy, 20 less the endless
        // cost gives 15, and nothing goes into the bag.
        Save.SaveBagData(new SaveDataManager.BagData(101, -ConfigLoader.Config.GameConfig.Property[0].EndlessConsume));
        Assert.Equal(15, Save.Get<int>("Energy"));
        Assert.Equal(string.Empty, Save.Get<string>("Bag"));
    }

    static void OpenDebugWindow()
    {
        // CurrentActor is saved so the delete-current-actor row has a key to remove; then S opens
        // the debug window on the next frame.
        Save.Save(1003, "CurrentActor");
        Host.PressKey(KeyCode.S);
        Host.Frame();
    }

    [Theory]
    [InlineData("删除当前角色", "CurrentActor")]
    [InlineData("删除拥有角色", "Actor")]
    [InlineData("清空新手引导", "NewGuide")]
    [InlineData("清除玩家货币体力信息", "Energy")]
    [InlineData("清除玩家货币体力信息", "Gold")]
    [InlineData("清除玩家货币体力信息", "Diamond")]
    [InlineData("清除背包数据", "Bag")]
    [InlineData("清除装备数据", "Equip")]
    [InlineData("清除人物属性数据", "RoleLvl")]
    [InlineData("清空日期", "Date")]
    [InlineData("清除任务数据", "Task")]
    [InlineData("清空所有数据", "Gold")]
    public void DebugWindow_ButtonDeletesItsData(string label, string key)
    {
        GameMain gm = Boot();
        // Every key is seeded, so each row's key exists before its button is pressed; the
        // clear-all row checks only Gold.
        foreach (string k in new[] { "Actor", "Bag", "Equip", "RoleLvl", "Date", "Task" })
            Save.Save("1", k);
        Save.Save(3, "NewGuide");
        Save.Save(10, "Energy");
        Save.Save(10, "Gold");
        Save.Save(10, "Diamond");
        OpenDebugWindow();
        Assert.True(gm.isShowDebug);
        Assert.True(PlayerPrefs.HasKey(key));

        // The button is found by the label text the row passes in.
        Host.Click(label);
        Host.Frame();

        Assert.False(PlayerPrefs.HasKey(key));
    }

    [Fact]
    public void DebugWindow_FinishGuideSavesStep15AndDropsActors()
    {
        Boot();
        Save.SavePlayerActor(1003);
        OpenDebugWindow();
        Host.Click("一键完成新手引导");
        Host.Frame();
        // Finishing the guide saves step 15 and removes both actor keys.
        Assert.Equal(15, Save.Get<int>("NewGuide"));
        Assert.False(PlayerPrefs.HasKey("Actor"));
        Assert.False(PlayerPrefs.HasKey("CurrentActor"));
    }

    [Theory]
    [InlineData("12", 12)]
    [InlineData("abc", 3)]
    public void DebugWindow_SavesTypedGuideIdOnlyWhenANumber(string text, int expected)
    {
        Boot();
        Save.Save(3, "NewGuide");
        OpenDebugWindow();
        // The typed text goes into the window's field; a text that is not a number leaves the
        // saved step at 3.
        Host.TypeText(text);
        Host.Frame();
        Host.Click("确定");
        Host.Frame();
        Assert.Equal(expected, Save.Get<int>("NewGuide"));
    }

    static BattleUIPackage MakeBattle()
    {
        // A BattleUI root with an inactive Mask panel, enough for BattleUIPackage; its presence
        // makes the back key act as in battle.
        GameObject battle = new GameObject("BattleUI");
        GameObject mask = new GameObject("Mask");
        mask.transform.SetParent(battle.transform);
        mask.AddComponent<UIPanel>();
        mask.SetActive(false);
        return battle.AddComponent<BattleUIPackage>();
    }

    [Fact]
    public void BackKey_InBattleFreezesSavesIsOutAndOpensQuitGame_Once()
    {
        Boot();
        MakeBattle();
        Host.PressKey(KeyCode.Escape);
        Host.Frame();
        // The first Escape in battle stops time, saves IsOut as 1 and opens QuitGame.
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(1, Save.Get<int>("IsOut"));
        Assert.Equal("QuitGame", UIManager.Instance.CurrentUIName);

        Host.PressKey(KeyCode.Escape);
        Host.Frame();
        // With IsOut still 1, a second Escape opens nothing more, so the canvas keeps one child.
        Assert.Equal(1, UIManager.Instance.canvas.transform.childCount);

        Save.Save(0, "IsOut");
        Host.PressKey(KeyCode.Escape);
        Host.Frame();
        // After IsOut is reset to 0, Escape opens another screen, making two.
        Assert.Equal(2, UIManager.Instance.canvas.transform.childCount);
    }

    [Fact]
    public void BackKey_OutsideTownAndBattleDoesNothing()
    {
        Boot();
        Host.PressKey(KeyCode.Escape);
        Host.Frame();
        Assert.Equal(0, Save.Get<int>("IsOut"));
        // With no battle and no town built, Escape changes nothing.
        Assert.Equal("MainUI", UIManager.Instance.CurrentUIName);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void BackKey_ClosesAnOpenBattlePackageWithoutItsBuyCall()
    {
        Boot();
        BattleUIPackage package = MakeBattle();
        bool called = false;
        package.OpenUI(10010, BattleUIPackage.Type.Small);
        package.buyCall = () => called = true;
        Host.PressKey(KeyCode.Escape);
        Host.Frame();
        Assert.False(package.HasPackage());
        Assert.False(called);
    }

    [Fact]
    public void Quit_RemovesLoadAll()
    {
        Boot();
        PlayerPrefs.SetInt("LoadAll", 1);
        Host.Quit();
        // Quitting deletes the LoadAll key set just before.
        Assert.False(PlayerPrefs.HasKey("LoadAll"));
    }

    [Fact]
    public void ConfigLookup_ActorRowsAndUnknownId()
    {
        Boot();
        Assert.Equal("TianShanXueLian", ActorConfigHelper.Instance.Get(1003).Name);
        Assert.Equal(60, ActorConfigHelper.Instance.Get(1001).MaxLevel);
        // An unknown ID returns null rather than throwing.
        Assert.Null(ActorConfigHelper.Instance.Get(9999));
    }

    [Fact]
    public void Player_RunsTypedCommandsOverTheStartupScene()
    {
        Host.PrefsPath = NewPrefsPath();
        Host.Reset();
        // LoadAll is set before Main, so its removal at the end shows that the script's quit ran.
        PlayerPrefs.SetInt("LoadAll", 1);
        TextReader stdin = Console.In;
        TextWriter stdout = Console.Out;
        StringWriter output = new StringWriter();
        // The script builds a battle (an inactive Mask with UIPanel, then BattleUIPackage),
        // presses Escape and prints the tree and prefs before quit.
        Console.SetIn(new StringReader("add BattleUI/!Mask UIPanel\nadd BattleUI BattleUIPackage\nkey Escape\ntouch\ntree\nprefs\nquit\nframes 1\n"));
        Console.SetOut(output);
        try
        {
            Assert.Equal(0, Program.Main(new string[0]));
        }
        finally
        {
            // The console streams are restored in finally, so a failing test does not leave them
            // redirected.
            Console.SetIn(stdin);
            Console.SetOut(stdout);
        }
        string text = output.ToString();
        Assert.Contains("PropSystem [PropSystem]", text);
        Assert.Contains("QuitGame [UIContext]", text);
        Assert.Contains("IsOut = 1", text);
        Assert.DoesNotContain("unknown command", text);
        Assert.False(PlayerPrefs.HasKey("LoadAll"));
    }

    [Fact]
    public void Player_SetGivesTheValuesASceneWouldHold()
    {
        Host.PrefsPath = NewPrefsPath();
        TextReader stdin = Console.In;
        TextWriter stdout = Console.Out;
        // The script uses the command forms checked below: quoted names with spaces, '!' for an
        // inactive object, '@' references to objects, '+' to add to a list or an event, prefab
        // edits by Resources path, and a trailing count choosing which match type or click hits.
        Console.SetIn(new StringReader(string.Join("\n",
            "add \"Level Mode/!Scroll View\" InGameMenu  # a name with a space, made inactive",
            "set \"Level Mode/Scroll View\" GameObject active true",
            "set GameMain SDKManager PackageType MoreDialog",
            "set GameMain SDKManager WinLeftGiftID 10010",
            "set GameMain GameObject tag Player",
            "set GameMain GameMain audioObj \"@Level Mode/Scroll View\"",
            "add Panel/Button",
            "add Button UIEventTrigger  # a root Button, not Panel/Button",
            "set /Button UIEventTrigger onPress \"+@Level Mode/Scroll View InGameMenu.ClickButton\"",
            "prefab \"UI/LevelMode:Scroll View/Content\" RectTransform",
            "prefab \"UI/LevelMode:Scroll View\" ScrollRect",
            "set \"UI/LevelMode:Scroll View\" ScrollRect content \"@UI/LevelMode:Scroll View/Content\"",
            "add Hero/Timer CountdownController",
            "add Hero BoostController MainCharacter",
            "add Hero/Pad PlayerFlyMove",
            "add Debug GameDebugView",
            "add !Fx ScreenEffectManager",
            "add Fx/!Smoke ParticleSystem",
            "set Fx ScreenEffectManager particles +@Fx/Smoke",
            "set Fx ScreenEffectManager showDebugGUI true",
            "set Fx GameObject active true",
            "frames 1",
            "drag Hero/Pad 0,30",
            "type 50 2  # the attack field, not HP's",
            "click 确定 2",
            "click Smoke  # its Play row wakes it",
            "click Smoke 2  # its Stop row",
            "click Button 2")));
        Console.SetOut(new StringWriter());
        // ATK is shared static state; it is kept here and restored after the check.
        float atk = LocalMode.Instance.playerInfo.ATK;
        try
        {
            Program.Main(new string[0]);
        }
        finally
        {
            Console.SetIn(stdin);
            Console.SetOut(stdout);
        }
        Assert.Equal(50f, LocalMode.Instance.playerInfo.ATK);
        LocalMode.Instance.playerInfo.ATK = atk;
        // The drag on the pad left the hero at height 1.
        Assert.Equal(1f, MainCharacter.GetInstance().transform.position.y, 3);
        Assert.True(Host.Find("Fx/Smoke").activeSelf);
        Assert.False(Host.Find("Fx/Smoke").GetComponent<ParticleSystem>().isPlaying);
        // Opening LevelMode after the run shows that the prefab edits stuck: the ScrollRect's
        // content is its Content child.
        GameObject map = UIManager.Instance.OpenUI("LevelMode", null);
        Assert.Same(map.transform.Find("Scroll View/Content"), map.GetComponentInChildren<UnityEngine.UI.ScrollRect>().content);
        Assert.Empty(Host.Exceptions);
        Assert.Equal(SDKManager.PackageTypeEnum.MoreDialog, SDKManager.Instance.PackageType);
        Assert.Equal(10010u, SDKManager.Instance.WinLeftGiftID);
        Assert.Equal("Player", GameMain.Instance.tag);
        Assert.Same(Host.Find("Level Mode/Scroll View"), GameMain.Instance.audioObj);
        Assert.True(GameMain.Instance.audioObj.activeSelf);
        Assert.Equal(0f, Time.timeScale);
    }

    // ---- rules the jobs rest on ----

    [Fact]
    public void UIManager_StacksScreensAndRaisesOpenAndClose()
    {
        Boot();
        string opened = null, closed = null, currentAtClose = null;
        Action<string> onOpen = n => opened = n;
        // CurrentUIName is read inside the close event, which shows that the screen below is
        // already current when it fires.
        Action<string> onClose = n => { closed = n; currentAtClose = UIManager.Instance.CurrentUIName; };
        GlobalEvent.OpenUI += onOpen;
        GlobalEvent.CloseUI += onClose;
        try
        {
            UIManager.Instance.OpenUI("LevelMode", null);
            GameObject ready = UIManager.Instance.OpenUI("BattleReady", LevelType.LevelIn, 10001u);
            Assert.Equal("BattleReady", opened);
            Assert.Equal("BattleReady", UIManager.Instance.CurrentUIName);
            Assert.Same(ready.transform.parent, UIManager.Instance.canvas.transform);
            // OpenUI's extra arguments arrive in order in the new screen's UIContext.Args.
            Assert.Equal(new object[] { LevelType.LevelIn, 10001u }, ready.GetComponent<UIContext>().Args);

            UIManager.Instance.Close();
            Assert.Equal("BattleReady", closed);
            Assert.Equal("LevelMode", currentAtClose);

            UIManager.Instance.OpenUI("NewGuide", null);
            UIManager.Instance.OpenUI("Dialog", null);
            // Closing by name removes a screen below the top; the top one, Dialog, stays current.
            UIManager.Instance.Close("NewGuide");
            Assert.Equal("NewGuide", closed);
            Assert.Equal("Dialog", UIManager.Instance.CurrentUIName);
            UIManager.Instance.Close();
            UIManager.Instance.Close();
            // Two more closes take off Dialog and LevelMode, leaving the town screen.
            Assert.Equal("MainUI", UIManager.Instance.CurrentUIName);
        }
        finally
        {
            // GlobalEvent is static, so the handlers are removed in finally.
            GlobalEvent.OpenUI -= onOpen;
            GlobalEvent.CloseUI -= onClose;
        }
    }

    [Fact]
    public void SaveData_GetOfMissingKeys()
    {
        Boot();
        Assert.Equal(string.Empty, Save.Get<string>("Bag"));
        Assert.Equal(0, Save.Get<int>("IsOut"));
        // balances not saved yet start at GameConfig's values
        Assert.Equal(ConfigLoader.Config.GameConfig.Property[0].Gold, Save.Get<int>("Gold"));
        Assert.Equal(30, Save.Get<int>("Energy"));
        // Records never saved read as null, and actors as not owned.
        Assert.Null(Save.GetLevelData(10001));
        Assert.Null(Save.GetTaskData(2002));
        Assert.Null(Save.GetCurrentLevelData());
        Assert.Null(Save.GetActorData("1001"));
        Assert.False(Save.HasPlayerActor(1001));
        // a role with no saved weapon holds its weapon 1 at the lowest level
        Assert.Equal(3001001, Save.GetUsedEquipData(1005).ID);
    }

    [Fact]
    public void SaveData_RecordsReplaceTheirOwnEntry()
    {
        Boot();
        Save.SaveLevelData(new SaveDataManager.LevelData(10001, SaveDataManager.LevelType.Unlock, 0));
        Save.SaveLevelData(new SaveDataManager.LevelData(10003, SaveDataManager.LevelType.Unlock, 0));
        Save.SaveLevelData(new SaveDataManager.LevelData(10001, SaveDataManager.LevelType.Complete, 2));
        // Saving 10001 again replaces its record, so two levels remain, and the current level
        // reads 10003.
        Assert.Equal(2, Save.GetUnlockAllLevelData().Count);
        Assert.Equal(2, Save.GetLevelData(10001).starCount);
        Assert.Equal(10003u, Save.GetCurrentLevelData().levelID);

        Save.SaveActorData(new SaveDataManager.ActorData(1001001, 0));
        Save.SaveActorData(new SaveDataManager.ActorData(1001061, 0));
        // Actor records are stored under their role: 1001061 lands under 1002, not 1001.
        Assert.Equal(1001001, Save.GetActorData("1001").roleLvlID);
        Assert.Equal(1001061, Save.GetActorData("1002").roleLvlID);

        Save.SaveBagData(new SaveDataManager.BagData(201, 2));
        Save.SaveBagData(new SaveDataManager.BagData(201, 3));
        // Worked numbers: bag counts for the same item add up, 2 + 3 = 5.
        Assert.Equal("201:5", Save.Get<string>("Bag"));

        Save.SavePlayerActor(1003);
        Save.SavePlayerActor(1003);
        // Saving the same owned actor twice keeps one entry.
        Assert.Equal("1003", Save.Get<string>("Actor"));
    }

    [Fact]
    public void SaveData_ANotCompleteTaskIsInProgress()
    {
        Boot();
        Save.SaveTaskData(new SaveDataManager.TaskData(2002, SaveDataManager.TaskData.TaskState.NotComplete));
        // A task saved as NotComplete reads back as Progress.
        Assert.Equal(SaveDataManager.TaskData.TaskState.Progress, Save.GetTaskData(2002).state);
    }

    [Fact]
    public void PackageScreen_CloseButtonClosesItAndRunsCloseCall()
    {
        Boot();
        GameObject prefab = Resources.Load<GameObject>("UI/Package");
        // The prefab gets UIPackageManager and Buy and Close children before opening, so the
        // screen built from it has a Close to click.
        prefab.AddComponent<UIPackageManager>();
        foreach (string child in new[] { "Buy", "Close" })
            Host.NewPrefab(child).transform.SetParent(prefab.transform);
        bool closed = false;
        UIManager.Instance.OpenUI("Package", 10006).GetComponent<UIPackageManager>().closeCall = () => closed = true;
        Host.Frame();

        Host.Click("Canvas/Package/Close");
        Host.Frame();

        // Close runs closeCall and takes the screen off the stack.
        Assert.True(closed);
        Assert.Equal("MainUI", UIManager.Instance.CurrentUIName);
    }

    [Fact]
    public void BattleUIPackage_CloseButtonClosesThePackageAndRunsBuyCall()
    {
        Boot();
        BattleUIPackage package = MakeBattle();
        // The small battle package prefab gets a Close child before it is opened.
        Host.NewPrefab("Close").transform.SetParent(Resources.Load<GameObject>("UI/BattlePackageSmall").transform);
        bool called = false;
        package.OpenUI(10010, BattleUIPackage.Type.Small);
        package.buyCall = () => called = true;
        Host.Click("BattleUI/BattlePackageSmall/Close");
        // Unlike Escape, the Close button runs buyCall.
        Assert.False(package.HasPackage());
        Assert.True(called);
    }

    [Fact]
    public void GamePause_InBattleClicksTheInGameMenu()
    {
        GameMain gm = Boot();
        MakeBattle();
        GameObject menu = new GameObject("MenuController");
        GameObject button = new GameObject("InGameMenu");
        button.transform.SetParent(menu.transform);
        button.AddComponent<InGameMenu>();
        // SendMessage reaches GameMain's GamePause; in battle it clicks the InGameMenu, giving
        // time scale 1 for Resume and 0 for Pause.
        gm.gameObject.SendMessage("GamePause", "Resume");
        Assert.Equal(1f, Time.timeScale);
        gm.gameObject.SendMessage("GamePause", "Pause");
        Assert.Equal(0f, Time.timeScale);
    }
}
