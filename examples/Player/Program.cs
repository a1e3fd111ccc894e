using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using gamedef;

/// <summary>
/// The start: does what the Unity player does and no more. Builds the startup scene (GameMain with
/// the SDK settings and the config loader, and the audio prefab GameMain copies under itself), runs
/// frames, and reads typed commands from standard input, one a line ("..." quotes a word with spaces,
/// # starts a comment):
///   frames N              run N frames
///   key NAME              press a key (KeyCode name, e.g. Escape, S) and run a frame
///   touch                 touch the screen (Input.GetTouch(0) began) and run a frame
///   click PATH-or-LABEL [N]  click an object's handlers, or the IMGUI button with that label (the Nth
///                         of that path or label); run a frame
///   type TEXT [N]         the next IMGUI text field drawn (the Nth of a frame) takes TEXT; run a frame
///   drag PATH DX,DY       drag an object by DX,DY (uGUI drag handlers, NGUI OnDrag); run a frame
///   add PATH TYPE...      a new object at PATH from the root (parents made as needed) with those components;
///                         "!" before the last name makes it inactive (add BattleUI/!Mask UIPanel)
///   prefab RES[:CHILD/..] TYPE...  components on the prefab Resources.Load gives for RES (e.g. UI/Dialog,
///                         the screen UIManager.OpenUI("Dialog") copies), or on a child made under it
///   set PATH TYPE FIELD VALUE  a value the scene sets on a component (TYPE; GameObject for tag/layer/active);
///                         RES:[CHILD/..] for a prefab's (UI/LevelMode:Scroll View): number, true/false,
///                         enum name, text, @PATH or @RES:CHILD for an object (or its component of the
///                         field's type), commas for an array/list, +VALUE/+ to append to an array/list;
///                         FIELD may go deeper: data.0.count; an EventDelegate is "@PATH TYPE.Method"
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
            string[] words = Words(line);
            if (words.Length == 0)
                continue;
            string rest = string.Join(" ", words, 1, words.Length - 1);
            switch (words[0])
            {
                case "frames":
                    Run(() => Host.RunFrames(int.Parse(rest)));
                    break;
                case "key":
                    Run(() => { Host.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), rest, true)); Host.Frame(); });
                    break;
                case "touch":
                    Run(() => { Host.Touch(); Host.Frame(); });
                    break;
                case "click":
                    Run(() => { int n = Nth(words, out string label); Host.Click(label, n); Host.Frame(); });
                    break;
                case "type":
                    Run(() => { int n = Nth(words, out string text); Host.TypeText(text, n); Host.Frame(); });
                    break;
                case "drag":
                    Run(() => { Host.Drag(words[1], (Vector2)Parse(typeof(Vector2), words[2])); Host.Frame(); });
                    break;
                case "add":
                    Run(() => Add(words));
                    break;
                case "prefab":
                    Run(() => Prefab(words));
                    break;
                case "set":
                    Run(() => Set(words));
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

    // click/type: a number after the label or text is N, the Nth button, text field or object of that label/path
    static int Nth(string[] words, out string text)
    {
        int n;
        if (words.Length > 2 && int.TryParse(words[words.Length - 1], out n))
        {
            text = string.Join(" ", words, 1, words.Length - 2);
            return n;
        }
        text = string.Join(" ", words, 1, words.Length - 1);
        return 1;
    }

    static void Add(string[] words)
    {
        // "!" before the last name makes that object inactive (as a scene may hold it)
        string path = words[1];
        int last = path.LastIndexOf('/') + 1;
        bool inactive = path.Length > last && path[last] == '!';
        GameObject go = MakePath(inactive ? path.Remove(last, 1) : path);
        if (inactive)
            go.SetActive(false);
        AddComponents(go, words);
    }

    // words[2..] are the components' type names
    static void AddComponents(GameObject go, string[] words)
    {
        for (int i = 2; i < words.Length; i++)
        {
            Type type = FindType(words[i]);
            if (type == null)
                Console.WriteLine("no type " + words[i]);
            else
                go.AddComponent(type);
        }
    }

    // 预制体（Resources 路径）或它下面的子物体，没有的子物体建出来；加上的组件不会唤醒，复制出来的才会
    static void Prefab(string[] words)
    {
        AddComponents(PrefabObject(words[1]), words);
    }

    // RES[:CHILD/...]: the prefab Resources.Load gives for RES, or a child under it (made when missing)
    static GameObject PrefabObject(string res)
    {
        string[] parts = res.Split(':');
        GameObject go = Resources.Load<GameObject>(parts[0]);
        if (parts.Length > 1 && parts[1] != string.Empty)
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
        return go;
    }

    // 一行拆成词：双引号里的算一个词（可以有空格），# 开头的词到行尾是注释
    static string[] Words(string line)
    {
        List<string> words = new List<string>();
        int i = 0;
        while (i < line.Length)
        {
            if (char.IsWhiteSpace(line[i])) { i++; continue; }
            if (line[i] == '#') break;
            if (line[i] == '"')
            {
                int end = line.IndexOf('"', i + 1);
                if (end < 0) end = line.Length;
                words.Add(line.Substring(i + 1, end - i - 1));
                i = end + 1;
                continue;
            }
            int start = i;
            while (i < line.Length && !char.IsWhiteSpace(line[i])) i++;
            words.Add(line.Substring(start, i - start));
        }
        return words.ToArray();
    }

    // set PATH TYPE FIELD VALUE: 场景里设置好的值（Inspector 里的字段）。FIELD 可以是 a.b 或 list.0.b；
    // PATH 带冒号（RES:CHILD）是预制体里的物体。VALUE 按字段类型读：数字、true/false、枚举名、文字（其余的词）、
    // @PATH（物体，或它上面该类型的组件），数组/列表用逗号隔开；数组/列表的 +VALUE 在末尾加一个，单独的 + 加一个默认值
    static void Set(string[] words)
    {
        GameObject go = words[1].Contains(":") ? PrefabObject(words[1]) : Host.Find(words[1]);
        if (go == null)
        {
            Console.WriteLine("no object " + words[1]);
            return;
        }
        if (words[2] == "GameObject" && words[3] == "active")
        {
            // 激活物体（场景加载时一起唤醒）
            go.SetActive(bool.Parse(words[4]));
            return;
        }
        object target = words[2] == "GameObject" ? (object)go : go.GetComponent(FindType(words[2]));
        if (target == null)
        {
            Console.WriteLine("no component " + words[2] + " on " + words[1]);
            return;
        }
        SetPath(target, words[3].Split('.'), 0, string.Join(" ", words, 4, words.Length - 4));
    }

    // 沿 FIELD 的路径往下设置；结构体改完后写回上一层
    static object SetPath(object target, string[] path, int index, string value)
    {
        Type type = target.GetType();
        int item;
        if (target is System.Collections.IList && int.TryParse(path[index], out item))
        {
            System.Collections.IList list = (System.Collections.IList)target;
            Type elementType = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
            list[item] = index == path.Length - 1 ? Parse(elementType, value) : SetPath(list[item], path, index + 1, value);
            return target;
        }
        const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        FieldInfo field = null;
        PropertyInfo property = null;
        for (Type t = type; t != null && field == null && property == null; t = t.BaseType)
        {
            field = t.GetField(path[index], flags | BindingFlags.DeclaredOnly);
            if (field == null)
                property = t.GetProperty(path[index], flags | BindingFlags.DeclaredOnly);
        }
        if (field == null && property == null)
            throw new ArgumentException("no field " + path[index] + " on " + type.Name);
        Type valueType = field != null ? field.FieldType : property.PropertyType;
        object current = field != null ? field.GetValue(target) : property.GetValue(target);
        object next;
        if (index < path.Length - 1)
            next = SetPath(current, path, index + 1, value);
        else if (value.StartsWith("+") && current is System.Collections.IList)
        {
            Type elementType = valueType.IsArray ? valueType.GetElementType() : valueType.GetGenericArguments()[0];
            object element = value == "+" ? Activator.CreateInstance(elementType) : Parse(elementType, value.Substring(1));
            if (valueType.IsArray)
            {
                // an array grows by a copy one longer
                Array grown = Array.CreateInstance(elementType, ((Array)current).Length + 1);
                ((Array)current).CopyTo(grown, 0);
                grown.SetValue(element, grown.Length - 1);
                next = grown;
            }
            else
            {
                ((System.Collections.IList)current).Add(element);
                next = current;
            }
        }
        else
            next = Parse(valueType, value);
        if (field != null)
            field.SetValue(target, next);
        else
            property.SetValue(target, next);
        return target;
    }

    static object Parse(Type type, string value)
    {
        if (type == typeof(string))
            return value;
        if (type.IsEnum)
            return Enum.Parse(type, value, true);
        if (type == typeof(Vector3) || type == typeof(Vector2))
        {
            float[] v = Array.ConvertAll(value.Split(','), x => float.Parse(x, CultureInfo.InvariantCulture));
            return type == typeof(Vector3) ? (object)new Vector3(v[0], v[1], v.Length > 2 ? v[2] : 0) : new Vector2(v[0], v[1]);
        }
        if (type == typeof(EventDelegate))
        {
            // @PATH TYPE.Method: that component's method (NGUI's event lists)
            int space = value.LastIndexOf(' ');
            string[] method = value.Substring(space + 1).Split('.');
            GameObject target = Host.Find(value.Substring(0, space).TrimStart('@'));
            return new EventDelegate((MonoBehaviour)target.GetComponent(FindType(method[0])), method[1]);
        }
        if (typeof(UnityEngine.Object).IsAssignableFrom(type))
        {
            string path = value.TrimStart('@');
            GameObject go = path.Contains(":") ? PrefabObject(path) : Host.Find(path);
            if (go == null || type == typeof(GameObject))
                return go;
            return type == typeof(Transform) ? go.transform : (object)go.GetComponent(type);
        }
        if (type.IsArray || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)))
        {
            Type elementType = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
            string[] parts = value == string.Empty ? new string[0] : value.Split(',');
            System.Collections.IList list = (System.Collections.IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(elementType));
            foreach (string part in parts)
                list.Add(Parse(elementType, part.Trim()));
            if (!type.IsArray)
                return list;
            Array array = Array.CreateInstance(elementType, list.Count);
            list.CopyTo(array, 0);
            return array;
        }
        return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
    }

    static Type FindType(string name)
    {
        return typeof(GameMain).Assembly.GetType(name) ?? typeof(GameObject).Assembly.GetType(name)
            ?? typeof(GameObject).Assembly.GetType("UnityEngine." + name) ?? typeof(GameObject).Assembly.GetType("UnityEngine.UI." + name);
    }

    // 按路径（从根开始）找物体，没有的一级一级建出来
    static GameObject MakePath(string path)
    {
        string[] names = path.Split('/');
        GameObject parent = null;
        string sofar = null;
        foreach (string name in names)
        {
            sofar = sofar == null ? name : sofar + "/" + name;
            GameObject go = Host.Find("/" + sofar);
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
