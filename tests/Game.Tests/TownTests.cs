// Town and menus: the town screen, the level map, the battle-ready screen and the actor
// carousel, through the real controllers over the Unity stand-in. Each test builds the few objects
// its controller looks up (no scene files exist) and drives frames and clicks through Host.
using System;
using System.IO;
using gamedef;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test gets a fresh class instance, so the constructor and Dispose wrap every test. The
/// constructor builds the town start scene and records the new-player guide as finished at step 40.
/// Dispose destroys every root object and deletes the prefs file, so the next test starts from
/// empty save data. The builder helpers (Town, LevelMode, BattleReady, DialogPrefab) create the
/// named object trees the controllers search for, then run a frame through Host so Awake and Start
/// fire. Tests then click by hierarchy path and read results back from SaveDataManager, UIManager,
/// LocalMode and Billing.
/// </summary>
public class TownTests : IDisposable
{
    /// <summary>
    /// The same singleton the controllers write to, so tests can seed balances before a controller
    /// starts and read its effects afterwards.
    /// </summary>
    SaveDataManager Save { get { return BaseSingleton<SaveDataManager>.Instance; } }

    public TownTests()
    {
        StartScene.Build("town");
        // The guide is over (no step of it is pending).
        Save.Save(40, "NewGuide");
        // LocalMode keeps its own copy of the guide step; it is set to the same 40 so it agrees
        // with the saved value.
        LocalMode.Instance.NewGuideID = 40;
        LocalMode.Instance.IsLevel = false;
    }

    /// <summary>
    /// Only parentless objects are destroyed, because children go with their root; the null check
    /// skips transforms already gone.
    /// </summary>
    public void Dispose()
    {
        // Destroys with callbacks, so OnDisable takes the controllers off GlobalEvent.
        foreach (Transform t in UnityEngine.Object.FindObjectsOfType<Transform>())
            if (t != null && t.parent == null)
                UnityEngine.Object.DestroyImmediate(t.gameObject);
        // Removing the prefs file clears every saved key (Energy, Gold, actors, levels), so no
        // test sees another test's balances.
        File.Delete(Host.PrefsPath);
    }

    /// <summary>
    /// Creates a named object, parents it if a parent is given and adds each listed component. It
    /// returns the new object so calls can nest: Add(Add(ui, "Endless", typeof(Image)), "Icon",
    /// typeof(Image)) gives MainUI/Endless/Icon.
    /// </summary>
    static GameObject Add(GameObject parent, string name, params Type[] components)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
            go.transform.SetParent(parent.transform);
        foreach (Type t in components)
            go.AddComponent(t);
        return go;
    }

    /// <summary>The town screen as MainTownController.FindUI looks it up; runs one frame (Awake, Start).</summary>
    MainTownController Town()
    {
        GameObject ui = Add(null, "MainUI");
        GameObject bg = Add(ui, "Background");
        Add(bg, "Image");
        Add(bg, "Effect");
        // The tests read the colours of these Images and click these objects by path, so each
        // button carries one.
        foreach (string n in new[] { "Shop", "Package", "FirstRecharge", "Task", "Activity", "Actor", "Weapon", "Ranking", "Setting", "LevelIn", "ArrowLeft", "ArrowRight", "Register", "Package_HHTG", "Package_WLZZ" })
            Add(ui, n, typeof(Image));
        foreach (string n in new[] { "Endless", "FlyMode" })
            Add(Add(ui, n, typeof(Image)), "Icon", typeof(Image));
        foreach (string n in new[] { "BuyRoleMax", "BuyWeaponMax" })
            Add(Add(ui, n, typeof(Image)), "Text", typeof(Text));
        Add(Add(ui, "WaitingCircle"), "Circle");
        GameObject lockPanel = Add(ui, "LockPanel");
        Add(lockPanel, "Lock", typeof(Image));
        lockPanel.AddComponent<LockBuyActor>();
        GameObject actors = Add(ui, "Actor3D");
        // Five children named 1001 to 1005, the actor ids the carousel switches among and shows
        // one at a time.
        for (int id = 1001; id <= 1005; id++)
            Add(actors, id.ToString());
        actors.AddComponent<SwitchActor3D>();
        actors.AddComponent<SpinWithMouse>();
        // The controller is added only after its children and the carousel and lock components, so
        // every object it looks up already exists when the frame below starts it.
        MainTownController town = ui.AddComponent<MainTownController>();
        Host.Frame();
        return town;
    }

    /// <summary>The "Dialog" screen's prefab (AllDialog and its children), which UIManager.OpenUI instantiates.</summary>
    static void DialogPrefab()
    {
        // The prefab is registered under UI/Dialog. Tests that expect a dialog call this before
        // the click that opens one.
        GameObject prefab = Host.NewPrefab("Dialog");
        Add(prefab, "Title", typeof(Text));
        Add(prefab, "Content", typeof(Text));
        Add(Add(prefab, "Sure", typeof(Image)), "Text", typeof(Text));
        Add(prefab, "Cancel", typeof(Image));
        prefab.AddComponent<AllDialog>();
        Host.SetResource("UI/Dialog", prefab);
    }

    /// <summary>
    /// Marks the actor as owned, saves an equip row for the given level id and makes that actor
    /// current, so the town and BattleReady treat it as the chosen, owned hero.
    /// </summary>
    void OwnWithWeapon(uint actor, int equipLevelId)
    {
        Save.SavePlayerActor(actor);
        Save.SaveEquipData(new SaveDataManager.EquipData(equipLevelId, 1));
        Save.Save((int)actor, "CurrentActor");
    }

    static string Text(string path)
    {
        return Host.Find(path).GetComponent<Text>().text;
    }

    // ---- the jobs ----

    [Fact]
    public void EnteringTheTownGrantsStartersSetsTasksLocksModesAndOpensScreens()
    {
        Town();

        // Each pair is an actor id and the roleLvlID its starter row must have after entering the
        // town.
        foreach (int[] starter in new[] { new[] { 1001, 1001001 }, new[] { 1002, 1001061 }, new[] { 1003, 1001101 }, new[] { 1004, 1001141 }, new[] { 1005, 1001171 } })
            Assert.Equal(starter[1], Save.GetActorData(starter[0].ToString()).roleLvlID);
        Assert.Equal(SaveDataManager.TaskData.TaskState.NotComplete, Save.GetTaskData(2003).state);
        Assert.NotNull(Save.GetTaskData(1017));
        // The entry date is stored as today in yyyyMMdd form.
        Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), Save.Get<string>("Date"));

        // No level passed yet: Endless is locked below GameConfig.EndlessUnlock (3) and says so.
        DialogPrefab();
        // A black Image marks a locked mode. A fresh save has passed no level, which is below the
        // unlock level of 3.
        Assert.Equal(Color.black, Host.Find("MainUI/Endless").GetComponent<Image>().color);
        Host.Click("MainUI/Endless");
        Assert.Equal("Dialog", BaseSingleton<UIManager>.Instance.CurrentUIName);
        // The dialog text names the unlock level, 3, inside a colour tag.
        Assert.Contains(">3</color>关", Text("Canvas/Dialog/Content"));
        BaseSingleton<UIManager>.Instance.Close();

        // Each pair is a town button and the UI it opens; the Weapon button opens WeaponList.
        foreach (string[] button in new[] { new[] { "Shop", "Shop" }, new[] { "Task", "Task" }, new[] { "Weapon", "WeaponList" }, new[] { "Setting", "Setting" } })
        {
            Host.Click("MainUI/" + button[0]);
            Assert.Equal(button[1], BaseSingleton<UIManager>.Instance.CurrentUIName);
            // Each screen is closed again, so the next click is made from the town.
            BaseSingleton<UIManager>.Instance.Close();
        }
        Assert.Empty(Host.Exceptions);
    }

    [Fact]
    public void EndlessEntrySpendsEnergyOrSellsEnergyForGold()
    {
        MainTownController town = Town();
        // With 7 energy, entering costs 5 and leaves 2, shown by the assertion below.
        Save.Save(7, "Energy");
        bool entered = false;
        town.DeductionEnergy(() => entered = true);
        Assert.True(entered);
        Assert.Equal(2, Save.Get<int>("Energy"));

        DialogPrefab();
        // Now energy is 2, below the cost of 5, so the callback does not run and a dialog offers
        // 10 energy. Sure takes 200 gold (1000 to 800) and adds 10 energy (2 to 12).
        Save.Save(1000, "Gold");
        entered = false;
        town.DeductionEnergy(() => entered = true);
        Assert.False(entered);
        Assert.Contains("10体力", Text("Canvas/Dialog/Content"));
        Host.Click("Canvas/Dialog/Sure");
        Assert.Equal(800, Save.Get<int>("Gold"));
        Assert.Equal(12, Save.Get<int>("Energy"));
        Assert.Empty(Host.Exceptions);
    }

    [Fact]
    public void SetDataBuildsPlayerInfoFromTheCurrentActorsRows()
    {
        // Actor 1005 is owned and current, with the weapon level id 3001003.
        OwnWithWeapon(1005, 3001003);
        MainTownController town = Town();

        town.SetData();

        LocalMode.PlayerInfo info = LocalMode.Instance.playerInfo;
        Assert.Equal(LocalMode.ActorType.TuDou, info.Actor);
        Assert.Equal(30051, info.WeaponID);
        Assert.Equal(0.1f, info.CoinAdd, 4);     // skill 2001 金币加成
        Assert.Equal(0.2f, info.ScoreAdd, 4);    // skill 2002 积分加成
        // 1600 × 1.1 = 1760.
        Assert.Equal(1600 * 1.1f, info.HP, 2);   // role Hp, +10% (2004)
        // (7 + 9) × 1.2 = 19.2.
        Assert.Equal((7 + 9) * 1.2f, info.ATK, 3); // role + weapon Atk, +20% (2006)
        Assert.Equal(1 + 2, info.Def, 3);
        Assert.Equal(0.2f + 0.05f, info.Crit, 4);
        Assert.Equal(104u, info.AddCoolingTime.ItemID);
        Assert.Equal(105u, info.StartUseItem.ItemID);
        Assert.Equal(10f, info.StartUseItem.Timer);
    }

    [Fact]
    public void MaxLevelPurchasesRaiseRoleAndWeaponToTheirCaps()
    {
        OwnWithWeapon(1005, 3001003);
        // 100 diamonds cover both purchases: the role cap costs 30 (100 to 70) and the weapon cap
        // costs 50 (70 to 20).
        Save.Save(100, "Diamond");
        Town();
        // The button text shows the role cap's diamond price, 30, which is what the click below
        // takes.
        Assert.Equal("30", Text("MainUI/BuyRoleMax/Text"));

        Host.Click("MainUI/BuyRoleMax");
        Assert.Equal(1001200, Save.GetActorData("1005").roleLvlID); // level 30 = TuDou's MaxLevel
        // Once the role is at its cap, the button hides.
        Assert.False(Host.Find("MainUI/BuyRoleMax").activeSelf);
        Assert.Equal(70, Save.Get<int>("Diamond"));

        Host.Click("MainUI/BuyWeaponMax");
        Assert.Equal(3001010, Save.GetUsedEquipData(1005).ID);      // level 10 = weapon 3001's MaxLvl
        Assert.False(Host.Find("MainUI/BuyWeaponMax").activeSelf);
        Assert.Equal(20, Save.Get<int>("Diamond"));
    }

    /// <summary>The level map: two chapters of 8 slots, a level item template (button, text, 3 stars).</summary>
    GameObject LevelMode()
    {
        // The root stays inactive while it is built, so the controller is not started before
        // allIcons is set and every child exists. SetActive(true) and Host.Frame then start it.
        GameObject root = Add(null, "LevelMode");
        root.SetActive(false);
        GameObject scroll = Add(root, "Scroll View", typeof(ScrollRect));
        scroll.GetComponent<ScrollRect>().content = Add(scroll, "Content", typeof(RectTransform)).GetComponent<RectTransform>();
        // The content is 1320 wide. A drag or arrow move of 1320 moves by one chapter page.
        scroll.GetComponent<ScrollRect>().content.sizeDelta = new Vector2(1320, 0);   // one page: what the arrows move by
        foreach (string chapter in new[] { "Chapter1", "Chapter2" })
        {
            // Each chapter gets a Point with eight slots, Slot0 to Slot7. The controller places
            // one level item in each slot, named by its level id.
            GameObject point = Add(Add(root, chapter, typeof(Image)), "Point");
            for (int i = 0; i < 8; i++)
                Add(point, "Slot" + i);
        }
        Add(root, "Name", typeof(Text));
        Add(root, "Cloud", typeof(CanvasGroup));
        GameObject item = Add(root, "LevelItem", typeof(Image));
        Add(item, "Button", typeof(Image));
        Add(item, "LevelText", typeof(Text));
        GameObject star = Add(item, "Star");
        for (int i = 0; i < 3; i++)
            Add(star, "Star" + i, typeof(Image));
        foreach (string n in new[] { "ArrowLeft", "ArrowRight", "Close", "Package1", "Package2", "Image_HHTG", "Image_TDXHZ" })
            Add(root, n, typeof(Image));
        foreach (string n in new[] { "MoneyBuyLeft", "MoneyBuyRight" })
        {
            GameObject buy = Add(Add(root, n), "Buy", typeof(Image));
            Add(buy, "Name", typeof(Text));
            Add(buy, "Price", typeof(Text));
        }
        // An empty sprite array is set so the field is not null; no icons are needed.
        root.AddComponent<LevelModeController>().allIcons = new Sprite[0];
        root.SetActive(true);
        Host.Frame();
        return root;
    }

    [Fact]
    public void LevelMapShowsLockedAndOpenLevelsAndOpensBattleReadyForAnOpenOne()
    {
        Town();
        // Level 10001 is complete with 2 stars and 10002 is open. Every later level has no row and
        // counts as locked.
        Save.SaveLevelData(new SaveDataManager.LevelData(10001, SaveDataManager.LevelType.Complete, 2));
        Save.SaveLevelData(new SaveDataManager.LevelData(10002, SaveDataManager.LevelType.Unlock, 0));
        LevelMode();

        // Ids map to chapter and slot: 10002 goes to Chapter1, Slot1, text "1-2"; 20001 goes to
        // Chapter2, Slot0, text "2-1".
        Assert.Equal("1-2", Text("LevelMode/Chapter1/Point/Slot1/10002/LevelText"));
        Assert.Equal("2-1", Text("LevelMode/Chapter2/Point/Slot0/20001/LevelText"));
        // Level 10001: open with 2 of 3 stars; 10003: locked.
        Assert.True(Host.Find("LevelMode/Chapter1/Point/Slot0/10001").GetComponent<Image>().raycastTarget);
        // With 2 stars, Star0 and Star1 are white and Star2 stays black.
        Assert.Equal(Color.white, Host.Find("LevelMode/Chapter1/Point/Slot0/10001/Star/Star1").GetComponent<Image>().color);
        Assert.Equal(Color.black, Host.Find("LevelMode/Chapter1/Point/Slot0/10001/Star/Star2").GetComponent<Image>().color);
        // A locked level's Image takes no raycasts and its text is black, so it cannot be clicked.
        Assert.False(Host.Find("LevelMode/Chapter1/Point/Slot2/10003").GetComponent<Image>().raycastTarget);
        Assert.Equal(Color.black, Host.Find("LevelMode/Chapter1/Point/Slot2/10003/LevelText").GetComponent<Text>().color);
        // Dragging by the content's whole width of 1320 brings chapter 2 into view. The next frame
        // updates the title.
        Host.Drag("LevelMode/Scroll View", new Vector2(-1320, 0));   // the content's whole width: chapter 2
        Host.Frame();
        Assert.Equal("第二章", Text("LevelMode/Name"));

        // Clicking the locked 10003 must leave the current UI unchanged.
        string before = BaseSingleton<UIManager>.Instance.CurrentUIName;
        Host.Click("LevelMode/Chapter1/Point/Slot2/10003");
        Assert.Equal(before, BaseSingleton<UIManager>.Instance.CurrentUIName);
        Host.Click("LevelMode/Chapter1/Point/Slot1/10002");
        Assert.Equal("BattleReady", BaseSingleton<UIManager>.Instance.CurrentUIName);
        // BattleReady receives the mode as args[0] and the level id as args[1].
        object[] args = Host.Find("Canvas/BattleReady").GetComponent<UIContext>().Args;
        Assert.Equal(LevelType.LevelIn, (LevelType)args[0]);
        Assert.Equal(10002u, (uint)args[1]);
        Assert.Empty(Host.Exceptions);
    }

    /// <summary>The battle-ready screen with its UIContext, as UIManager.OpenUI("BattleReady", args) makes it.</summary>
    GameObject BattleReady(params object[] args)
    {
        // Built the same way as LevelMode: inactive while built, with the UIContext args set
        // before the controller first runs.
        GameObject root = Add(null, "BattleReady");
        root.SetActive(false);
        root.AddComponent<UIContext>().Args = args;
        GameObject grid = Add(root, "Grid", typeof(GridLayoutGroup));
        GameObject cell = Add(grid, "Item");
        Add(cell, "Icon", typeof(Image));
        Add(cell, "Name", typeof(Text));
        Add(cell, "Price", typeof(Text));
        Add(cell, "Buy", typeof(Image));
        // The Item cell is the template the controller fills once per shop row.
        cell.AddComponent<ItemProp>();
        foreach (string n in new[] { "Back", "ArrowLeft", "ArrowRight", "Start", "Image_SLTG" })
            Add(root, n, typeof(Image));
        Add(Add(root, "EnergyAnim", typeof(CanvasGroup)), "Text", typeof(Text));
        foreach (string n in new[] { "RoleLvlMax", "WeaponLvlMax" })
            Add(Add(root, n, typeof(Image)), "Text", typeof(Text));
        GameObject box = Add(root, "Item_WLBX");
        Add(box, "Desc", typeof(Text));
        Add(box, "Name", typeof(Text));
        Add(box, "Buy", typeof(Image));
        BattleReadyController ready = root.AddComponent<BattleReadyController>();
        ready.itemIcons = new Sprite[0];
        ready.consumeIcons = new Sprite[0];
        root.SetActive(true);
        Host.Frame();
        return root;
    }

    [Theory]
    [InlineData(LevelType.LevelIn, 10002u, "Level_10002")]
    [InlineData(LevelType.Endless, 0u, "EndlessMode")]
    [InlineData(LevelType.FlyMode, 0u, "FlyMode")]
    public void BattleReadyStartWithAnOwnedHeroSpendsEnergyAndLoadsTheScene(LevelType type, uint level, string scene)
    {
        // Energy starts at 20. Each mode's start costs 5, leaving 15.
        OwnWithWeapon(1005, 3001001);
        Save.Save(20, "Energy");
        Town();
        BattleReady(type, level);

        // The template is filled once for each of three shop rows. The third cell's name is
        // checked.
        Assert.Equal(3, Host.Find("BattleReady/Grid").transform.childCount); // shop 70001-70003
        Assert.Equal("护身符×1", Host.Find("BattleReady/Grid").transform.GetChild(2).FindChild("Name").GetComponent<Text>().text);

        Host.Click("BattleReady/Start");
        // One second of frames lets the scene change complete before the active scene is read.
        Host.RunSeconds(1f);
        Assert.Equal(scene, SceneManager.GetActiveScene().name);
        Assert.Equal(15, Save.Get<int>("Energy"));
        Assert.Equal(type, LocalMode.Instance.Level);
        Assert.Empty(Host.Exceptions);
    }

    [Fact]
    public void BattleReadyStartWithAHeroNotOwnedOffersItsPackage()
    {
        // Actor 1004 is made current but never marked owned.
        Save.Save(1004, "CurrentActor");
        Save.Save(20, "Energy");
        Town();
        BattleReady(LevelType.Endless);

        Host.Click("BattleReady/Start");
        Assert.Equal("RechargePackage", BaseSingleton<UIManager>.Instance.CurrentUIName);
        // Instead of starting, Start opens the recharge package with row 80004. No energy is
        // spent, so it stays at 20.
        Assert.Equal(80004, (int)Host.Find("Canvas/RechargePackage").GetComponent<UIContext>().Args[0]);
        Assert.Equal(20, Save.Get<int>("Energy"));
    }

    [Fact]
    public void ActorCarouselSwitchesSpinsOffersLockedActorsAndScalesPressedButtons()
    {
        Save.SavePlayerActor(1005);
        Save.SaveEquipData(new SaveDataManager.EquipData(3001001, 1));
        MainTownController town = Town();
        // With no current actor saved, the carousel starts on 1005.
        Assert.Equal(1005, town.switchActor.currentID); // GameConfig.DefaultActor
        Assert.False(Host.Find("MainUI/LockPanel").activeSelf); // 1005 owned

        // From 1005, the last id, ArrowRight wraps to 1001. ArrowLeft then wraps back to 1005.
        Host.Click("MainUI/ArrowRight");
        Assert.Equal(1001, town.switchActor.currentID);
        Assert.True(Host.Find("MainUI/Actor3D/1001").activeSelf);
        Assert.False(Host.Find("MainUI/Actor3D/1005").activeSelf);
        // Each switch also saves the shown actor as CurrentActor. The lock panel then shows,
        // because 1001 is not owned.
        Assert.Equal(1001, Save.Get<int>("CurrentActor"));
        Assert.True(Host.Find("MainUI/LockPanel").activeSelf); // 1001 not owned
        Host.Click("MainUI/ArrowLeft");
        Assert.Equal(1005, town.switchActor.currentID);
        Assert.False(Host.Find("MainUI/LockPanel").activeSelf);

        // A 10-pixel drag turns the actor by −5°. Euler angles read back as 355, so 360 is taken
        // off before comparing.
        Host.Drag("MainUI/Actor3D", new Vector2(10, 0));
        Assert.Equal(-5f, town.switchActor.currentActor.transform.localRotation.eulerAngles.y - 360f, 2);

        town.switchActor.SwitchActor(4);
        // The lock panel is showing because the selected actor is not owned. Clicking its Lock
        // opens the recharge package 80004.
        Host.Click("MainUI/LockPanel/Lock");
        Assert.Equal("RechargePackage", BaseSingleton<UIManager>.Instance.CurrentUIName);
        Assert.Equal(80004, (int)Host.Find("Canvas/RechargePackage").GetComponent<UIContext>().Args[0]);

        // A stand-alone ButtonScale is driven with raw pointer events, with no EventSystem click
        // in between.
        GameObject button = Add(null, "Button", typeof(Image));
        button.AddComponent<ButtonScale>();
        Host.Frame();
        UnityEngine.EventSystems.ExecuteEvents.Execute(button, new UnityEngine.EventSystems.PointerEventData(), UnityEngine.EventSystems.ExecuteEvents.pointerDownHandler);
        // After 0.3 s the pressed button has grown to 1.1 and played the click sound. After
        // release and another 0.3 s it is back to 1.
        Host.RunSeconds(0.3f);
        Assert.Equal(1.1f, button.transform.localScale.x, 3);
        Assert.Equal("Click_button", BaseSingleton<AudioController>.Instance.Sound.lastOneShot.name);
        UnityEngine.EventSystems.ExecuteEvents.Execute(button, new UnityEngine.EventSystems.PointerEventData(), UnityEngine.EventSystems.ExecuteEvents.pointerUpHandler);
        Host.RunSeconds(0.3f);
        Assert.Equal(1f, button.transform.localScale.x, 3);
    }

    // ---- the rules the jobs rest on ----

    [Theory]
    [InlineData(ConsumeType.Gold, "Gold")]
    [InlineData(ConsumeType.Diamond, "Diamond")]
    public void CheckBuyPaysGoldAndDiamondFromTheSavedBalanceAndFailsWhenItIsTooSmall(ConsumeType type, string key)
    {
        // A balance of 100: the purchase of 30 leaves 70. The purchase of 80 is more than 70, so
        // it fails and leaves 70. Each callback runs exactly once.
        Save.Save(100, key);
        int bought = 0, failed = 0;
        // A null shop row is passed; for Gold and Diamond, only the price and currency are used
        // here.
        ShopController.CheckBuy(null, 30, type, () => bought++, false, () => failed++);
        Assert.Equal(70, Save.Get<int>(key));
        ShopController.CheckBuy(null, 80, type, () => bought++, false, () => failed++);
        Assert.Equal(70, Save.Get<int>(key));
        Assert.Equal(1, bought);
        Assert.Equal(1, failed);
    }

    [Fact]
    public void CheckBuyOfARealMoneyItemGoesToBillingWhichAnswersUnpaid()
    {
        ShopDefine pack = ShopConfigHelper.Instance.Get(80004u);
        bool bought = false, failed = false;
        // Billing starts unpaid, so a real-money purchase with the extra flag set calls the
        // failure callback. It still records an order of the form "row id:price", here "80004:6".
        ShopController.CheckBuy(pack, ShopController.GetItemPrice(pack), ConsumeType.Rmb, () => bought = true, true, () => failed = true);
        Assert.False(bought);
        Assert.True(failed);
        Assert.Equal("80004:6", Billing.Orders[0]);

        // Once Billing answers paid, the same purchase runs the success callback.
        Billing.Paid = true;
        ShopController.CheckBuy(pack, ShopController.GetItemPrice(pack), ConsumeType.Rmb, () => bought = true);
        Assert.True(bought);
    }

    [Theory]
    [InlineData(ConsumeType.Diamond, "Diamond", 800, 12)]
    [InlineData(ConsumeType.Rmb, "Gold", 1000, 2)]
    public void EnergyOfferTakesThePriceInItsCurrencyAndARealMoneyOfferChangesNothing(ConsumeType type, string key, int balanceAfter, int energyAfter)
    {
        ShopDefine energy = ShopConfigHelper.Instance.Get(91010u);
        // The shared config row 91010 is changed for this test only. The finally block restores
        // its currency, so later tests see the configured value.
        int configured = energy.ConsumeType;
        energy.ConsumeType = (int)type;
        try
        {
            MainTownController town = Town();
            DialogPrefab();
            Save.Save(2, "Energy");
            // With 1000 of the checked balance and 2 energy: paying in diamonds takes 200 and
            // gives 12 energy. The real-money case, with Billing unpaid, leaves the 1000 gold and
            // the 2 energy as they were.
            Save.Save(1000, key);
            town.DeductionEnergy(() => { });
            Host.Click("Canvas/Dialog/Sure");
            Assert.Equal(balanceAfter, Save.Get<int>(key));
            Assert.Equal(energyAfter, Save.Get<int>("Energy"));
        }
        finally
        {
            energy.ConsumeType = configured;
        }
    }

    [Fact]
    public void StarterActorsAreGrantedOnlyOnce()
    {
        MainTownController first = Town();
        // This row sets actor 1005 to roleLvlID 1001200. Entering the town a second time must keep
        // it and not reset it to the starter 1001171.
        Save.SaveActorData(new SaveDataManager.ActorData(1001200, 0));
        UnityEngine.Object.DestroyImmediate(first.gameObject);
        Town();
        Assert.Equal(1001200, Save.GetActorData("1005").roleLvlID);
    }

    [Fact]
    public void ModesUnlockAtGameConfigsLevelsAndMaxButtonsHideForActorsNotOwned()
    {
        // An open level 10003 counts as 3 levels reached. That unlocks Endless (3 or more) but not
        // FlyMode, which needs 5.
        Save.SaveLevelData(new SaveDataManager.LevelData(10003, SaveDataManager.LevelType.Unlock, 0));
        Save.Save(1004, "CurrentActor");
        Town();
        Assert.Equal(Color.white, Host.Find("MainUI/Endless").GetComponent<Image>().color);   // 3 >= EndlessUnlock
        Assert.Equal(Color.black, Host.Find("MainUI/FlyMode").GetComponent<Image>().color);   // 3 < FlyModeUnlock (5)
        Assert.False(Host.Find("MainUI/BuyRoleMax").activeSelf);                             // actor 1004 not owned
        Assert.False(Host.Find("MainUI/BuyWeaponMax").activeSelf);

        // With Endless unlocked, a hero not owned is sent to the recharge package instead of
        // BattleReady.
        Host.Click("MainUI/Endless");                                                         // unlocked, hero not owned
        Assert.Equal("RechargePackage", BaseSingleton<UIManager>.Instance.CurrentUIName);
        BaseSingleton<UIManager>.Instance.Close();

        // Once 1004 is owned, Endless opens BattleReady, which hides the town's background Effect.
        // Closing it shows the Effect again and puts the actor carousel back at its town position.
        Save.SavePlayerActor(1004);                                                           // owned: BattleReady hides the hero
        Host.Click("MainUI/Endless");
        Assert.False(Host.Find("MainUI/Background/Effect").activeSelf);
        BaseSingleton<UIManager>.Instance.Close();                                            // back in the town: shown again
        Assert.True(Host.Find("MainUI/Background/Effect").activeSelf);
        Assert.Equal(new Vector3(3, -31, -292), Host.Find("MainUI/Actor3D").transform.localPosition);
        Assert.Empty(Host.Exceptions);
    }

    [Fact]
    public void BattleReadyBoxIsBoughtThroughBillingAndGrantsItsPackageOnlyWhenPaid()
    {
        OwnWithWeapon(1005, 3001001);
        // Gold starts at 0, so the box's 2000 gold can be seen arriving.
        Save.Save(0, "Gold");
        Town();
        BattleReady(LevelType.Endless);
        Assert.Equal("XiaoQing×1,回血丹×5,狂暴丹×5,铜钱×2000,购买仅需6元", Text("BattleReady/Item_WLBX/Desc"));

        // The first click is unpaid, so nothing is granted. The second, paid click grants actor
        // 1004, 2000 gold and 5 of item 104 in the bag. Billing records an order for both clicks.
        Host.Click("BattleReady/Item_WLBX/Buy");
        Assert.False(Save.HasPlayerActor(1004));
        Assert.Equal(0, Save.Get<int>("Gold"));

        Billing.Paid = true;
        Host.Click("BattleReady/Item_WLBX/Buy");
        Assert.True(Save.HasPlayerActor(1004));
        Assert.Equal(2000, Save.Get<int>("Gold"));
        Assert.Contains("104:5", Save.Get<string>("Bag"));
        Assert.Equal(new[] { "80004:6", "80004:6" }, Billing.Orders);
    }

    [Fact]
    public void EveryPackageTheGameOffersIsBoughtFromItsShopRow()
    {
        // The Package prefab gets its manager and the Buy and Close children it uses, and the
        // small battle package gets a Buy button, before any of them is opened.
        GameObject prefab = Resources.Load<GameObject>("UI/Package");
        prefab.AddComponent<UIPackageManager>();
        foreach (string child in new[] { "Buy", "Close" })
            Host.NewPrefab(child).transform.SetParent(prefab.transform);
        Host.NewPrefab("Buy").transform.SetParent(Resources.Load<GameObject>("UI/BattlePackageSmall").transform);
        BattleUIPackage battle = Add(null, "BattleUI", typeof(BattleUIPackage)).GetComponent<BattleUIPackage>();
        // With Billing paid, every purchase below succeeds. That is 9 rows through the Package UI
        // and 4 through the small battle panel, 13 orders in all.
        Billing.Paid = true;
        foreach (uint id in new uint[] { 10004, 10006, 10007, 10009, 10011, 20008, 60002, 81001, 81002 })
        {
            BaseSingleton<UIManager>.Instance.OpenUI("Package", id);
            Host.Frame();
            Host.Click("Canvas/Package/Buy");
        }
        foreach (uint id in new uint[] { 10010, 10014, 10015, 10016 })
        {
            battle.OpenUI(id, BattleUIPackage.Type.Small);
            Host.Click("BattleUI/BattlePackageSmall/Buy");
        }
        Assert.Equal(13, Billing.Orders.Count);
        Assert.True(Save.HasPlayerActor(1004));
        // Two of the packages grant weapons; their equip rows must exist at the level ids shown.
        Assert.Equal(3001101, Save.GetEquipData("10055").ID);
        Assert.Equal(3001251, Save.GetEquipData("10045").ID);
        Assert.Empty(Host.Exceptions);
    }

    [Fact]
    public void LevelMapOpensOnChapterTwoPast10008AndItsArrowsSwitchTheTitle()
    {
        Town();
        // An open level in chapter 2 makes the map move to page 2 on opening. Each RunFrames(40)
        // covers one 0.5 s page move.
        Save.SaveLevelData(new SaveDataManager.LevelData(20001, SaveDataManager.LevelType.Unlock, 0));
        LevelMode();
        Host.RunFrames(40);   // the 0.5 s move to page 2
        Assert.Equal("第二章", Text("LevelMode/Name"));
        Host.Click("LevelMode/ArrowLeft");
        Host.RunFrames(40);
        Assert.Equal("第一章", Text("LevelMode/Name"));
        Host.Click("LevelMode/ArrowRight");
        Host.RunFrames(40);
        Assert.Equal("第二章", Text("LevelMode/Name"));
        Assert.Empty(Host.Exceptions);
    }

    [Fact]
    public void LevelMapDebugWindowUnlocksAllLevels()
    {
        Town();
        Save.SaveLevelData(new SaveDataManager.LevelData(10001, SaveDataManager.LevelType.Unlock, 0));
        GameObject map = LevelMode();
        // Key A opens the debug window. Its button, clicked by name, unlocks every level up to
        // 20008, whose slot item then takes raycasts.
        Host.PressKey(KeyCode.A);
        Host.RunFrames(2);
        Host.Click("解锁所有关卡");
        Host.RunFrames(2);
        Assert.NotNull(Save.GetLevelData(20008));
        Assert.True(Host.Find("LevelMode/Chapter2/Point/Slot7/20008").GetComponent<Image>().raycastTarget);
    }
}
