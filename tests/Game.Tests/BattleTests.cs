using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Battles: town defence, self defence, encounters, fly mode and the HUD through the
/// real controllers over stand-in frames; then the end rules, spawn sides and pools they rest on.
/// Each test builds the few objects the controllers look up (what the scene would hold).
/// </summary>
public class BattleTests : IDisposable
{
    /// <summary>
    /// Holds every GameOver event in the order it was raised, as (level, result). Tests compare the
    /// whole list, so a duplicate or extra event fails them just as a wrong result does.
    /// </summary>
    readonly List<(LevelType, GameResult)> results = new List<(LevelType, GameResult)>();
    /// <summary>
    /// Kept as a field so that Dispose removes the very delegate it added. GameOver is a static
    /// event, so a handler left on it would keep writing into a finished test's list.
    /// </summary>
    readonly Action<LevelType, GameResult> onGameOver;

    public BattleTests()
    {
        // Each test instance gets its own file name, so saved data written by one test is never
        // read by another.
        Host.PrefsPath = Path.Combine(Path.GetTempPath(), "battle-" + Guid.NewGuid().ToString("N") + ".json");
        Host.Reset();
        new GameObject("Config").AddComponent<gamedef.ConfigLoader>();
        new GameObject("SaveData").AddComponent<SaveDataManager>();
        Host.Frame();
        // The player wears TianShanXueLian with 100 HP. Player() builds a wardrobe model of that
        // name and makes it the only active one.
        LocalMode.Instance.NewGuideID = 40;
        LocalMode.Instance.Level = LevelType.LevelIn;
        LocalMode.Instance.playerInfo.Actor = LocalMode.ActorType.TianShanXueLian;
        LocalMode.Instance.playerInfo.HP = 100;
        onGameOver = (type, result) => results.Add((type, result));
        GlobalEvent.GameOver += onGameOver;
    }

    public void Dispose()
    {
        GlobalEvent.GameOver -= onGameOver;
    }

    // ---- scene pieces ----

    static GameObject Go(string name, Transform parent = null, float x = 0, float y = 0)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
        {
            // SetParent keeps the world position, and the position is written after parenting, so
            // x and y are always world coordinates. For example, a Spawn child at x=8 sits at
            // world 8 wherever its parent is.
            go.transform.SetParent(parent);
        }
        go.transform.position = new Vector3(x, y, 0);
        return go;
    }

    static T Add<T>(string name, Transform parent = null, float x = 0, float y = 0) where T : Component
    {
        return Go(name, parent, x, y).AddComponent<T>();
    }

    /// <summary>The main camera (optionally on a rig) with the follow camera.</summary>
    static Camera MainCamera(bool rig = false)
    {
        // With rig set, the camera hangs under a CameraRig root instead of being a root object
        // itself.
        Transform parent = rig ? Go("CameraRig").transform : null;
        GameObject cam = Go("Main Camera", parent);
        cam.transform.position = new Vector3(0, 0, -10);
        // The tag lets Camera.main find this camera, and the assertions read the CameraController
        // and CameraSmoothMove through Camera.main.
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        cam.AddComponent<CameraController>();
        return cam.GetComponent<Camera>();
    }

    static GameObject KnightModel(string name, Transform parent, bool active)
    {
        GameObject model = Go(name, parent);
        model.SetActive(active);
        model.AddComponent<Animator>();
        model.AddComponent<KnightAnimationController>();
        model.AddComponent<Knight>();
        model.AddComponent<KnightCustomization>();
        Go("FX", model.transform);
        return model;
    }

    /// <summary>The hero: timer, boost, wardrobe (TianShanXueLian worn, TuDou as the friend's model).</summary>
    static MainCharacter Player(float x = 0)
    {
        GameObject player = Go("Player", null, x);
        player.tag = "Player";
        player.AddComponent<CharacterController>();
        Add<CountdownController>("Timer", player.transform, x);
        Transform wardrobe = Go("CustomizationController", player.transform, x).transform;
        // Only the worn model is active. TuDou is expected to be handed to the friend in the
        // self-defence test.
        KnightModel("TianShanXueLian", wardrobe, true);
        KnightModel("TuDou", wardrobe, false);
        KnightModel("JiangWuYa", wardrobe, false);
        wardrobe.gameObject.AddComponent<CustomizationController>();
        player.AddComponent<BoostController>();
        return player.AddComponent<MainCharacter>();
    }

    static GameObject Sprites(string name, Transform parent, int count)
    {
        GameObject go = Go(name, parent);
        // Children are named S0, S1, and so on. HeadPanel asks for 14, so index 13 exists for the
        // HUD test's head check.
        for (int i = 0; i < count; i++)
        {
            Add<UISprite>("S" + i, go.transform);
        }
        return go;
    }

    /// <summary>A battle GUI root with the children the controllers hide and show, and the HUD.</summary>
    static GameObject Gui(string name, bool active = true)
    {
        GameObject gui = Go(name, null, 0, 1000);
        gui.SetActive(active);
        gui.AddComponent<UIPanel>();
        foreach (string child in new[] { "PropGrid", "PropGridDefence", "PauseGame", "KeySSkill", "BgTransport" })
        {
            Go(child, gui.transform);
        }
        foreach (string button in new[] { "MoveLeft", "MoveRight", "AttackButton" })
        {
            GameObject b = Go(button, gui.transform);
            b.AddComponent<BoxCollider>();
            b.AddComponent<TargetButtonMove>();
        }
        // The HUD children form the paths the tests read back, such as TownInfor/HPText,
        // FriendInfor/Head and Def_Wave/Label.
        Transform hud = Go("HUD", gui.transform).transform;
        Add<UILabel>("Label", Go("Def_Time", hud).transform);
        Add<UILabel>("Label", Go("Def_Wave", hud).transform);
        Transform friend = Go("FriendInfor", hud).transform;
        Add<UISprite>("HP", friend);
        Add<UISprite>("SkillPower", friend);
        Add<UILabel>("Blood", friend);
        Add<UISprite>("Head", friend);
        Transform town = Go("TownInfor", hud).transform;
        Add<UISprite>("HP", town);
        Add<UILabel>("HPText", town);
        hud.gameObject.AddComponent<GameUIController>();
        return gui;
    }

    static void HeadPanel()
    {
        Sprites("Info", Go("HeadPanel").transform, 14).AddComponent<CharacterInfoEffect>();
    }

    static Stage Stage()
    {
        GameObject stage = Go("Stage", null, 0, -1000);
        Go("Bound", stage.transform, 0, -1000);
        // Unlike the stage itself, the Inner child gets its own BoxCollider; Bound gets none.
        Go("Inner", stage.transform, 0, -1000).AddComponent<BoxCollider>();
        stage.AddComponent<BoxCollider>();
        return stage.AddComponent<Stage>();
    }

    /// <summary>An inactive enemy prefab: tagged, with a CharacterController and a Soldier.</summary>
    static GameObject EnemyPrefab(bool selfDefence = false)
    {
        GameObject prefab = Go("Soldier");
        // The template stays inactive, so it is never found by FindObjectsOfType and takes no part
        // in a fight. The enemy counts in the fly test rely on this.
        prefab.SetActive(false);
        prefab.tag = "Enemy";
        prefab.AddComponent<CharacterController>();
        prefab.AddComponent<Soldier>();
        if (selfDefence)
        {
            prefab.AddComponent<SelfDefenceEnemyController>();
        }
        return prefab;
    }

    static DenfenceConfig.Data Wave(DenfenceConfig.BrithPoint pos, int count, float speed)
    {
        // Every test shares the spawn spacing of 0.1 and 0.2 seconds; only the side, the count and
        // the speed change.
        DenfenceConfig.Data data = new DenfenceConfig.Data();
        data.pos = pos;
        data.enemyCount = count;
        data.enemyMoveSpeed = speed;
        data.brithSpaceTime = 0.1f;
        data.spaceTime = 0.2f;
        return data;
    }

    /// <summary>
    /// A defence level: Level/Config (DenfenceConfig) and Level/Enemy (EnemyBrithController) whose
    /// Right and Left sides hold a spawn point at +8 and -8.
    /// </summary>
    static DenfenceConfig Defence(Transform level, DenfenceConfig.DefenceLevelType type, int maxWave, DenfenceConfig.Data wave, GameObject prefab)
    {
        Stage();
        Transform enemy = Go("Enemy", level).transform;
        Go("Spawn", Go("Right", enemy).transform, 8);
        Go("Spawn", Go("Left", enemy).transform, -8);
        enemy.gameObject.AddComponent<EnemyBrithController>();
        DenfenceConfig config = Add<DenfenceConfig>("Config", level);
        config.levelDefence = type;
        config.maxWave = maxWave;
        config.data = new List<DenfenceConfig.Data>();
        // All maxWave entries are the same Data object, so any change to one wave changes every
        // wave.
        for (int i = 0; i < maxWave; i++)
        {
            config.data.Add(wave);
        }
        config.enemyPrefab = new List<GameObject> { prefab };
        return config;
    }

    /// <summary>The story town: Level/Town (TownController, trigger) with its BG, and the guide groups Left/Right.</summary>
    static TownController Town(Transform level, float x, int maxHp)
    {
        GameObject town = Go("Town", level, x);
        // The town is off while its trigger and TownController are added and MaxHP is set.
        // Activating it afterwards wakes the controller with MaxHP already in place.
        town.SetActive(false);
        Go("BG", town.transform);
        BoxCollider box = town.AddComponent<BoxCollider>();
        box.isTrigger = true;
        TownController controller = town.AddComponent<TownController>();
        controller.MaxHP = maxHp;
        town.SetActive(true);
        // Each guide group sits at world x=-20 or x=20, with a single child named e at the same x.
        Go("e", Go("Left", level, -20).transform, -20);
        Go("e", Go("Right", level, 20).transform, 20);
        return controller;
    }

    /// <summary>Runs frames until done() holds (at most maxSeconds of game time).</summary>
    static void RunUntil(Func<bool> done, float maxSeconds = 20)
    {
        // The limit counts game time, not frames. If done() still fails after maxSeconds, the
        // final assert fails the test.
        for (float end = Time.time + maxSeconds; !done() && Time.time < end;)
        {
            Host.Frame();
        }
        Assert.True(done());
    }

    /// <summary>Presses the attack key (J) for that many frames (GameInput is in the scene).</summary>
    static void Attack(int frames)
    {
        // Makes sure a GameInput exists before the first key press.
        GameInput.GetInstance();
        for (int i = 0; i < frames; i++)
        {
            // The key is pressed again before every frame, so the attack is held for the whole
            // count.
            Host.PressKey(KeyCode.J);
            Host.Frame();
        }
    }

    // ---- jobs ----

    [Fact]
    public void TownDefence_WavesSpawnAtTheBirthPointAndEnemiesAtTheTownEndItAsALoss()
    {
        MainCamera().gameObject.AddComponent<CameraSmoothMove>();
        MainCharacter player = Player(-3);
        player.gameObject.AddComponent<PlayerDefenceController>();
        Gui("GameGUI02");
        HeadPanel();
        Transform level = Go("Level").transform;
        // Two waves of two enemies each come from the right spawn at x=8 with speed 12. The town
        // stands at x=-6 with 2 HP.
        DenfenceConfig config = Defence(level, DenfenceConfig.DefenceLevelType.WaveType, 2, Wave(DenfenceConfig.BrithPoint.Right, 2, 12), EnemyPrefab());
        config.storyType = DenfenceConfig.StoryType.TownDefence;
        TownController town = Town(level, -6, 2);

        Host.Frame();
        // After the first frame the test expects the follow camera to be off and the defence
        // controller to be in state 2.
        Assert.False(Camera.main.GetComponent<CameraController>().enabled);
        Assert.Equal(2, player.GetComponent<PlayerDefenceController>().currentState);
        Host.Frame();
        // By the second frame one enemy has spawned. Its speed of -12 is the wave's 12 with its
        // sign turned, for an enemy walking left from the right side (compare the TownSpawn
        // theory).
        Assert.Single(config.currentEnemyCount);
        Assert.Equal(-12f, config.currentEnemyCount[0].GetComponent<BaseEnemy>().moveSpeed);

        // From x=8 to the town at x=-6 is 14 units, a little over a second at 12 per second, so
        // three seconds give the enemies time to drain the town.
        Host.RunSeconds(3);

        Assert.Equal(0, town.CurrentHP);
        Assert.Equal(new[] { (LevelType.LevelIn, GameResult.Lose) }, results);
        // The town label shows current/max, here 0 of the town's 2 HP.
        Assert.Equal("0/2", GameUIController.Instance.transform.FindChild("TownInfor/HPText").GetComponent<UILabel>().text);
        Assert.Empty(Host.Exceptions);
    }

    [Fact]
    public void SelfDefence_HandsOverPastTheFriendThenMovesAndAttacksToAWin()
    {
        MainCamera();
        MainCharacter player = Player(0);
        PlayerDefenceController move = player.gameObject.AddComponent<PlayerDefenceController>();
        GameObject gui = Gui("GameGUI02");
        HeadPanel();
        Transform level = Go("Level").transform;
        // One wave of two slow enemies (speed 1) from the right. EnemyPrefab(true) gives them the
        // self-defence enemy controller.
        DenfenceConfig config = Defence(level, DenfenceConfig.DefenceLevelType.WaveType, 1, Wave(DenfenceConfig.BrithPoint.Right, 2, 1), EnemyPrefab(true));
        config.storyType = DenfenceConfig.StoryType.SelfDefence;
        GameObject defence = Go("Defence", level, 0);
        Go("Tag", defence.transform);
        defence.AddComponent<BoxCollider>().isTrigger = true;
        DefenceSelfController self = defence.AddComponent<DefenceSelfController>();

        // After one frame the test expects the move controller to be off and the friend's TuDou
        // model to sit under the Defence object as self.temp.
        Host.Frame();
        Assert.False(move.enabled);
        Assert.Equal("TuDou", self.temp.name);
        Assert.Same(defence.transform, self.temp.transform.parent);

        // One second later control is handed over: the defence move controller is back on, free
        // movement is off, the camera has a CameraSmoothMove and the attack button's collider is
        // enabled.
        Host.RunSeconds(1);
        Assert.True(move.enabled);
        Assert.False(player.enableMove);
        Assert.NotNull(Camera.main.GetComponent<CameraSmoothMove>());
        Assert.True(gui.transform.FindChild("AttackButton").GetComponent<BoxCollider>().enabled);

        float x = player.transform.position.x;
        // SendMessage reaches TargetButtonMove on the MoveLeft button as a press would, and
        // KeepIdle releases it. Because the default option requires a receiver, a missing method
        // would log an error.
        gui.transform.FindChild("MoveLeft").gameObject.SendMessage("MoveLeft");
        Host.RunFrames(3);
        Assert.True(player.transform.position.x < x);
        Assert.Equal("DefenceMoveState", player.HSM.CurrentState);
        gui.transform.FindChild("MoveLeft").gameObject.SendMessage("KeepIdle");
        Host.RunFrames(2);
        Assert.Equal("DefenceIdleState", player.HSM.CurrentState);

        // 150 frames of held attack. The test then expects exactly one Win, both enemies killed
        // and the friend left at 10 HP.
        Attack(150);

        Assert.Equal(new[] { (LevelType.LevelIn, GameResult.Win) }, results);
        Assert.Equal(2, config.killEnemy);
        Assert.Equal(10, self.CurrentHP);
        Assert.Empty(Host.Exceptions);
    }

    [Fact]
    public void Encounter_TriggerEntersTheFriendIsDefendedAndTheEndHandsControlBack()
    {
        Camera cam = MainCamera(true);
        MainCharacter player = Player(0);
        Add<SkillResourceSwitcher>("Skills");
        Stage();
        // There are three GUIs: the normal GameGUI, which is active; an inactive one renamed
        // GameGUI and given to the encounter as gui; and the inactive defence GUI. The encounter
        // test expects the normal one to be gone and the given one to be findable.
        GameObject normalGui = Gui("GameGUI");
        GameObject gui = Gui("GameGUIPrefab", false);
        gui.name = "GameGUI";
        GameObject guiDef = Gui("GameGUI02", false);

        GameObject root = Go("Encounter");
        // The encounter root stays off until every field is set, and is switched on at the end of
        // the setup.
        root.SetActive(false);
        Transform enemies = Go("Enemy", root.transform).transform;
        // Encounter enemies spawn at x=20 on the right and x=-10 on the left. The bandit waits at
        // 14, the show trigger is at 3, the encounter trigger at 10.5 and the friend zone at 12.
        Go("Spawn", Go("Right", enemies).transform, 20);
        Go("Spawn", Go("Left", enemies).transform, -10);
        enemies.gameObject.AddComponent<EncounterEnemyController>();
        Add<TextMesh>("Text", Go("Bubble", root.transform).transform);
        Go("Zone", root.transform);
        GameObject bandit = Go("Bandit", Go("EnemyModel", root.transform).transform, 14);
        bandit.tag = "Enemy";
        bandit.AddComponent<CharacterController>();
        bandit.AddComponent<Soldier>();
        GameObject show = Go("ShowTrigger", root.transform, 3);
        show.AddComponent<BoxCollider>().isTrigger = true;
        show.AddComponent<ShowTrigger>();
        GameObject enter = Go("EncounterTrigger", root.transform, 10.5f);
        enter.AddComponent<BoxCollider>().isTrigger = true;
        enter.AddComponent<EncounterTrigger>();
        EncounterController encounter = root.AddComponent<EncounterController>();
        // One wave of two enemies at speed 6, the first spawned after 0.2 s and the next 0.2 s
        // later.
        encounter.count = EncounterController.EncounterType.Second;
        encounter.gui = gui;
        encounter.guiDef = guiDef;
        encounter.enemyPrefabs = new List<GameObject> { EnemyPrefab() };
        encounter.maxWave = 1;
        EncounterController.LevelData wave = new EncounterController.LevelData();
        wave.brithPosition = DenfenceConfig.BrithPoint.Right;
        wave.enemyCount = 2;
        wave.enemyMoveSpeed = 6;
        wave.betweenBrithEnemyTime = 0.2f;
        wave.startBrithTime = 0.2f;
        encounter.data = new List<EncounterController.LevelData> { wave };
        GameObject friendZone = Go("Friend", root.transform, 12);
        friendZone.AddComponent<BoxCollider>().isTrigger = true;
        FriendController friend = friendZone.AddComponent<FriendController>();
        root.SetActive(true);

        RunUntil(() => !player.enableMove);
        Host.Frame();
        Assert.True(normalGui == null);
        Assert.Equal("DefenceIdleState", player.HSM.CurrentState);
        // The encounter trigger switching itself off marks the start of the fight. The friend's
        // head should then show on the HUD.
        RunUntil(() => !enter.activeSelf);
        Assert.NotNull(player.GetComponent<PlayerDefenceController>());
        Assert.True(encounter.isStart);
        Assert.Equal("head_1005", GameUIController.Instance.transform.FindChild("FriendInfor/Head").GetComponent<UISprite>().spriteName);

        RunUntil(() => encounter.isEnd);
        Assert.True(bandit == null);
        // the first enemy reaches the ally; the last one left after the last wave is removed
        Assert.Equal(9, friend.CurrentHP);
        Assert.Empty(results);
        // Once free movement returns, the test expects the defence controller removed, the follow
        // camera back on and the normal GUI restored. GameObject.Find only returns active objects,
        // so GameGUI02 must be gone or hidden.
        RunUntil(() => player.enableMove);
        Assert.True(player.GetComponent<PlayerDefenceController>() == null);
        Assert.True(cam.GetComponent<CameraController>().enabled);
        Assert.NotNull(GameObject.Find("GameGUI"));
        Assert.True(GameObject.Find("GameGUI02") == null);
        // walking back into the show trigger after its pan leaves control with the player
        player.transform.position = show.transform.position;
        Host.RunSeconds(2);
        Assert.True(player.enableMove);
        Assert.True(cam.GetComponent<CameraController>().enabled);
        Assert.Empty(Host.Exceptions);
    }

    [Fact]
    public void FlyMode_LiftsInSpawnsShootsBulletsThatHitAndDragMoves()
    {
        LocalMode.Instance.Level = LevelType.FlyMode;
        MainCamera();
        MainCharacter player = Player(0);
        PlayerFlyController fly = player.gameObject.AddComponent<PlayerFlyController>();
        // The bullet template is inactive and kept far below at y=-500, so it only appears through
        // the clones it spawns.
        GameObject bullet = Go("1004Bullet", null, 0, -500);
        bullet.SetActive(false);
        bullet.AddComponent<BoxCollider>().isTrigger = true;
        fly.bullet = new List<GameObject> { bullet };
        GameObject gui = Gui("GameGUI01");
        Add<PlayerFlyMove>("DragArea", gui.transform);
        HeadPanel();
        Add<BackgroundScroll>("Background");
        Transform level = Go("Level").transform;
        GameObject prefab = EnemyPrefab();
        DenfenceConfig config = Defence(level, DenfenceConfig.DefenceLevelType.WaveType, 1, Wave(DenfenceConfig.BrithPoint.Right, 2, 0), prefab);
        Transform town = Go("Town", level, -6).transform;
        // The config object is off while FlyModeController is added and given the town, and it
        // wakes once both are in place.
        config.gameObject.SetActive(false);
        FlyModeController flyMode = config.gameObject.AddComponent<FlyModeController>();
        flyMode.town = town;
        config.gameObject.SetActive(true);
        CreateEnemy creator = Add<CreateEnemy>("Creator", null, 6, 10);
        creator.prefabs = prefab;
        // Speed 0 keeps the created enemies where they appear, at (6, 10).
        creator.moveSpeed = 0;

        // After 2.5 s the test expects the player and the town both lifted to y=10, and the fly
        // GUI at full alpha.
        Host.RunSeconds(2.5f);
        Assert.Equal(10f, player.transform.position.y, 0);
        Assert.Equal(10f, town.position.y, 0);
        Assert.Equal(1f, gui.GetComponent<UIPanel>().alpha);
        Host.RunSeconds(1);
        Assert.True(flyMode.start);
        Assert.Equal(2, config.currentEnemyCount.Count);
        // There are ten active BaseEnemy objects in all: the wave's two, and by this count eight
        // from the creator. The inactive template is not counted.
        Assert.Equal(10, UnityEngine.Object.FindObjectsOfType<BaseEnemy>().Length);

        GameInput.GetInstance().OnAttackKeyPressed();
        Host.RunSeconds(0.5f);
        // Half a second after firing, no active bullet clone should remain. A clone that exists
        // but is hidden also passes.
        Assert.False(GameObject.Find("1004Bullet(Clone)") != null && GameObject.Find("1004Bullet(Clone)").activeSelf);
        Host.RunSeconds(1.5f);
        // Two seconds after the shot one enemy is gone, which leaves 9.
        Assert.Equal(9, UnityEngine.Object.FindObjectsOfType<BaseEnemy>().Length);

        // Dragging 30 down on the drag area should move the player below the lifted height of 10.
        Host.Drag("DragArea", new Vector2(0, -30));
        Assert.True(player.transform.position.y < 10f);
        Assert.Empty(Host.Exceptions);
    }

    [Fact]
    public void Hud_ShowsTheActorsHeadsFromTheActorTableAndTheHpAndWaves()
    {
        Gui("GameGUI02");
        HeadPanel();
        GameUIController hud = GameUIController.Instance;
        Host.Frame();
        // The head panel's last sprite, index 13 of the 14 built by HeadPanel, is expected to show
        // head_1003.
        Assert.Equal("head_1003", CharacterInfoEffect.GetInstance().sprites[13].spriteName);

        hud.Init(DenfenceConfig.DefenceLevelType.WaveType, DenfenceConfig.StoryType.SelfDefence);
        hud.ShowHPInfor(DenfenceConfig.StoryType.SelfDefence, 5, 10);
        // With 5 of 10 HP the friend bar is 5/10 = 0.5 full. ShowTips(3, 10) is expected to show
        // 10 - 3 = 8 waves left.
        hud.ShowTips(3, 10);

        Assert.Equal("head_1005", hud.transform.FindChild("FriendInfor/Head").GetComponent<UISprite>().spriteName);
        Assert.Equal(0.5f, hud.transform.FindChild("FriendInfor/HP").GetComponent<UISprite>().fillAmount);
        Assert.Equal("5/10", hud.transform.FindChild("FriendInfor/Blood").GetComponent<UILabel>().text);
        Assert.Equal("8波", hud.transform.FindChild("Def_Wave/Label").GetComponent<UILabel>().text);
        // A self-defence wave level hides the town panel and the timer.
        Assert.False(hud.transform.FindChild("TownInfor").gameObject.activeSelf);
        Assert.False(hud.transform.FindChild("Def_Time").gameObject.activeSelf);
    }

    // ---- rules ----

    [Fact]
    public void WaveType_WinsOnlyAfterTheLastWaveIsSpawnedAndKilled()
    {
        MainCharacter player = Player(2);
        Transform level = Go("Level").transform;
        DenfenceConfig config = Defence(level, DenfenceConfig.DefenceLevelType.WaveType, 2, Wave(DenfenceConfig.BrithPoint.Right, 2, 0), EnemyPrefab());
        // A range of 100 reaches every enemy, so one attack kills a whole wave. isStart is set
        // directly, since no GUI or town starts the fight here.
        player.knight.attackRange = 100;
        config.isStart = true;

        // Five frames spawn the first wave of two. One attack kills both, and currentWave moves to
        // 2 without a result, because a second wave is still due.
        Host.RunFrames(5);
        Attack(1);
        Host.RunFrames(2);
        Assert.Equal(2, config.killEnemy);
        Assert.Equal(2, config.currentWave);
        Assert.Empty(results);

        // 0.6 s is enough for the second pair to spawn. Killing it moves currentWave to 3, past
        // maxWave 2, and only then is a Win reported.
        Host.RunSeconds(0.6f);
        Assert.Equal(2, config.currentEnemyCount.Count);
        Assert.Empty(results);
        Attack(1);
        Host.RunFrames(2);

        Assert.Equal(3, config.currentWave);
        Assert.Equal(new[] { (LevelType.LevelIn, GameResult.Win) }, results);
    }

    [Fact]
    public void TimeType_SurvivingTheTimeWinsAndAFlyLevelMovesOnToTheNextLevel()
    {
        Transform level = Go("Level").transform;
        // 50 waves cannot run out in one second, so the 1 s time limit ends the level.
        DenfenceConfig config = Defence(level, DenfenceConfig.DefenceLevelType.TimeType, 50, Wave(DenfenceConfig.BrithPoint.Left, 1, 0), EnemyPrefab());
        config.maxTime = 1;
        config.isStart = true;
        Host.RunSeconds(1.5f);
        Assert.Equal(new[] { (LevelType.LevelIn, GameResult.Win) }, results);

        // with fewer waves than the time holds, the last wave repeats until the time runs out
        Host.Reset();
        level = Go("Level").transform;
        config = Defence(level, DenfenceConfig.DefenceLevelType.TimeType, 1, Wave(DenfenceConfig.BrithPoint.Left, 1, 0), EnemyPrefab());
        config.maxTime = 1;
        config.isStart = true;
        Host.RunSeconds(1.5f);
        Assert.True(config.currentEnemyCount.Count > 1);
        Assert.Empty(Host.Exceptions);

        // Host.Reset does not clear this test's own results list, so it is cleared by hand.
        Host.Reset();
        results.Clear();
        LocalMode.Instance.Level = LevelType.FlyMode;
        Camera cam = MainCamera();
        cam.GetComponent<CameraController>().enabled = false;
        MainCharacter player = Player(0);
        // In a fly level the test expects no game-over event. Instead LevelManager should load
        // Level1, turn the follow camera back on and give movement back in MoveState.
        player.enableMove = false;
        LevelManager levels = Add<LevelManager>("Levels");
        levels.levelNames = new List<string> { "Level1", "Level2" };
        level = Go("Level").transform;
        config = Defence(level, DenfenceConfig.DefenceLevelType.TimeType, 50, Wave(DenfenceConfig.BrithPoint.Left, 1, 0), EnemyPrefab());
        config.maxTime = 1;
        config.isStart = true;
        Host.RunSeconds(1.5f);

        Assert.Empty(results);
        Assert.Equal("Level1", levels.currentLevel.name);
        Assert.True(cam.GetComponent<CameraController>().enabled);
        Assert.Equal("MoveState", player.HSM.CurrentState);
        Assert.True(player.enableMove);
    }

    [Theory]
    [InlineData(DenfenceConfig.BrithPoint.Right, 8f, 1f, -4f)]
    [InlineData(DenfenceConfig.BrithPoint.Left, -8f, -1f, 4f)]
    public void TownSpawn_TheLeftSideIsMirroredAndWalksRight(DenfenceConfig.BrithPoint side, float x, float scale, float speed)
    {
        MainCamera().gameObject.AddComponent<CameraSmoothMove>();
        Player(0).gameObject.AddComponent<PlayerDefenceController>();
        Gui("GameGUI02");
        HeadPanel();
        Transform level = Go("Level").transform;
        // One enemy at speed 4. Right spawns at x=8 facing scale 1 with speed -4, and Left spawns
        // at x=-8 mirrored to scale -1 with speed +4. The death animation data takes the same x
        // scale.
        DenfenceConfig config = Defence(level, DenfenceConfig.DefenceLevelType.WaveType, 1, Wave(side, 1, 4), EnemyPrefab());
        // The town at x=-30 is far enough away that nothing reaches it in the two frames run.
        Town(level, -30, 3);

        Host.RunFrames(2);

        GameObject enemy = config.currentEnemyCount[0];
        Assert.Equal(x, enemy.transform.position.x, 0);
        Assert.Equal(scale, enemy.transform.localScale.x);
        Assert.Equal(speed, enemy.GetComponent<BaseEnemy>().moveSpeed);
        Assert.Equal(scale, enemy.GetComponent<Soldier>().deadNormalLineAnimDatas.xScale);
    }

    [Fact]
    public void TownDamage_TheFallenTownIsAnEndlessResultAndStopsCounting()
    {
        Player(0);
        Transform level = Go("Level").transform;
        // Three fast enemies per wave (speed 20) from x=8 reach the town at -6 quickly. A maxTime
        // of 100 makes sure the time limit is not what ends the level.
        DenfenceConfig config = Defence(level, DenfenceConfig.DefenceLevelType.TimeType, 50, Wave(DenfenceConfig.BrithPoint.Right, 3, 20), EnemyPrefab());
        config.maxTime = 100;
        GameObject town = Go("Town", level, -6);
        town.SetActive(false);
        town.AddComponent<BoxCollider>().isTrigger = true;
        TownDamage damage = town.AddComponent<TownDamage>();
        damage.maxHP = 2;
        town.SetActive(true);
        config.isStart = true;

        Host.RunSeconds(3);

        // The fallen town is expected to report an Endless Win, not a Lose, and to stop its
        // trigger and the level timer.
        Assert.Equal(0, damage.CurrentHP);
        Assert.Equal(new[] { (LevelType.Endless, GameResult.Win) }, results);
        Assert.False(town.GetComponent<BoxCollider>().isTrigger);
        Assert.False(config.startTime);
    }

    [Fact]
    public void Friend_TenEnemiesReachingTheAllyLoseTheEncounter()
    {
        Player(0);
        Stage();
        GameObject root = Go("Encounter");
        root.SetActive(false);
        Go("Enemy", root.transform).AddComponent<EncounterEnemyController>();
        Add<TextMesh>("Text", Go("Bubble", root.transform).transform);
        Go("Zone", root.transform);
        EncounterController encounter = root.AddComponent<EncounterController>();
        encounter.guiDef = Gui("GameGUI02", false);
        GameObject zone = Go("Friend", root.transform, 5);
        zone.AddComponent<BoxCollider>().isTrigger = true;
        FriendController friend = zone.AddComponent<FriendController>();
        root.SetActive(true);
        Host.Frame();

        // Each frame another tagged enemy with a controller is put in the friend zone at x=5. Ten
        // arrivals are expected to bring the friend to 0 and report one Lose.
        for (int i = 0; i < 10; i++)
        {
            GameObject enemy = Go("Enemy" + i, null, 5);
            enemy.tag = "Enemy";
            enemy.AddComponent<CharacterController>();
            Host.Frame();
        }

        Assert.Equal(0, friend.CurrentHP);
        Assert.Equal(new[] { (LevelType.LevelIn, GameResult.Lose) }, results);
    }

    [Fact]
    public void KnightAttack_KillsOnlyEnemiesInRangeAndThePoolHandsThemOutAgain()
    {
        MainCharacter player = Player(0);
        GameObject prefab = EnemyPrefab();
        GameObject near = EnemyObjectPool.GetInstance().GetObject(prefab);
        GameObject far = EnemyObjectPool.GetInstance().GetObject(prefab);
        // The player stands at x=0. The enemy at 2 is expected to be within the knight's attack
        // range and the one at 5 outside it.
        near.transform.position = new Vector3(2, 0, 0);
        far.transform.position = new Vector3(5, 0, 0);

        GameInput.GetInstance().OnAttackKeyPressed();

        Assert.False(near.activeSelf);
        Assert.True(far.activeSelf);
        // The killed enemy goes back to the pool, so the next request returns that same object.
        // The one still alive is not handed out, so a different object comes back.
        Assert.Same(near, EnemyObjectPool.GetInstance().GetObject(prefab));
        Assert.NotSame(far, EnemyObjectPool.GetInstance().GetObject(prefab));
    }

    [Fact]
    public void Countdown_RunsDownOnGameTimeAndPauses()
    {
        MainCharacter player = Player(0);
        Host.RunSeconds(1);
        // After one second of game time the countdown is expected at 99, checked to one decimal
        // place.
        Assert.Equal(99f, player.CountdownController.Countdown, 1);

        player.CountdownController.PauseTimer(true);
        Host.RunSeconds(1);
        Assert.Equal(99f, player.CountdownController.Countdown, 1);

        // Setting 0.5 s and then running a full second leaves the countdown at 0, not -0.5, so the
        // test expects the countdown to stop at zero.
        player.CountdownController.countdown = 0.5f;
        player.CountdownController.PauseTimer(false);
        Host.RunSeconds(1);
        Assert.Equal(0f, player.CountdownController.Countdown);
    }
}
