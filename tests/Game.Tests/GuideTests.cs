/*
 * Drives the guide, trial-actor, quality, screen-effect, debug-window and start-screen controllers
 * through Host-run frames, then checks what each leaves in the scene, the saved data and
 * Time.timeScale. Every test begins with Fresh, which gives it its own saved-data file and empties
 * the static event handlers and the patch manager's cached lookup left by earlier tests. Helpers
 * such as GuideScene, Hero, TriggerZone and StartScreen build the objects each controller expects
 * by name and parent. They mostly build under an inactive object, so that Awake sees the fields
 * already set. Town tests instead feed command lines to the example Player program, and patch
 * tests serve the start screen's downloads from a local PatchServer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;
using gamedef;
using Xunit;

/// <summary>
/// Guide, effects, debug views and the start screen: one test per job through the real
/// controllers over stand-in frames, then the rules they rest on.
/// </summary>
public class GuideTests
{
    // ---- the world ----

    /// <summary>A clean world with fresh saved data and the config loaded, as the start scene has it.</summary>
    static void Fresh()
    {
        // A new temp file for every call keeps one test's saved values, such as NewGuide or
        // Quality, from reaching the next test.
        Host.PrefsPath = Path.Combine(Path.GetTempPath(), "guide-" + Guid.NewGuid().ToString("N") + ".json");
        Host.Reset();
        // Host.Reset destroys objects without OnDisable, so their handlers stay on the static events.
        foreach (Type t in new[] { typeof(ConfigLoader), typeof(GlobalEvent) })
            foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.NonPublic))
                if (typeof(Delegate).IsAssignableFrom(f.FieldType))
                    f.SetValue(null, null);
        // PatchManager.GetInstance keeps its lookup until OnDisable, which Host.Reset skips
        typeof(PatchManager).GetField("instanceInitialized", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
        // The loader and save manager are created only after the static events are emptied, so
        // anything these new components subscribe is not wiped by the clearing above.
        new GameObject("ConfigLoader").AddComponent<ConfigLoader>();
        new GameObject("SaveData").AddComponent<SaveDataManager>();
        // The frame lets both new components start before LocalMode is initialised. Clearing
        // IsGuide first means no test begins inside a guide step left open by an earlier one.
        Host.Frame();
        LocalMode.Instance.IsGuide = false;
        LocalMode.Instance.Init();
    }

    /// <summary>The guide step as the game keeps it: the saved one read back (MainTownController.cs:98).</summary>
    static void GuideStep(int saved)
    {
        // The step is zeroed before anything is read, so a value set straight on LocalMode by an
        // earlier call (as the HP trigger test does) cannot survive into this one.
        LocalMode.Instance.NewGuideID = 0;
        // Deleting all prefs drops any saved NewGuide. A step of 0 is therefore kept by leaving
        // the key absent rather than by saving a zero, which is also what the fresh town test
        // checks with HasKey.
        PlayerPrefs.DeleteAll();
        if (saved > 0)
            SaveDataManager.Instance.Save<int>(saved, "NewGuide");
        // Reading the value back through Get<int> gives LocalMode the number the game would see.
        // For example, GuideStep(25) leaves NewGuideID at 25, which the first guide test's trigger
        // then advances to 26.
        LocalMode.Instance.NewGuideID = (uint)SaveDataManager.Instance.Get<int>("NewGuide");
    }

    /// <summary>
    /// Creates a named object, optionally under parent, and adds the given component types in
    /// order; a null parent keeps it at the scene root.
    /// </summary>
    static GameObject Obj(string name, Transform parent, params Type[] components)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
            go.transform.SetParent(parent);
        foreach (Type t in components)
            go.AddComponent(t);
        return go;
    }

    /// <summary>
    /// Each test ends with this, so an exception Host recorded during any frame fails the test and
    /// not only a failed assertion does.
    /// </summary>
    static void NoErrors()
    {
        Assert.Empty(Host.Exceptions);
    }

    /// <summary>The battle HUD GameGUI02 (buttons with sprite and collider) and the NGUI guide panel.</summary>
    sealed class GuideScene
    {
        /// <summary>
        /// The five HUD buttons handed to the guide controller, each created under buttons. Tests
        /// compare against buttons to see that a button went back to its place after its guide
        /// click.
        /// </summary>
        public Transform buttons, attack, jump, skill, moveLeft, moveRight;
        public NewGuideControllerNGUI guide;
        public GameObject hand;
        /// <summary>
        /// Counts clicks that reach MoveLeft's own UIEventListener, showing that a guide click is
        /// passed on to the button instead of being swallowed.
        /// </summary>
        public int leftClicks;

        public GuideScene()
        {
            GameObject gui = Obj("GameGUI02", null);
            buttons = Obj("Buttons", gui.transform).transform;
            Obj("halfScreen", buttons);
            attack = Button("AttackButton");
            jump = Button("JumpButton");
            skill = Button("SkillButton");
            moveLeft = Button("MoveLeft");
            moveRight = Button("MoveRight");
            UIEventListener.Get(moveLeft.gameObject).onClick = go => leftClicks++;

            // The panel stays inactive until every child and controller field is set, because
            // Unity holds back Awake and OnEnable of components on an inactive object until it is
            // activated at the end of the constructor.
            GameObject panel = new GameObject("NewGuide");
            panel.SetActive(false);
            Obj("Bg", panel.transform);
            Obj("BgTransport", panel.transform);
            // the scene wakes the hand before the guide hides it (NewGuideHandle.Awake finds its Hand)
            hand = Obj("Handle", null);
            Obj("Hand", hand.transform, typeof(UISprite));
            hand.AddComponent<NewGuideHandle>();
            // Moving the already awakened hand under the still inactive panel leaves it inactive
            // in the hierarchy until the panel is switched on.
            hand.transform.SetParent(panel.transform);
            GameObject active = Obj("Active", panel.transform);
            Obj("Icon", active.transform, typeof(UISprite));
            Obj("Text", active.transform, typeof(UILabel));
            // Each corner bubble gets a Label child. The first-battle test picks among these four
            // and Active/Text by a step's UIPos.
            foreach (string n in new[] { "ActiveLeft", "ActiveRight", "ActiveLeftDown", "ActiveRightDown" })
                Obj("Label", Obj(n, panel.transform).transform, typeof(UILabel));
            Obj("MengBan", panel.transform);
            // Added only after every child exists, so the controller finds them when the panel is
            // activated.
            guide = panel.AddComponent<NewGuideControllerNGUI>();
            guide.attack = attack;
            guide.jump = jump;
            guide.skill = skill;
            guide.moveLeft = moveLeft;
            guide.moveRight = moveRight;
            guide.screenMid = Obj("ScreenMid", null).transform;
            panel.SetActive(true);
        }

        Transform Button(string name)
        {
            return Obj(name, buttons, typeof(UISprite), typeof(BoxCollider)).transform;
        }

        /// <summary>
        /// Reads the ActiveLeft bubble's label, which is index 0 in the first-battle test's windows
        /// list. The first guide test compares it with the Desc of steps 26 and 27.
        /// </summary>
        public string BubbleText { get { return guide.transform.FindChild("ActiveLeft").GetComponentInChildren<UILabel>().text; } }
    }

    /// <summary>The player's box with the "Player" tag, where physics finds it overlapping a trigger.</summary>
    static GameObject PlayerAt(Vector3 position)
    {
        // A BoxCollider carrying the Player tag. Trigger scripts meet it either by physics overlap
        // at the same position or through an OnTriggerEnter message sent by the test.
        GameObject player = Obj("Player", null, typeof(BoxCollider));
        player.tag = "Player";
        player.transform.position = position;
        return player;
    }

    /// <summary>
    /// Builds the zone inactive, so its position, trigger collider and script are all in place
    /// before the script's Awake and OnEnable run. Callers activate it themselves, some only after
    /// wiring fields such as the defence trigger's left and right markers.
    /// </summary>
    static GameObject TriggerZone(string name, Vector3 position, Type script)
    {
        GameObject zone = new GameObject(name);
        zone.SetActive(false);
        zone.transform.position = position;
        zone.AddComponent<BoxCollider>().isTrigger = true;
        zone.AddComponent(script);
        return zone;
    }

    /// <summary>The hero as the battle scene holds it: MainCharacter with its timer (paused, so values
    /// stay put between frames), boost and wardrobe of knight models (TianShanXueLian worn); the head
    /// sprites and the skill resource switcher.</summary>
    static MainCharacter Hero()
    {
        GameObject player = new GameObject("MainCharacter");
        Obj("Timer", player.transform, typeof(CountdownController));
        Transform wardrobe = Obj("CustomizationController", player.transform).transform;
        // One child per LocalMode.ActorType name, each with Knight and KnightCustomization, and
        // only the TianShanXueLian child active. The debug test's weapon steps start from that
        // actor's line.
        foreach (string n in Enum.GetNames(typeof(LocalMode.ActorType)))
            Obj(n, wardrobe, typeof(Knight), typeof(KnightCustomization)).SetActive(n == "TianShanXueLian");
        // The CustomizationController is added after all its knight children exist.
        wardrobe.gameObject.AddComponent<CustomizationController>();
        player.AddComponent<BoostController>();
        MainCharacter hero = player.AddComponent<MainCharacter>();
        // The timer is paused right after MainCharacter is added, before any frame, so the
        // countdown values the tests compare (500, 2000, 12000) are not ticked down.
        hero.CountdownController.PauseTimer(true);
        GameObject info = new GameObject("CharacterInfo");
        // Fourteen head sprites, Sprite0 to Sprite13; the trial test checks that index 13 takes
        // the lent actor's head icon.
        for (int i = 0; i < 14; i++)
            Obj("Sprite" + i, info.transform, typeof(UISprite));
        info.AddComponent<CharacterInfoEffect>();
        Obj("SkillResource", null, typeof(SkillResourceSwitcher));
        // One frame lets every piece built above start before a test uses the hero.
        Host.Frame();
        return hero;
    }

    // ---- jobs ----

    [Fact]
    public void Guide_SavedStepShowsHandOnItsButtonPausesAndClickMovesOn()
    {
        Fresh();
        // Saved step 25, so the trigger below is expected to raise 26.
        GuideStep(25);
        GuideScene scene = new GuideScene();
        Host.Frame();
        // Player and zone both sit at the origin, so the overlap is found during the next frame
        // rather than through a sent message.
        GameObject player = PlayerAt(Vector3.zero);
        TriggerZone("GuideZone", Vector3.zero, typeof(NewGuideTrigger)).SetActive(true);

        Host.Frame();

        NewGuideDefine step = NewGuideConfigHelper.Instance.Get(26);
        Assert.Equal(26u, LocalMode.Instance.NewGuideID);
        Assert.True(LocalMode.Instance.IsGuide);
        // A time scale of 0 is how the open step pauses the battle; the click below is expected to
        // bring back 1.
        Assert.Equal(0f, Time.timeScale);
        Assert.True(scene.hand.activeInHierarchy);
        // The hand is reparented onto the button that the step names, here MoveLeft.
        Assert.Same(scene.moveLeft, scene.hand.transform.parent);
        Assert.Equal(step.Desc, scene.BubbleText);

        // Host.Click reports whether it found MoveLeft. The same click also raises leftClicks, so
        // the guide closes and the button still acts.
        Assert.True(Host.Click("MoveLeft"));

        Assert.Equal(1, scene.leftClicks);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(scene.hand.activeInHierarchy);
        // Once the step closes, MoveLeft is back under Buttons.
        Assert.Same(scene.buttons, scene.moveLeft.parent);
        Assert.False(LocalMode.Instance.IsGuide);

        // the battle raises the next step (TownController after its pan): step 26 is saved on leaving it
        GlobalEvent.DispatchNewGuideCallback(NewGuideTrigger.NewGuideType.Attack);
        // Raising Attack moves from 26 to 27, and the save now holds 26: a step is written when
        // the guide leaves it, not when it shows it.
        Assert.Equal(27u, LocalMode.Instance.NewGuideID);
        Assert.Equal(26, SaveDataManager.Instance.Get<int>("NewGuide"));
        // Step 27 pauses the game again and puts its own text in the bubble.
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(NewGuideConfigHelper.Instance.Get(27).Desc, scene.BubbleText);
        NoErrors();
    }

    [Fact]
    public void FirstBattle_GuideGoesThroughEachZone_TextStepsCloseOnATouch()
    {
        Fresh();
        // Nothing is saved, so the guide starts from 0 and the first zone raises step 1.
        GuideStep(0);
        Hero();
        GuideScene scene = new GuideScene();
        // Only the collider is kept, because it is the argument OnTriggerEnter receives.
        Collider player = PlayerAt(Vector3.zero).GetComponent<Collider>();
        // entered between frames; a text step waits through frames without a touch
        GameObject zone = TriggerZone("GuideZone", new Vector3(100, 0, 0), typeof(NewGuideTrigger));
        // The zone is at x 100 and the player at the origin, so physics never finds them
        // overlapping; every entry comes from the SendMessage in the loop.
        zone.SetActive(true);
        Obj("WinLevel", null);
        // Indexed by a step's UIPos: 0 to 3 are the corner bubbles' labels, and 4 is the Active
        // panel's text.
        string[] windows = { "ActiveLeft/Label", "ActiveRight/Label", "ActiveLeftDown/Label", "ActiveRightDown/Label", "Active/Text" };
        // Steps 1 to 13 in order. Each pass raises the step unless it is already current, checks
        // what it shows, then closes it with a click or a touch.
        for (uint id = 1; id <= 13; id++)
        {
            NewGuideDefine step = NewGuideConfigHelper.Instance.Get(id);
            // the won level raises the last step (WinLevelController after its stars), each zone one
            // before, unless a text step went on by its LinkID
            if (id == 13)
                GlobalEvent.DispatchNewGuideCallback(NewGuideTrigger.NewGuideType.Attack);
            else if (LocalMode.Instance.NewGuideID < id)
                zone.SendMessage("OnTriggerEnter", player);
            // However it was raised, id must be current here. A step with a LinkID has already
            // made the next step current, so the trigger was skipped for it.
            Assert.Equal(id, LocalMode.Instance.NewGuideID);
            if (step.IsGuide)
                Host.RunFrames(40); // 3, 4 and 11 slide their button in from the middle first
            Assert.Equal(0f, Time.timeScale);
            // The step's own window, chosen by UIPos, must be visible and show its Desc.
            Assert.True(Host.Find("NewGuide/" + windows[step.UIPos]).activeInHierarchy);
            Assert.Equal(step.Desc, Host.Find("NewGuide/" + windows[step.UIPos]).GetComponent<UILabel>().text);
            if (step.IsGuide)
            {
                // For a button step, the hand must sit on the button the step names, and clicking
                // that name closes the step.
                Assert.Equal(step.UIButton, scene.hand.transform.parent.name);
                Assert.True(Host.Click(step.UIButton));
            }
            else
            {
                // Two idle frames leave a text step where it is; the touch followed by one frame
                // closes it.
                Host.RunFrames(2);
                Assert.Equal(id, LocalMode.Instance.NewGuideID);
                Host.Touch();
                Host.Frame();
            }
            // A step with no LinkID resumes the game at 1. One with a LinkID opens the next step
            // at once and leaves the time scale at 0.
            Assert.Equal(step.LinkID == 0 ? 1f : 0f, Time.timeScale);
        }
        // the touch on the won level's text saves the guide (the town goes on from there)
        Assert.Equal(13, SaveDataManager.Instance.Get<int>("NewGuide"));
        // The hero ends the first battle wearing the TuDou model, not the TianShanXueLian one that
        // Hero put on.
        Assert.Equal("TuDou", MainCharacter.GetInstance().knight.name);
        NoErrors();
    }

    /// <summary>examples/Player over these lines (its output kept out of the test's).</summary>
    static void Player(IEnumerable<string> lines)
    {
        // The console's reader and writer are kept so the finally block restores them even if Main
        // throws, leaving later tests' console untouched.
        TextReader stdin = Console.In;
        TextWriter stdout = Console.Out;
        // The lines are joined with newlines and read by Main as its standard input.
        Console.SetIn(new StringReader(string.Join("\n", lines)));
        // Main's output goes to a StringWriter that is then dropped.
        Console.SetOut(new StringWriter());
        try
        {
            Program.Main(new string[0]);
        }
        finally
        {
            Console.SetIn(stdin);
            Console.SetOut(stdout);
        }
    }

    /// <summary>The Player's lines for the town as README's Town section has them, the guide screen's
    /// prefab first; then one frame.</summary>
    static List<string> TownLines()
    {
        // The first four lines build the UI/NewGuide prefab: a Handle holding Hand and
        // NewGuideHandle, a Desc Text, and the NewGuideController on its root. Lifted later finds
        // these parts by the same names.
        List<string> lines = new List<string> { "prefab UI/NewGuide:Handle/Hand", "prefab UI/NewGuide:Handle NewGuideHandle",
            "prefab UI/NewGuide:Desc Text", "prefab UI/NewGuide NewGuideController", "add MainUI/Background/Image", "add MainUI/Background/Effect" };
        // Twenty MainUI children, each with an Image, including LevelIn and Weapon that the town
        // tests click.
        foreach (string n in new[] { "Shop", "Package", "FirstRecharge", "Task", "Activity", "Actor", "Weapon", "Ranking", "Setting", "LevelIn", "ArrowLeft", "ArrowRight", "Register", "Package_HHTG", "Package_WLZZ", "Endless", "FlyMode", "BuyRoleMax", "BuyWeaponMax", "LockPanel/Lock" })
            lines.Add("add MainUI/" + n + " Image");
        lines.AddRange(new[] { "add MainUI/Endless/Icon Image", "add MainUI/FlyMode/Icon Image", "add MainUI/BuyRoleMax/Text Text", "add MainUI/BuyWeaponMax/Text Text",
            "add MainUI/WaitingCircle/Circle", "add MainUI/LockPanel LockBuyActor" });
        // Actor3D children named 1001 to 1005, added before SwitchActor3D goes on their parent.
        for (int id = 1001; id <= 1005; id++)
            lines.Add("add MainUI/Actor3D/" + id);
        // MainTownController is added after all of MainUI's children, and then one frame runs.
        lines.AddRange(new[] { "add MainUI/Actor3D SwitchActor3D SpinWithMouse", "add MainUI MainTownController", "frames 1" });
        return lines;
    }

    /// <summary>
    /// Checks that step id is current and lifted. Its button must sit under Canvas/NewGuide, the
    /// Handle must sit under that button with Hand visible, and the guide's Desc must show the
    /// step's text.
    /// </summary>
    static void Lifted(uint id)
    {
        NewGuideDefine step = NewGuideConfigHelper.Instance.Get(id);
        Transform guide = Host.Find("Canvas/NewGuide").transform;
        Assert.Equal(id, LocalMode.Instance.NewGuideID);
        Assert.Same(guide, Host.Find(step.UIButton).transform.parent);
        Assert.Same(Host.Find(step.UIButton).transform, Host.Find("Handle").transform.parent);
        Assert.True(Host.Find("Hand").activeInHierarchy);
        Assert.Equal(step.Desc, guide.FindChild("Desc").GetComponent<UnityEngine.UI.Text>().text);
    }

    [Fact]
    public void TownGuide_AFreshSaveLiftsStepZerosButton_ItsClickGoesToTheFirstBattle()
    {
        Fresh();
        Player(TownLines());
        // With no save, the town lifts step 0's button.
        Lifted(0);

        Assert.True(Host.Click("LevelIn"));

        // the first battle loads with the guide at 0 and nothing saved: its first zone raises step 1
        Assert.Equal("Level_10001", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        Assert.Null(Host.Find("NewGuide"));
        Assert.Equal(0u, LocalMode.Instance.NewGuideID);
        Assert.False(PlayerPrefs.HasKey("NewGuide"));
        NoErrors();
    }

    [Fact]
    public void TownGuide_BackFromTheLuckDrawLeadsToTheWeaponUpgrade_ItsClickSavesAndCloses()
    {
        Fresh();
        // Written straight to PlayerPrefs rather than through GuideStep, as the value a finished
        // luck draw leaves.
        PlayerPrefs.SetInt("NewGuide", 29);
        List<string> lines = new List<string>();
        // The weapon list prefab's parts and components, given to the Player ahead of the town
        // lines so the prefab exists before the Weapon button opens it.
        string[] paths = { "Image_Back", "WeaponMain/MainProperty/Text_Level Text", "WeaponMain/MainProperty/Text_AttackForce Text",
            "WeaponMain/MainProperty/Text_Defense Text", "WeaponMain/NextProperty/Text_AttackForce Text", "WeaponMain/NextProperty/Text_Defense Text",
            "WeaponMain/NextProperty/Text_GoldAdd Text", "WeaponMain/NextProperty/Text_GoalAdd Text", "WeaponMain/NextProperty NextWeaponProperty",
            "WeaponMain/Weapon_1", "WeaponMain/Weapon_2", "WeaponMain/Weapon_3", "WeaponMain/Weapon_4", "WeaponMain/Weapon_5", "WeaponMain/Image_HasMax", "WeaponMain/Buttons/LevelUp/Image_Equip", "WeaponMain/Buttons/LevelUp/Image_HasEquip",
            "WeaponMain/Buttons/LevelUp/UpOne/Image_UpOneLvl", "WeaponMain/Buttons/LevelUp/UpOne/Text_UpOneLvl Text", "WeaponMain/Buttons/LevelUp/UpMax/Image_UpMax",
            "WeaponMain/Buttons/LevelUp/UpMax/Text_UpMax Text", "WeaponMain/Buttons/LevelUp/weapon_UP ParticleSystem", "WeaponMain WeaponMainInfor", "WeaponMain/Buttons/LevelUp WeaponLevelUp" };
        foreach (string p in paths)
            lines.Add("prefab UI/WeaponList:" + p);
        lines.Add("prefab UI/WeaponList WeaponController");
        lines.AddRange(TownLines());
        Player(lines);
        // 29 was the luck draw's step: the town goes on at 30
        Lifted(30);

        // Clicking step 30's Weapon button puts Weapon back under MainUI. After one frame the
        // weapon list has step 32 lifted.
        Assert.True(Host.Click("Weapon"));
        Host.Frame();
        Assert.Same(Host.Find("MainUI").transform, Host.Find("Weapon").transform.parent);
        Lifted(32);

        // The level-up click returns Image_UpOneLvl to the first child slot of UpOne, saves 32,
        // and removes the guide screen, leaving its Hand inactive.
        Assert.True(Host.Click("Image_UpOneLvl"));
        Transform upOne = Host.Find("WeaponList/WeaponMain/Buttons/LevelUp/UpOne").transform;
        Assert.Same(upOne.GetChild(0), Host.Find("Image_UpOneLvl").transform);
        Assert.Equal(32, SaveDataManager.Instance.Get<int>("NewGuide"));
        Assert.Null(Host.Find("NewGuide"));
        Assert.False(Host.Find("Hand").activeInHierarchy);
        NoErrors();
    }

    [Fact]
    public void TownGuide_TheBackKeyDoesNothingWhileItIsOpen()
    {
        Fresh();
        List<string> lines = TownLines();
        // Escape is pressed after the town's frame, while step 0 is still open.
        lines.Add("key Escape");
        Player(lines);
        // The current UI stays NewGuide and IsOut stays 0, so the key changed neither.
        Assert.Equal("NewGuide", UIManager.Instance.CurrentUIName);
        Assert.Equal(0, SaveDataManager.Instance.Get<int>("IsOut"));
    }

    [Fact]
    public void TryPlay_OffersConfiguredActorAndLendsItForTheTrial()
    {
        Fresh();
        MainCharacter hero = Hero();
        // The panel stays inactive while its children are added, so TryPlayActor starts with all
        // of them present.
        GameObject panel = new GameObject("TryPlayActor");
        panel.SetActive(false);
        Obj("Icon", panel.transform, typeof(UISprite));
        foreach (string n in new[] { "ActorName", "WeaponName", "SkillName", "Style" })
            Obj(n, panel.transform, typeof(UILabel));
        Obj("TryPlay", panel.transform);
        panel.AddComponent<TryPlayActor>();
        panel.SetActive(true);
        // Starting values the trial is measured from. Afterwards ATK is 2006 (6 plus 2000) and Def
        // is 1000.
        LocalMode.Instance.playerInfo.ATK = 6;
        LocalMode.Instance.playerInfo.Def = 0;

        Host.Frame();

        // The offered actor is the TryPlayActor of the first GameConfig Property entry.
        uint actorId = ConfigLoader.Config.GameConfig.Property[0].TryPlayActor;
        ActorDefine actor = ActorConfigHelper.Instance.Get(actorId);
        // Showing the offer pauses the game; the TryPlay click is expected to bring back 1 and
        // hide the panel.
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(actor.HeadIcon, Host.Find("TryPlayActor/Icon").GetComponent<UISprite>().spriteName);
        Assert.Equal(EquipLevelConfigHelper.Instance.GetWeaponMax(actorId).Name, Host.Find("TryPlayActor/WeaponName").GetComponent<UILabel>().text);
        Assert.Equal(SkillConfigHelper.Instance.Get(2003).Name, Host.Find("TryPlayActor/SkillName").GetComponent<UILabel>().text);
        Assert.Equal(actor.Comment, Host.Find("TryPlayActor/Style").GetComponent<UILabel>().text);

        Assert.True(Host.Click("TryPlayActor/TryPlay"));

        Assert.Equal(1f, Time.timeScale);
        Assert.False(panel.activeSelf);
        // The countdown ends at 12000, written here as 2000 plus 10000.
        Assert.Equal(2000f + 10000f, hero.CountdownController.countdown);
        Assert.Equal("TuDou", hero.knight.name);
        Assert.Equal(1000f, LocalMode.Instance.playerInfo.Def);
        Assert.Equal(2006f, LocalMode.Instance.playerInfo.ATK);
        // The lent actor is worn as TuDou with the Lvbu customization, and the last head sprite
        // takes its icon.
        Assert.Equal(Knight.KnightType.Lvbu, hero.customizationController.CurrentKnightCustomization.knightType);
        Assert.Equal(actor.HeadIcon, CharacterInfoEffect.GetInstance().sprites[13].spriteName);
        NoErrors();
    }

    [Fact]
    public void Quality_SavedLevelIsAppliedAndParticlesPlayOnlyWhereAllowed()
    {
        Fresh();
        // High is saved before the manager exists, so the test can see the saved level applied as
        // soon as the object is switched on.
        PlayerPrefs.SetInt("Quality", (int)QualityLevel.High);
        GameObject go = new GameObject("Quality");
        // Kept inactive until both managers have their configs, profiles and pool, so their Awake
        // sees them filled in.
        go.SetActive(false);
        QualityManager qm = go.AddComponent<QualityManager>();
        // Each entry maps a game quality to a Unity quality index and a target frame rate: Low 0
        // and 30, Normal 1 and 45, High 2 and 60.
        qm.configs = new[]
        {
            new QualityManager.QualityConfig { gameQuality = QualityLevel.Low, unityQualityLevel = 0, frameRate = 30 },
            new QualityManager.QualityConfig { gameQuality = QualityLevel.Normal, unityQualityLevel = 1, frameRate = 45 },
            new QualityManager.QualityConfig { gameQuality = QualityLevel.High, unityQualityLevel = 2, frameRate = 60 },
        };
        ParticleManager pm = go.AddComponent<ParticleManager>();
        pm.pool = go.AddComponent<GenericObjectPool>();
        // The Boss profile's only entry, BossFx, needs High; HitFx has no entry in it.
        pm.profiles = new[]
        {
            new ParticleManager.Profile
            {
                name = "Boss", defaultQuality = QualityLevel.Normal,
                configs = new[] { new ParticleManager.QualityConfig { name = "BossFx", minQuality = QualityLevel.High } },
            },
        };
        go.SetActive(true);
        // The prefabs are made after activation; CreateFx takes a prefab and a profile name.
        GameObject bossFx = Host.NewPrefab("BossFx");
        bossFx.AddComponent<ParticleSystem>();
        GameObject hitFx = Host.NewPrefab("HitFx");
        hitFx.AddComponent<ParticleSystem>();

        Assert.Same(qm, QualityManager.GetInstance());
        Assert.Equal(QualityLevel.High, QualityManager.CurrentQuality);
        Assert.Equal(2, QualitySettings.GetQualityLevel());
        Assert.Equal(60, Application.targetFrameRate);
        // At High, the Boss effect is created and playing.
        GameObject fx = ParticleManager.GetInstance().CreateFx(bossFx, "Boss");
        Assert.True(fx.GetComponent<ParticleSystem>().isPlaying);

        // Switching to Normal saves it and applies index 1 and 45 fps. From then on, BossFx under
        // Boss gives null, while HitFx, with no entry, is still created.
        qm.SetQuality(QualityLevel.Normal);

        Assert.Equal((int)QualityLevel.Normal, PlayerPrefs.GetInt("Quality", -1));
        Assert.Equal(1, QualitySettings.GetQualityLevel());
        Assert.Equal(45, Application.targetFrameRate);
        Assert.Null(pm.CreateFx(bossFx, "Boss"));
        Assert.NotNull(pm.CreateFx(hitFx, "Boss"));
        NoErrors();
    }

    [Fact]
    public void ScreenEffects_PlayAndEnd_DebugWindowShowsAndPlays()
    {
        Fresh();
        GameObject go = new GameObject("ScreenEffect");
        // Inactive while the particle and effect lists are set, so the manager starts with both
        // lists filled.
        go.SetActive(false);
        GameObject dust = Obj("Dust", go.transform, typeof(ParticleSystem));
        // Dust starts inactive; StartParticleEffect is expected to get it playing.
        dust.SetActive(false);
        // no controller assets here: the effect's closing state is the one its Stop cross-fades to
        GameObject flash = new GameObject("Flash");
        flash.SetActive(false);
        flash.transform.SetParent(go.transform);
        flash.AddComponent<Animator>();
        flash.AddComponent<ScreenEffectController>().endTagName = "New State";
        ScreenEffectManager sem = go.AddComponent<ScreenEffectManager>();
        sem.particles = new[] { dust };
        sem.effects = new[] { flash };
        go.SetActive(true);
        // Fetched after activation, once the manager has started.
        ScreenEffectManager manager = ScreenEffectManager.GetInstance();

        // Effects are started by name: Dust from particles, Flash from effects.
        manager.StartParticleEffect("Dust");
        manager.StartEffect("Flash");
        // One frame applies both starts before the checks.
        Host.Frame();
        Assert.True(dust.GetComponent<ParticleSystem>().isPlaying);
        Assert.True(flash.activeSelf);

        manager.StopParticleEffect("Dust");
        manager.StopEffect("Flash");
        Host.Frame();
        Assert.False(dust.GetComponent<ParticleSystem>().isPlaying);
        Assert.False(flash.activeSelf);

        // With showDebugGUI on, the next frame draws a window. Host.LastGUI holds its text, and
        // clicking the Dust entry there plays the particle again.
        sem.showDebugGUI = true;
        Host.Frame();
        Assert.Contains("ScreenEffectManager", Host.LastGUI);
        Assert.Contains("Play Particle Effect", Host.LastGUI);
        Host.Click("Dust");
        Host.Frame();
        Assert.True(dust.GetComponent<ParticleSystem>().isPlaying);
        NoErrors();
    }

    [Fact]
    public void DebugView_WindowShowsAndItsButtonsAct()
    {
        Fresh();
        MainCharacter hero = Hero();
        int attacks = 0;
        // Counts IsAttack raises. Fresh emptied that event, so the count starts at 0.
        GlobalEvent.IsAttack += on => attacks++;
        Obj("Debug", null, typeof(GameDebugView));
        // Two frames let the window draw before its text and button labels are checked.
        Host.RunFrames(2);
        Assert.Contains("GameDebugView", Host.LastGUI);
        Assert.Contains("关闭角色移动", Host.LastGUIButtons);

        // Buttons are clicked by their labels. After the two frames, one attack has been raised,
        // movement is off, and the movement button's label has switched.
        Host.Click("开启攻击");
        Host.Click("关闭角色移动");
        Host.RunFrames(2);
        Assert.Equal(1, attacks);
        Assert.False(hero.enableMove);
        Assert.Contains("开启角色移动", Host.LastGUIButtons);

        // HP: the first text field and the first 确定
        Host.TypeText("500");
        // Confirming 500 sets both the player's HP and the paused countdown to 500.
        Host.Click("确定");
        Host.Frame();
        Assert.Equal(500f, LocalMode.Instance.playerInfo.HP);
        Assert.Equal(500f, hero.CountdownController.countdown);

        // Full energy sets energy to maxEnergy, and the kill button takes the countdown to 0.
        Host.Click("一键满能量");
        Host.Click("杀死这个孩子");
        Host.Frame();
        Assert.Equal(hero.BoostController.maxEnergy, hero.BoostController.energy);
        Assert.Equal(0f, hero.CountdownController.countdown);

        // The time scale is dropped to 0 by hand, so the revive button is seen to bring back 1
        // along with a positive countdown.
        Time.timeScale = 0;
        Host.Click("复活");
        Host.Frame();
        Assert.Equal(1f, Time.timeScale);
        Assert.True(hero.CountdownController.countdown > 0);

        // the weapon arrows step within the worn actor's line (TianShanXueLian: 30001..30005); a
        // second ">" the same frame is the actor arrow: the next actor with its first weapon
        Host.Click(">");
        // One ">" moves from 30001 to 30002.
        Host.Frame();
        Assert.Equal(30002, LocalMode.Instance.playerInfo.WeaponID);
        // Two "<" clicks, each followed by a frame: the first goes from 30002 to 30001, and the
        // second leaves 30001, the first weapon of the line.
        Host.Click("<");
        Host.Frame();
        Host.Click("<");
        Host.Frame();
        Assert.Equal(30001, LocalMode.Instance.playerInfo.WeaponID);
        // From 30001, two clicks before one frame end at 40001 on XiaoQing, not at 30003.
        Host.Click(">");
        Host.Click(">");
        Host.Frame();
        Assert.Equal(40001, LocalMode.Instance.playerInfo.WeaponID);
        Assert.Equal("XiaoQing", hero.knight.name);

        // The trial button adds more than 9999 to the countdown and puts on TuDou with the Lvbu
        // customization, as TryPlay's own button does.
        float before = hero.CountdownController.countdown;
        Host.Click("试玩土豆");
        Host.Frame();
        Assert.True(hero.CountdownController.countdown > before + 9999);
        Assert.Equal("TuDou", hero.knight.name);
        Assert.Equal(Knight.KnightType.Lvbu, hero.customizationController.CurrentKnightCustomization.knightType);
        NoErrors();
    }

    // ---- start screen and patches ----

    /// <summary>A loopback http server started by the test: path -> body; other paths 404.</summary>
    sealed class PatchServer : IDisposable
    {
        /// <summary>
        /// Listens on root, and is closed by Dispose.
        /// </summary>
        readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// Maps a path without its leading slash to a body. Answering threads read it under a lock.
        /// </summary>
        public readonly Dictionary<string, string> files = new Dictionary<string, string>();
        /// <summary>Milliseconds a file takes to come.</summary>
        public readonly Dictionary<string, int> delays = new Dictionary<string, int>();
        /// <summary>
        /// Base url ending in "/", prefixed to file names in the patch lists.
        /// </summary>
        public readonly string root;

        public PatchServer()
        {
            // Port 0 lets the system choose a free loopback port, and the probe is stopped so
            // HttpListener can bind the same number.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            root = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(root);
            listener.Start();
            // A background thread accepts requests, so the test thread stays free to run frames
            // and the thread does not keep the process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                // GetContext throws once Dispose closes the listener, which ends the loop.
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                // Each request is answered on the thread pool, so one delayed file, such as
                // level.unity3d at 600 ms, does not hold back the others.
                ThreadPool.QueueUserWorkItem(_ => Answer(ctx));
            }
        }

        void Answer(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath.TrimStart('/');
            string body;
            int delay;
            lock (files)
            {
                // A path with no entry leaves body null and delay 0, giving an immediate 404 with
                // an empty body.
                files.TryGetValue(path, out body);
                delays.TryGetValue(path, out delay);
            }
            Thread.Sleep(delay);
            ctx.Response.StatusCode = body == null ? 404 : 200;
            byte[] bytes = Encoding.UTF8.GetBytes(body ?? "");
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            // Closing the response sends it and frees the connection.
            ctx.Response.Close();
        }

        public void Dispose()
        {
            // Closing stops listening, which makes Serve's GetContext throw and return.
            listener.Close();
        }
    }

    sealed class StartScreen
    {
        public StartController start;
        public PatchManager patch;
        public GameObject[] nodes;
        public GameObject updateNode, errorBox;
        public UIProgressBar bar;
        public UILabel errorText;
        /// <summary>
        /// Counts DataReady raises.
        /// </summary>
        public int ready;

        public StartScreen(string url, bool enableGameUpdate)
        {
            // the patch manager sits before the start screen in the scene, so its Update runs first
            GameObject pm = new GameObject("PatchManager");
            // Inactive while url is set, so the manager starts with it.
            pm.SetActive(false);
            patch = pm.AddComponent<PatchManager>();
            patch.url = url;
            pm.SetActive(true);
            GameObject go = new GameObject("Start");
            go.SetActive(false);
            // Two intro panels, shown one at a time through PlayNodes.
            nodes = new[] { Obj("Logo", go.transform), Obj("Notice", go.transform) };
            updateNode = Obj("Update", go.transform);
            // The update progress bar. The first start-screen test reads 0.5 from it while one of
            // two files is in.
            bar = Obj("Bar", updateNode.transform, typeof(UIProgressBar)).GetComponent<UIProgressBar>();
            errorBox = Obj("ErrorBox", go.transform);
            // The error box starts hidden; a failed list or download shows it, and retry hides it.
            errorBox.SetActive(false);
            errorText = Obj("Message", errorBox.transform, typeof(UILabel)).GetComponent<UILabel>();
            start = go.AddComponent<StartController>();
            start.displayNodes = nodes;
            start.gameUpdateNode = updateNode;
            start.updateProgressBar = bar;
            start.errorMessageBox = errorBox;
            start.errorMessage = errorText;
            // When this is false, the intro ends without showing the update node or fetching
            // anything.
            start.enableGameUpdate = enableGameUpdate;
            go.SetActive(true);
        }

        /// <summary>Each intro panel calls PlayNodes when it is done; one more call ends the startup.</summary>
        public void PlayAllNodes()
        {
            // The first frame shows Logo. With two panels, the first call shows Notice, and the
            // second ends the intro and, with updates on, shows the update node.
            Host.Frame();
            for (int i = 1; i <= nodes.Length; i++)
                start.PlayNodes();
            // Subscribed after the intro, so the five frames count what the fetch raises.
            patch.DataReady += () => ready++;
            Host.RunFrames(5);
        }
    }

    [Fact]
    public void StartScreen_PanelsOneByOne_ThenPatchesForThisPlatformAndReady()
    {
        Fresh();
        using (PatchServer server = new PatchServer())
        {
            // Three comma-separated entries giving platform, name, url and two numbers. The test
            // expects the Android ui and level entries to be fetched and the IPhonePlayer ui_ios
            // entry to be passed over.
            server.files["patches.txt"] =
                "Android,ui," + server.root + "ui.unity3d,2,0\n" +
                "IPhonePlayer,ui_ios," + server.root + "ui_ios.unity3d,2,0\n" +
                "Android,level," + server.root + "level.unity3d,3,0\n";
            server.files["ui.unity3d"] = "bundle-ui";
            server.files["level.unity3d"] = "bundle-level";
            // The level file is held back 600 ms while ui comes at once.
            server.delays["level.unity3d"] = 600;
            StartScreen s = new StartScreen(server.root + "patches.txt", true);
            // Subscribed directly, since this test runs the intro step by step instead of through
            // PlayAllNodes.
            s.patch.DataReady += () => s.ready++;
            // After the first frame, only Logo is shown.
            Host.Frame();
            Assert.True(s.nodes[0].activeSelf);
            Assert.False(s.nodes[1].activeSelf);
            s.start.PlayNodes();
            Assert.True(s.nodes[1].activeSelf);
            Assert.False(s.updateNode.activeSelf);

            s.start.PlayNodes();
            Assert.True(s.updateNode.activeSelf);
            Host.Frame();
            // One frame after the update starts, nothing is ready yet.
            Assert.Equal(0, s.ready);
            // the small file is in, the level file still coming: the bar shows half, then both are ready
            Thread.Sleep(200);
            Host.Frame();
            // After 200 ms and one more frame, the bar reads 0.5, DataReady has been raised once,
            // and both bundles are loaded.
            Assert.Equal(0.5f, s.bar.value);
            Assert.Equal(1, s.ready);
            Assert.NotNull(s.patch.GetPatch("ui").assetBundle);
            Assert.NotNull(s.patch.GetPatch("level").assetBundle);
            Assert.Null(s.patch.GetPatch("ui_ios"));
            Assert.False(s.errorBox.activeSelf);
        }
        // Checked after the server is disposed, so errors from the whole fetch count.
        NoErrors();
    }

    /// <summary>
    /// Three bad lists. A non-number in the fourth field, or a line with only two fields, gives the
    /// parse message; a list the server does not have gives its 404 status.
    /// </summary>
    [Theory]
    [InlineData("Android,ui,http://127.0.0.1:1/ui.unity3d,two,0\n", "Failed to parse server config file.")]
    [InlineData("Android,ui\n", "Failed to parse server config file.")]
    [InlineData(null, "404")]
    public void Patch_BadListShowsErrorBoxAndRetryFetchesAgain(string list, string error)
    {
        Fresh();
        using (PatchServer server = new PatchServer())
        {
            // A null list leaves patches.txt off the server, so its fetch gets a 404.
            if (list != null)
                server.files["patches.txt"] = list;
            StartScreen s = new StartScreen(server.root + "patches.txt", true);
            s.PlayAllNodes();
            Assert.True(s.errorBox.activeSelf);
            Assert.Contains(error, s.errorText.text);
            Assert.Equal(0, s.ready);

            // A good list and its file replace the bad one before retrying, and the retry fetches
            // patches.txt again.
            server.files["patches.txt"] = "Android,ui," + server.root + "ui.unity3d,1,0\n";
            server.files["ui.unity3d"] = "bundle-ui";
            // The box hides as soon as retry is clicked, before any frame runs.
            s.start.OnRetryButtonClicked();
            Assert.False(s.errorBox.activeSelf);
            Host.RunFrames(5);

            // The retried fetch raises DataReady once and loads the ui bundle.
            Assert.Equal(1, s.ready);
            Assert.NotNull(s.patch.GetPatch("ui").assetBundle);
        }
    }

    [Fact]
    public void Patch_UnreachableUrlShowsErrorBox_AFailedDownloadKeepsTheGameWaiting()
    {
        Fresh();
        // Nothing answers on loopback port 1, so the list fetch fails and the error box shows with
        // some message.
        string missing = "http://127.0.0.1:1/patches.txt";
        StartScreen s = new StartScreen(missing, true);
        s.PlayAllNodes();
        Assert.True(s.errorBox.activeSelf);
        Assert.False(string.IsNullOrEmpty(s.errorText.text));

        using (PatchServer server = new PatchServer())
        {
            // The list now comes through, but its one file, gone.unity3d, is not on the server and
            // answers 404.
            server.files["patches.txt"] = "Android,ui," + server.root + "gone.unity3d,1,0\n";
            // The url is changed on the manager itself before the retry.
            s.patch.url = server.root + "patches.txt";
            s.start.OnRetryButtonClicked();
            Host.RunFrames(5);
            // The failed download shows the box again without raising DataReady. The ui entry
            // exists from the list but has no bundle.
            Assert.True(s.errorBox.activeSelf);
            Assert.Equal(0, s.ready);
            Assert.Null(s.patch.GetPatch("ui").assetBundle);
        }
    }

    [Fact]
    public void StartScreen_WithoutGameUpdate_FetchesNothing()
    {
        Fresh();
        // Same failing url with updates off: after the intro, no update node or error box shows,
        // and DataReady is not raised.
        StartScreen s = new StartScreen("http://127.0.0.1:1/patches.txt", false);
        s.PlayAllNodes();
        Assert.False(s.updateNode.activeSelf);
        Assert.False(s.errorBox.activeSelf);
        Assert.Equal(0, s.ready);
    }

    // ---- guide rules ----

    [Fact]
    public void GuideTrigger_FirstBattleStartsStepOne_ASavedGuideOnlyAtSteps25And27()
    {
        Fresh();
        GuideStep(0);
        Hero();
        GuideScene scene = new GuideScene();
        // Player and zone share the origin, so the first frame finds the overlap.
        PlayerAt(Vector3.zero);
        GameObject zone = TriggerZone("GuideZone", Vector3.zero, typeof(NewGuideTrigger));
        zone.SetActive(true);
        // With nothing saved, the zone raises step 1, which puts the hand on MoveRight and pauses
        // the game.
        Host.Frame();
        Assert.Equal(1u, LocalMode.Instance.NewGuideID);
        Assert.Same(scene.moveRight, scene.hand.transform.parent);
        Assert.Equal(0f, Time.timeScale);
        // The click closes step 1 and brings the time scale back to 1.
        Host.Click("MoveRight");

        // later battles: a saved guide at another step passes the trigger by
        GuideStep(24);
        // A second zone and player at x 10. With 24 saved, the zone is passed over: the step stays
        // 24, the zone stays active, and the game runs at 1.
        GameObject again = TriggerZone("GuideZone2", new Vector3(10, 0, 0), typeof(NewGuideTrigger));
        again.SetActive(true);
        PlayerAt(new Vector3(10, 0, 0));
        Host.Frame();
        Assert.Equal(24u, LocalMode.Instance.NewGuideID);
        Assert.True(again.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        NoErrors();
    }

    [Fact]
    public void DefenceTrigger_AtStep23MovesToTheLeftMarkerAndStartsStep24()
    {
        Fresh();
        // Saved step 23, so entering the defence zone is expected to raise 24.
        GuideStep(23);
        GuideScene scene = new GuideScene();
        GameObject zone = TriggerZone("DefenceZone", Vector3.zero, typeof(NewGuideDefenceTrigger));
        // The Marker child sits at index 0, which the last check reads.
        Obj("Marker", zone.transform);
        NewGuideDefenceTrigger trigger = zone.GetComponent<NewGuideDefenceTrigger>();
        // The left marker is at (-30, 5, 0), and the right marker stays at the origin.
        trigger.left = Obj("Left", null).transform;
        trigger.left.position = new Vector3(-30, 5, 0);
        trigger.right = Obj("Right", null).transform;
        zone.SetActive(true);
        // The zone gets a frame on its own, and the player appears at the origin only for the next
        // one.
        Host.Frame();
        PlayerAt(Vector3.zero);
        Host.Frame();

        // Entering raises 24 with the hand on MoveRight. The zone jumps to the left marker's x of
        // -30 but keeps its own y of 0 rather than 5, and its collider is switched off.
        Assert.Equal(24u, LocalMode.Instance.NewGuideID);
        Assert.Same(scene.moveRight, scene.hand.transform.parent);
        Assert.Equal(-30f, zone.transform.position.x);
        Assert.Equal(0f, zone.transform.position.y);
        Assert.False(zone.GetComponent<BoxCollider>().enabled);
        // After MoveRight and 0.6 s, the collider and the Marker child are active again.
        Host.Click("MoveRight");
        Host.RunSeconds(0.6f);
        Assert.True(zone.GetComponent<BoxCollider>().enabled);
        Assert.True(zone.transform.GetChild(0).gameObject.activeSelf);
        NoErrors();
    }

    /// <summary>
    /// At step 16 the countdown is set to 500, while at step 17 it is 2000; 500 is a quarter of
    /// 2000.
    /// </summary>
    [Theory]
    [InlineData(16, 500f)]
    [InlineData(17, 2000f)]
    public void HPTrigger_BeforeStep17SetsTheCountdownToAQuarter(int step, float countdown)
    {
        Fresh();
        GuideStep(0);
        // Set straight on LocalMode after GuideStep(0), so nothing is saved while the step reads
        // 16 or 17.
        LocalMode.Instance.NewGuideID = (uint)step;
        MainCharacter hero = Hero();
        TriggerZone("HPZone", Vector3.zero, typeof(NewGuideHPTrigger)).SetActive(true);
        PlayerAt(Vector3.zero);
        Host.Frame();
        Assert.Equal(countdown, hero.CountdownController.countdown);
        NoErrors();
    }
}
