/*
 * Sets up a persistent game root object and runs global input and a debug panel. Awake keeps only
 * the first instance alive and attaches SaveDataManager; once ConfigLoader reports that configs
 * are loaded, StartUP attaches the UI manager, prop, date and audio objects. Each frame, Escape
 * may open a quit dialog, and S opens an on-screen window that reads and deletes save keys. The
 * "IsOut" save key is shared state between Update and the quit dialog, and
 * GlobalEvent.GameStarType stops the music when a level starts.
 */
using System;
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using gamedef;

public class GameMain : BaseSingleton<GameMain>
{
    /// <summary>
    /// Prefab that StartUP instantiates and parents under this object.
    /// </summary>
    public GameObject audioObj;
    public bool usedProp = false;
    /// <summary>
    /// Set by the S key in Update and read by OnGUI; nothing here sets it back to false.
    /// </summary>
    public bool isShowDebug = false;
    public bool hasOpen = true;
    /// <summary>
    /// 调试窗口
    /// </summary>
    public Rect windowRect;
    /// <summary>
    /// 调试窗口id
    /// </summary>
    public int windowID;
    /// <summary>
    /// Text typed into the guide-point field, kept between OnGUI frames so input is not lost on
    /// redraw.
    /// </summary>
    string contentNewGuideID = string.Empty;

    void Awake()
    {
        base.Awake();
        // Keeps the game updating while the application is not focused.
        Application.runInBackground = true;
        DontDestroyOnLoadThis();
        // SaveDataManager is added here, before any config event, because Update and the debug
        // window read and write save keys through it.
        gameObject.AddComponent<SaveDataManager>();
        // Debug window starts at x 620, y 30 and is 200 by 400 pixels; OnGUI keeps the dragged
        // position.
        windowRect = new Rect(new Vector2(620, 30), new Vector2(200, 400));
    }

    /// <summary>
    /// 让对象不被销毁并删除第二个游戏启动场景
    /// </summary>
    void DontDestroyOnLoadThis()
    {
        // If a second GameMain exists, for example because the startup scene loaded again, this
        // newly awoken one is destroyed so the original persistent instance keeps its state.
        GameMain[] gm = FindObjectsOfType<GameMain>();
        // FindObjectsOfType includes this instance, so a count above one means another GameMain
        // already exists.
        if (gm.Length > 1)
        {
            Destroy(gameObject);
        }
        else
        {
            DontDestroyOnLoad(gameObject);
        }
    }

    void OnEnable()
    {
        // Subscriptions are paired with the removals in OnDisable so a disabled or destroyed
        // object receives no more events.
        ConfigLoader.ConfigLoadFinish += ConfigLoadFinish;
        GlobalEvent.GameStarType += GameStarType;
    }

    void OnDisable()
    {
        ConfigLoader.ConfigLoadFinish -= ConfigLoadFinish;
        GlobalEvent.GameStarType -= GameStarType;
    }

    /// <summary>
    /// 游戏开始
    /// </summary>
    /// <param name="type"></param>
    void GameStarType(LevelType type)
    {
        // Both branches stop the music, so it stops whatever level type begins.
        if (type == LevelType.Tutorial)
        {
            BaseSingleton<AudioController>.Instance.Music.Stop();
        }
        else
            BaseSingleton<AudioController>.Instance.Music.Stop();
    }

    void ConfigLoadFinish()
    {
        // StartUP runs once for each time ConfigLoader raises the event while this object is
        // enabled.
        StartUP();
    }

    void StartUP()
    {
        gameObject.AddComponent<UIManager>();
        GameObject propSystem = new GameObject("PropSystem");
        UITools.AddChild(propSystem, transform);
        // The component is attached after looking the child up by name under this transform, so it
        // depends on AddChild having placed the new object there.
        transform.FindChild("PropSystem").gameObject.AddComponent<PropSystem>();
        GameObject currentDate = new GameObject("CurrentDate");
        UITools.AddChild(currentDate, transform);
        transform.FindChild("CurrentDate").gameObject.AddComponent<SaveDate>();
        UITools.AddChild(Instantiate(audioObj), transform);
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // When the SDK manager says quitting is not offered, Escape does nothing.
            if (!BaseSingleton<SDKManager>.Instance.ShowQuit) return;
            // "IsOut" is 0 while the quit dialog is not showing; it is set to 1 just before the
            // dialog opens, so repeated Escape presses do not open it again.
            bool current = BaseSingleton<SaveDataManager>.Instance.Get<int>("IsOut") == 0 ? true : false;
            if (current)
            {
                // Escape only acts in the main town or in battle.
                if (BaseSingleton<MainTownController>.Instance == null && BaseSingleton<BattleUIPackage>.Instance == null) return;
                if (BaseSingleton<BattleUIPackage>.Instance != null)
                {   //当背景开始变黑的时候屏幕不能暂停游戏
                    float alpha = BaseSingleton<BattleUIPackage>.Instance.mask.GetComponent<UIPanel>().alpha;
                    // While the battle mask is active and its panel alpha is at least 0.05 the
                    // screen is fading, so the game is not paused.
                    if (BaseSingleton<BattleUIPackage>.Instance.mask.gameObject.activeSelf && alpha >= 0.05f)
                        return;
                    if (LocalMode.Instance.IsGuide) return;
                }

                if (BaseSingleton<MainTownController>.Instance != null)
                {
                    if (BaseSingleton<NewGuideController>.Instance != null) return;
                    // An open recharge or package window is closed first and its pending purchase
                    // callback cleared.
                    if (BaseSingleton<RechargePackageController>.Instance != null || BaseSingleton<UIPackageManager>.Instance != null)
                    {
                        BaseSingleton<UIManager>.Instance.Close();
                        if (BaseSingleton<MainTownController>.Instance.buyCall != null)
                            BaseSingleton<MainTownController>.Instance.buyCall = null;
                    }
                }

                if (BaseSingleton<BattleUIPackage>.Instance != null)
                {
                    if (BaseSingleton<BattleUIPackage>.Instance.HasPackage())
                    {
                        if (BaseSingleton<BattleUIPackage>.Instance.buyCall != null)
                            BaseSingleton<BattleUIPackage>.Instance.buyCall = null;
                        BaseSingleton<BattleUIPackage>.Instance.CloseUI();
                    }
                    // Freezes battle time under the quit dialog.
                    Time.timeScale = 0;
                }
                BaseSingleton<SaveDataManager>.Instance.Save<int>(1, "IsOut");
                BaseSingleton<UIManager>.Instance.OpenUI("QuitGame");
            }
        }
        if (Input.GetKeyDown(KeyCode.S))
        {
            isShowDebug = true;
        }
    }

    void GamePause(string pause)
    {
        // Only the exact string "Pause" counts as a pause request; any other value does nothing.
        bool current = pause == "Pause" ? true : false;

        if (current && BaseSingleton<BattleUIPackage>.Instance != null)
        {
            // Looks up the in-game menu by object names and clicks its button, which only happens
            // while a battle UI exists.
            var select = GameObject.Find("MenuController").transform.FindChild("InGameMenu").GetComponent<InGameMenu>();
            select.ClickButton();
        }
    }

    void OnGUI()
    {
        if (isShowDebug)
            windowRect = GUI.Window(windowID, windowRect, id => BaseInfoDebugWindow(), "调试窗口");
    }

    void OnApplicationQuit()
    {
        // Removes the "LoadAll" preference on exit so the next launch starts without it.
        PlayerPrefs.DeleteKey("LoadAll");
        Logger.Log("游戏退出");
    }

    /// <summary>
    /// 调试窗口
    /// </summary>
    void BaseInfoDebugWindow()
    {
        GUILayout.BeginHorizontal();
        if (GUILayout.Button("清空所有数据"))
        {
            BaseSingleton<SaveDataManager>.Instance.DeleteAll();
        }
        GUILayout.EndHorizontal();

        //删除新手引导选择后的数据
        GUILayout.BeginHorizontal();
        if (GUILayout.Button("一键完成新手引导"))
        {
            BaseSingleton<SaveDataManager>.Instance.DeleteKey("Actor");
            BaseSingleton<SaveDataManager>.Instance.DeleteKey("CurrentActor");
            // Drops the actor keys and stores 15 under "NewGuide", then closes the current UI.
            BaseSingleton<SaveDataManager>.Instance.Save<int>(15, "NewGuide");
            BaseSingleton<UIManager>.Instance.Close();
        }
        if (GUILayout.Button("清空新手引导"))
        {
            BaseSingleton<SaveDataManager>.Instance.DeleteKey("NewGuide");
        }
        GUILayout.EndHorizontal();


        GUILayout.BeginHorizontal();
        int currentActorID = BaseSingleton<SaveDataManager>.Instance.Get<int>("CurrentActor"); //当前角色ID;
        ActorDefine config = ActorConfigHelper.Instance.Get((uint)currentActorID);

        // With no config for the current actor id the method returns here, so the later rows and
        // GUI.DragWindow are not reached.
        if (config == null) return;

        GUILayout.Box("当前角色:" + config.Name);
        if (GUILayout.Button("删除当前角色"))
        {
            BaseSingleton<SaveDataManager>.Instance.DeleteKey("CurrentActor");
        }
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        GUILayout.Box("拥有角色:" + BaseSingleton<SaveDataManager>.Instance.Get<string>("Actor"));
        if (GUILayout.Button("删除拥有角色"))
        {
            BaseSingleton<SaveDataManager>.Instance.DeleteKey("Actor");
        }
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        if (GUILayout.Button("清除玩家货币体力信息"))
        {
            BaseSingleton<SaveDataManager>.Instance.DeleteKey("Energy");
            BaseSingleton<SaveDataManager>.Instance.DeleteKey("Gold");
            BaseSingleton<SaveDataManager>.Instance.DeleteKey("Diamond");
        }
        GUILayout.Box("体力:" + BaseSingleton<SaveDataManager>.Instance.Get<int>("Energy"));
        GUILayout.Box("铜钱:" + BaseSingleton<SaveDataManager>.Instance.Get<int>("Gold"));
        GUILayout.Box("元宝:" + BaseSingleton<SaveDataManager>.Instance.Get<int>("Diamond"));
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        if (GUILayout.Button("清除背包数据"))
        {
            BaseSingleton<SaveDataManager>.Instance.DeleteKey("Bag");
        }
        // An empty bag string shows as 空 instead of a blank box.
        GUILayout.Box("背包数据:" + (BaseSingleton<SaveDataManager>.Instance.Get<string>("Bag") == string.Empty ?
         "空" : BaseSingleton<SaveDataManager>.Instance.Get<string>("Bag")));
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        GUILayout.Label("保存指定新手引导点");
        GUILayout.EndHorizontal();
        GUILayout.BeginHorizontal();
        // The field accepts at most 25 characters.
        contentNewGuideID = GUILayout.TextField(contentNewGuideID, 25);
        if (GUILayout.Button("确定"))
        {
            int guideID;
            // Text that does not parse as an int is ignored and nothing is saved.
            if (int.TryParse(contentNewGuideID, out guideID))
                BaseSingleton<SaveDataManager>.Instance.Save(guideID, "NewGuide");
        }
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        if (GUILayout.Button("清除装备数据"))
        {
            BaseSingleton<SaveDataManager>.Instance.DeleteKey("Equip");
        }
        GUILayout.Box("拥有的装备数据:" + (BaseSingleton<SaveDataManager>.Instance.Get<string>("Equip") == string.Empty ?
        "空" : BaseSingleton<SaveDataManager>.Instance.Get<string>("Equip")));
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        if (GUILayout.Button("清除人物属性数据"))
        {
            BaseSingleton<SaveDataManager>.Instance.DeleteKey("RoleLvl");
        }
        GUILayout.Box("查看人物属性数据:" +
         BaseSingleton<SaveDataManager>.Instance.Get<string>("RoleLvl"));
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        if (GUILayout.Button("清空日期"))
        {
            BaseSingleton<SaveDataManager>.Instance.DeleteKey("Date");
        }
        string currentDate = BaseSingleton<SaveDataManager>.Instance.Get<string>("Date");
        GUILayout.Box("当前日期" + currentDate);
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        if (GUILayout.Button("清除任务数据"))
        {
            BaseSingleton<SaveDataManager>.Instance.DeleteKey("Task");
        }
        string task = BaseSingleton<SaveDataManager>.Instance.Get<string>("Task");
        string c = string.Empty;
        // Task text is reformatted only when it splits on '/' into more than five parts; otherwise
        // the box shows just the label.
        if (task.Split('/').Length > 5)
        {
            string[] n = task.Split('/');
            for (int i = 0; i < n.Length; i++)
            {
                c += n[i];
                // A line break follows every even-index part, so "a/b/c/d/e/f" displays as "a",
                // "bc", "de", "f" on four lines.
                if (i % 2 == 0)
                {
                    c += "\n";
                }
            }
        }
        GUILayout.Box("查看任务数据:" + c);
        GUILayout.EndHorizontal();

        // Called last so the whole window area can be used to drag it.
        GUI.DragWindow();
    }
}
