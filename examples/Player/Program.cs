using System;
using UnityEngine;
using gamedef;

/// <summary>
/// The start: does what the Unity player does and no more. Builds the startup scene (GameMain with
/// the SDK settings and the config loader, and the audio prefab GameMain copies under itself), runs
/// frames, and reads typed commands from standard input, one a line:
///   frames N              run N frames
///   key NAME              press a key (KeyCode name, e.g. Escape, S) and run a frame
///   click PATH-or-LABEL   click an object's handlers, or the IMGUI button with that label; run a frame
///   type TEXT             the next IMGUI text field drawn takes TEXT; run a frame
///   add PATH TYPE...      a new object at PATH (parents made as needed) with those components;
///                         "!" before the last name makes it inactive (add BattleUI/!Mask UIPanel)
///   prefab RES[:CHILD/..] TYPE...  components on the prefab Resources.Load gives for RES (e.g. UI/Dialog,
///                         the screen UIManager.OpenUI("Dialog") copies), or on a child made under it
///   tree                  the live objects with their labels' text
///   prefs                 the saved data
///   quit                  OnApplicationQuit on every object, then exit (end of input does the same)
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        GameServerStandIn.StartIfEnabled();
        Host.Reset();
        // 启动场景：GameMain、SDK 设置、配置加载；音频预制体由 GameMain 复制到自己下面
        GameObject audio = new GameObject("Audio");
        audio.AddComponent<AudioController>();
        GameObject main = new GameObject("GameMain");
        main.AddComponent<GameMain>().audioObj = audio;
        main.AddComponent<SDKManager>();
        main.AddComponent<ConfigLoader>();
        main.AddComponent<NetworkManager>();
        main.AddComponent<DataStatistics>();
        Run(() => Host.Frame());

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#"))
                continue;
            string rest = line.Trim().Substring(words[0].Length).Trim();
            switch (words[0])
            {
                case "frames":
                    Run(() => Host.RunFrames(int.Parse(rest)));
                    break;
                case "key":
                    Run(() => { Host.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), rest, true)); Host.Frame(); });
                    break;
                case "click":
                    Run(() => { Host.Click(rest); Host.Frame(); });
                    break;
                case "type":
                    Run(() => { Host.TypeText(rest); Host.Frame(); });
                    break;
                case "add":
                    Run(() => Add(words));
                    break;
                case "prefab":
                    Run(() => Prefab(words));
                    break;
                case "tree":
                    Console.Write(Host.Tree());
                    break;
                case "prefs":
                    Console.Write(Host.Prefs());
                    break;
                case "quit":
                    Quit();
                    return 0;
                default:
                    Console.WriteLine("unknown command: " + words[0]);
                    break;
            }
        }
        Quit();
        return 0;
    }

    static void Add(string[] words)
    {
        // "!" before the last name makes that object inactive (as a scene may hold it)
        string path = words[1];
        int last = path.LastIndexOf('/') + 1;
        bool inactive = path.Length > last && path[last] == '!';
        GameObject go = MakePath(inactive ? path.Remove(last, 1) : path);
        for (int i = 2; i < words.Length; i++)
        {
            Type type = FindType(words[i]);
            if (type == null)
                Console.WriteLine("no type " + words[i]);
            else
                go.AddComponent(type);
        }
        if (inactive)
            go.SetActive(false);
    }

    // 预制体（Resources 路径）或它下面的子物体，没有的子物体建出来；加上的组件不会唤醒，复制出来的才会
    static void Prefab(string[] words)
    {
        string[] parts = words[1].Split(':');
        GameObject go = Resources.Load<GameObject>(parts[0]);
        if (parts.Length > 1)
        {
            foreach (string name in parts[1].Split('/'))
            {
                Transform child = go.transform.FindChild(name);
                if (child == null)
                {
                    child = Host.NewPrefab(name).transform;
                    child.SetParent(go.transform);
                }
                go = child.gameObject;
            }
        }
        for (int i = 2; i < words.Length; i++)
        {
            Type type = FindType(words[i]);
            if (type == null)
                Console.WriteLine("no type " + words[i]);
            else
                go.AddComponent(type);
        }
    }

    static Type FindType(string name)
    {
        return typeof(GameMain).Assembly.GetType(name) ?? typeof(GameObject).Assembly.GetType(name)
            ?? typeof(GameObject).Assembly.GetType("UnityEngine." + name) ?? typeof(GameObject).Assembly.GetType("UnityEngine.UI." + name);
    }

    // 按路径找物体，没有的一级一级建出来
    static GameObject MakePath(string path)
    {
        string[] names = path.Split('/');
        GameObject parent = null;
        string sofar = null;
        foreach (string name in names)
        {
            sofar = sofar == null ? name : sofar + "/" + name;
            GameObject go = Host.Find(sofar);
            if (go == null)
            {
                go = new GameObject(name);
                if (parent != null)
                    go.transform.SetParent(parent.transform);
            }
            parent = go;
        }
        return parent;
    }

    static void Quit()
    {
        Run(() => { Host.Quit(); PlayerPrefs.Save(); });
    }

    // 一条命令出错时打印出来，接着读下一条
    static void Run(Action action)
    {
        try
        {
            action();
        }
        catch (Exception e)
        {
            Console.WriteLine("error: " + e);
        }
    }
}
