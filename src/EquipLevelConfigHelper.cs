using System.Collections.Generic;

using gamedef;

/// <summary>
/// Lookup keyed by the string ID of each EquipLevelDefine (one row per weapon level), built from the
/// loaded config table the first time Instance is read.
/// </summary>
public class EquipLevelConfigHelper
{
    private static EquipLevelConfigHelper instance;
    private Dictionary<string, EquipLevelDefine> dic = new Dictionary<string, EquipLevelDefine>();

    private EquipLevelConfigHelper()
    {

    }

    public static EquipLevelConfigHelper Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new EquipLevelConfigHelper();
                instance.Init();
            }
            return instance;
        }
    }

    private void Init()
    {
        EquipLevelFile file = ConfigLoader.Config.EquipLevel;
        foreach (EquipLevelDefine def in file.Property)
        {
            // On a duplicate ID the first row stays.
            if (!dic.ContainsKey(def.ID))
            {
                dic.Add(def.ID, def);
            }
        }
    }

    /// <summary>
    /// Returns null for an unknown ID.
    /// </summary>
    public EquipLevelDefine Get(string id)
    {
        EquipLevelDefine result;
        if (dic.TryGetValue(id, out result))
        {
            return result;
        }
        return null;
    }

    /// <summary>
    /// 角色最好的武器的满级数据：WepId 是 角色ID*10+武器序号，取该角色序号最大的武器里等级最高的一行；
    /// 表里没有该角色的武器时为 null。
    /// </summary>
    public EquipLevelDefine GetWeaponMax(uint actorID)
    {
        EquipLevelDefine result = null;
        foreach (EquipLevelDefine def in ConfigLoader.Config.EquipLevel.Property)
        {
            int wepId;
            if (!int.TryParse(def.WepId, out wepId) || wepId / 10 != actorID)
                continue;
            if (result == null || wepId > int.Parse(result.WepId)
                || (wepId == int.Parse(result.WepId) && def.Level > result.Level))
            {
                result = def;
            }
        }
        return result;
    }
}
