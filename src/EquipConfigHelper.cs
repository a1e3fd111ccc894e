using System.Collections.Generic;

using gamedef;

/// <summary>
/// Lookup from weapon ID to its EquipDefine row (owner role and level cap), built from the loaded
/// config table the first time Instance is read.
/// </summary>
public class EquipConfigHelper
{
    private static EquipConfigHelper instance;
    private Dictionary<uint, EquipDefine> dic = new Dictionary<uint, EquipDefine>();

    private EquipConfigHelper()
    {

    }

    public static EquipConfigHelper Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new EquipConfigHelper();
                instance.Init();
            }
            return instance;
        }
    }

    private void Init()
    {
        EquipFile file = ConfigLoader.Config.Equip;
        foreach (EquipDefine def in file.Property)
        {
            // On a duplicate ID the first row stays.
            if (!dic.ContainsKey(def.ID))
            {
                dic.Add(def.ID, def);
            }
        }
    }

    /// <summary>
    /// Returns null for an ID that is not in the table.
    /// </summary>
    public EquipDefine Get(uint id)
    {
        EquipDefine result;
        if (dic.TryGetValue(id, out result))
        {
            return result;
        }
        return null;
    }
}
