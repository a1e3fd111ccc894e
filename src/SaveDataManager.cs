/*
 * Keeps every piece of save data in PlayerPrefs through one generic Get/Save pair. Each Save call
 * also calls PlayerPrefs.Save, so every change is written out at once. List-like data lives in one
 * string per key, and it is changed by reading the whole key, editing the parsed records and
 * writing the whole key back. Equipment and role records are matched through config tables rather
 * than by raw ID, so an upgraded item replaces its old record. The config must be loaded before
 * unsaved integer keys or equipment and role records are read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using gamedef;

/// <summary>
/// 本地存档：全部存在 PlayerPrefs 里，别的脚本也直接读这些键（Gold、Diamond、Energy、Actor、
/// CurrentActor、Bag、Equip、Task、Date、IsOut、NewGuide、Level、RoleLvl、FirstRecharge、LevelSan、
/// LvlCount、BuyCount、IsReceive、DayReward）。
/// 记录类的数据（关卡、任务、装备、背包、角色等级）每条写成 "ID:值:值"，条与条之间用 '/' 隔开。
/// 角色等级记录靠角色等级表找到所属角色，装备记录靠装备等级表的 WepId（角色ID*10+武器序号）。
/// </summary>
public class SaveDataManager : BaseSingleton<SaveDataManager>
{
    /// <summary>
    /// 关卡状态
    /// </summary>
    public enum LevelType
    {
        Unlock,
        Complete,
    }

    /// <summary>
    /// 关卡数据
    /// </summary>
    public class LevelData
    {
        public uint levelID;
        public LevelType type;
        public int starCount;

        public LevelData(uint levelID, LevelType type, int starCount)
        {
            this.levelID = levelID;
            this.type = type;
            this.starCount = starCount;
        }
    }

    /// <summary>
    /// 任务数据
    /// </summary>
    public class TaskData
    {
        /// <summary>
        /// 任务状态。未完成的任务就是进行中的任务：Progress 与 NotComplete 是同一个值，
        /// 存进去的 NotComplete 读出来也等于 Progress。
        /// </summary>
        public enum TaskState
        {
            NotComplete,
            Progress = NotComplete,
            Complete,
        }

        public int ID;
        public TaskState state;

        public TaskData(int id, TaskState state)
        {
            this.ID = id;
            this.state = state;
        }
    }

    /// <summary>
    /// 装备数据：ID 是装备等级ID，isUsed 为 1 表示穿在身上
    /// </summary>
    public class EquipData
    {
        public int ID;
        public int isUsed;

        public EquipData(int id, int isUsed)
        {
            this.ID = id;
            this.isUsed = isUsed;
        }
    }

    /// <summary>
    /// 背包数据：物品ID和数量
    /// </summary>
    public class BagData
    {
        public int ID;
        public int Count;

        public BagData(int id, int count)
        {
            this.ID = id;
            this.Count = count;
        }
    }

    /// <summary>
    /// 角色数据：roleLvlID 是角色等级表的ID（表里的 RoleId 指出是哪个角色）
    /// </summary>
    public class ActorData
    {
        public int roleLvlID;
        public int isUsed;

        public ActorData(int roleLvlID, int isUsed)
        {
            this.roleLvlID = roleLvlID;
            this.isUsed = isUsed;
        }
    }

    // 背包里这几种物品就是货币和体力：存背包时直接加到对应的键上
    private const int EnergyItemID = 101;
    private const int GoldItemID = 102;
    private const int DiamondItemID = 103;

    #region 基本存取
    /// <summary>
    /// T must be int, float or string. Any other T reaches the string branch, and the final cast
    /// then throws InvalidCastException.
    /// </summary>
    public T Get<T>(string key)
    {
        object value;
        // Only int keys get a start value when missing. A missing float reads as 0, and a missing
        // string reads as empty.
        if (typeof(T) == typeof(int))
            value = PlayerPrefs.HasKey(key) ? PlayerPrefs.GetInt(key) : GetStartValue(key);
        else if (typeof(T) == typeof(float))
            value = PlayerPrefs.GetFloat(key);
        else
            value = PlayerPrefs.GetString(key, string.Empty);
        return (T)value;
    }

    /// <summary>
    /// 还没存过的铜钱、元宝、体力是 GameConfig 里的初始值，其他的是 0
    /// </summary>
    private int GetStartValue(string key)
    {
        // The config row is read before the switch, so even keys that return 0 need the config
        // loaded.
        GameConfigDefine config = ConfigLoader.Config.GameConfig.Property[0];
        switch (key)
        {
            case "Gold":
                return config.Gold;
            case "Diamond":
                return config.Diamond;
            case "Energy":
                return config.Energy;
            default:
                return 0;
        }
    }

    /// <summary>
    /// The runtime type decides the storage. Int and float use their own PlayerPrefs slots, and
    /// anything else is stored as its ToString text, for example a uint 5 becomes "5", which only
    /// Get&lt;string&gt; reads back.
    /// </summary>
    public void Save<T>(T value, string key)
    {
        object v = value;
        if (v is int)
            PlayerPrefs.SetInt(key, (int)v);
        else if (v is float)
            PlayerPrefs.SetFloat(key, (float)v);
        else
            PlayerPrefs.SetString(key, v.ToString());
        PlayerPrefs.Save();
    }

    public void DeleteKey(string key)
    {
        PlayerPrefs.DeleteKey(key);
        PlayerPrefs.Save();
    }

    public void DeleteAll()
    {
        // This removes every key, including the ones other scripts read directly.
        PlayerPrefs.DeleteAll();
        PlayerPrefs.Save();
    }

    /// <summary>
    /// 读出一个键里的所有记录，每条按 ':' 拆开
    /// </summary>
    private List<string[]> ReadRecords(string key)
    {
        List<string[]> records = new List<string[]>();
        // Example: "1:1:3/2:0:0" becomes [["1","1","3"],["2","0","0"]]. Empty segments are
        // skipped, so an empty value or a trailing '/' yields no record.
        foreach (string s in Get<string>(key).Split('/'))
        {
            if (s != string.Empty)
                records.Add(s.Split(':'));
        }
        return records;
    }

    private void WriteRecords(string key, List<string[]> records)
    {
        List<string> lines = new List<string>();
        foreach (string[] r in records)
            lines.Add(string.Join(":", r));
        // An empty list saves an empty string, which ReadRecords reads back as no records.
        Save(string.Join("/", lines.ToArray()), key);
    }

    /// <summary>
    /// 用新记录替换 match 选中的那条，没有就加在最后
    /// </summary>
    private void ReplaceRecord(string key, string[] record, Predicate<string[]> match)
    {
        List<string[]> records = ReadRecords(key);
        // Only the first matching record is replaced, and the other records keep their order.
        int index = records.FindIndex(match);
        if (index >= 0)
            records[index] = record;
        else
            records.Add(record);
        WriteRecords(key, records);
    }
    #endregion

    #region 关卡
    public LevelData GetLevelData(uint levelID)
    {
        // This parses every Level record on each call and returns the first one with the ID.
        foreach (LevelData data in GetUnlockAllLevelData())
        {
            if (data.levelID == levelID)
                return data;
        }
        return null;
    }

    public void SaveLevelData(LevelData data)
    {
        string[] record = { data.levelID.ToString(), ((int)data.type).ToString(), data.starCount.ToString() };
        // Records match on the ID text. For example, saving level 5 as Complete with 3 stars turns
        // "5:0:0" into "5:1:3".
        ReplaceRecord("Level", record, r => r[0] == record[0]);
    }

    /// <summary>
    /// 所有已解锁（有记录）的关卡
    /// </summary>
    public List<LevelData> GetUnlockAllLevelData()
    {
        List<LevelData> list = new List<LevelData>();
        foreach (string[] r in ReadRecords("Level"))
            list.Add(new LevelData(uint.Parse(r[0]), (LevelType)int.Parse(r[1]), int.Parse(r[2])));
        return list;
    }

    /// <summary>
    /// 当前进度：ID 最大的那一关，没有记录时为 null
    /// </summary>
    public LevelData GetCurrentLevelData()
    {
        LevelData current = null;
        foreach (LevelData data in GetUnlockAllLevelData())
        {
            // The comparison is numeric, so level 10 beats level 9 even though "10" sorts before
            // "9" as text.
            if (current == null || data.levelID > current.levelID)
                current = data;
        }
        return current;
    }
    #endregion

    #region 任务
    public TaskData GetTaskData(int id)
    {
        foreach (string[] r in ReadRecords("Task"))
        {
            // A non-numeric ID field makes int.Parse throw FormatException.
            if (int.Parse(r[0]) == id)
                return new TaskData(id, (TaskData.TaskState)int.Parse(r[1]));
        }
        return null;
    }

    public void SaveTaskData(TaskData data)
    {
        // The state is stored as an int. NotComplete and Progress are both 0, and Complete is 1.
        string[] record = { data.ID.ToString(), ((int)data.state).ToString() };
        ReplaceRecord("Task", record, r => r[0] == record[0]);
    }
    #endregion

    #region 装备
    /// <summary>
    /// 装备等级ID对应的存档键：角色ID*10+武器序号，就是装备等级表的 WepId（WeaponController 用同样的键取数据）
    /// </summary>
    private string GetEquipKey(int equipLvlID)
    {
        EquipLevelDefine level = EquipLevelConfigHelper.Instance.Get(equipLvlID.ToString());
        // With no config row, the raw ID text serves as the key, so such records only match
        // themselves.
        return level == null ? equipLvlID.ToString() : level.WepId;
    }

    private List<EquipData> GetAllEquipData()
    {
        List<EquipData> list = new List<EquipData>();
        foreach (string[] r in ReadRecords("Equip"))
            list.Add(new EquipData(int.Parse(r[0]), int.Parse(r[1])));
        return list;
    }

    /// <summary>
    /// 按 角色ID*10+武器序号 取一把武器的存档，没有时为 null
    /// </summary>
    public EquipData GetEquipData(string key)
    {
        foreach (EquipData data in GetAllEquipData())
        {
            // Comparing keys finds the weapon whatever level ID its record currently holds.
            if (GetEquipKey(data.ID) == key)
                return data;
        }
        return null;
    }

    /// <summary>
    /// 同一把武器（同一个键）只存一条，升级后的ID替换原来的记录
    /// </summary>
    public void SaveEquipData(EquipData data)
    {
        string key = GetEquipKey(data.ID);
        string[] record = { data.ID.ToString(), data.isUsed.ToString() };
        // Example: the record "200:1" has WepId "10012". Saving ID 201 with the same WepId
        // overwrites it in place instead of adding a second record. Each existing record costs one
        // config lookup.
        ReplaceRecord("Equip", record, r => GetEquipKey(int.Parse(r[0])) == key);
    }

    /// <summary>
    /// 角色正在使用的武器；没有穿戴记录时是他的1号武器（存下的记录，没存过时是1号武器的最低等级）
    /// </summary>
    public EquipData GetUsedEquipData(int roleId)
    {
        EquipData first = null;
        foreach (EquipData data in GetAllEquipData())
        {
            string key = GetEquipKey(data.ID);
            // The key without its last character is the role ID, for example "10023" gives "1002".
            // This relies on the weapon index being a single digit.
            if (key.Substring(0, key.Length - 1) != roleId.ToString())
                continue;
            // The first worn record in stored order wins.
            if (data.isUsed == 1)
                return data;
            // Weapon 1's record is kept as the fallback in case none is worn.
            if (key == (roleId * 10 + 1).ToString())
                first = data;
        }
        if (first != null)
            return first;
        EquipLevelDefine baseLevel = null;
        foreach (EquipLevelDefine def in ConfigLoader.Config.EquipLevel.Property)
        {
            // The lowest-level row for weapon 1 is chosen. The returned object is marked worn but
            // is not saved.
            if (def.WepId == (roleId * 10 + 1).ToString() && (baseLevel == null || def.Level < baseLevel.Level))
                baseLevel = def;
        }
        return baseLevel == null ? null : new EquipData(int.Parse(baseLevel.ID), 1);
    }
    #endregion

    #region 背包
    /// <summary>
    /// 存一种物品：数量加到已有的数量上（负数就是消耗）。体力、铜钱、元宝直接加到各自的键上。
    /// </summary>
    public void SaveBagData(BagData data)
    {
        // Energy, gold and diamonds skip the Bag key. For example, ID 102 with Count -50 turns a
        // Gold value of 300 into 250.
        switch (data.ID)
        {
            case EnergyItemID:
                Save(Get<int>("Energy") + data.Count, "Energy");
                return;
            case GoldItemID:
                Save(Get<int>("Gold") + data.Count, "Gold");
                return;
            case DiamondItemID:
                Save(Get<int>("Diamond") + data.Count, "Diamond");
                return;
        }
        List<string[]> records = ReadRecords("Bag");
        int index = records.FindIndex(r => int.Parse(r[0]) == data.ID);
        // The new amount is added to the stored one. For example, "7:3" plus Count 2 becomes
        // "7:5", and a record stays even when it reaches 0.
        int count = data.Count + (index >= 0 ? int.Parse(records[index][1]) : 0);
        string[] record = { data.ID.ToString(), count.ToString() };
        if (index >= 0)
            records[index] = record;
        else
            records.Add(record);
        WriteRecords("Bag", records);
    }
    #endregion

    #region 角色
    /// <summary>
    /// 角色等级ID所属的角色（角色等级表的 RoleId）
    /// </summary>
    private string GetRoleId(int roleLvlID)
    {
        RoleLevelDefine def = RoleLevelConfigHelper.Instance.Get(roleLvlID.ToString());
        // This returns null when the role level table has no such row.
        return def == null ? null : def.RoleId;
    }

    /// <summary>
    /// 取一个角色的等级数据，没有时为 null
    /// </summary>
    public ActorData GetActorData(string actorId)
    {
        foreach (string[] r in ReadRecords("RoleLvl"))
        {
            int roleLvlID = int.Parse(r[0]);
            // The role of each record is looked up in the config. The first record belonging to
            // actorId is returned with its stored level ID.
            if (GetRoleId(roleLvlID) == actorId)
                return new ActorData(roleLvlID, int.Parse(r[1]));
        }
        return null;
    }

    /// <summary>
    /// 一个角色只存一条等级数据，升级后替换原来的记录
    /// </summary>
    public void SaveActorData(ActorData data)
    {
        string roleId = GetRoleId(data.roleLvlID);
        string[] record = { data.roleLvlID.ToString(), data.isUsed.ToString() };
        // A record matches when it has the same level ID or the same role. When the role is
        // unknown, only the exact ID matches, so a new record can be appended.
        ReplaceRecord("RoleLvl", record, r => r[0] == record[0] || (roleId != null && GetRoleId(int.Parse(r[0])) == roleId));
    }

    /// <summary>
    /// 是否拥有这个角色（"Actor" 存拥有的角色ID，用 '/' 隔开）
    /// </summary>
    public bool HasPlayerActor(uint id)
    {
        // Each "Actor" record holds one field, for example "1001/1003" gives two records.
        return ReadRecords("Actor").Exists(r => r[0] == id.ToString());
    }

    public void SavePlayerActor(uint id)
    {
        // This guard keeps an ID from being added twice.
        if (HasPlayerActor(id))
            return;
        List<string[]> records = ReadRecords("Actor");
        records.Add(new string[] { id.ToString() });
        WriteRecords("Actor", records);
    }
    #endregion
}
