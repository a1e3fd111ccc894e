using System.Collections.Generic;

using gamedef;

/// <summary>
/// Lookup from item ID to its ItemDefine row, built from the loaded config table the first time
/// Instance is read.
/// </summary>
public class ItemConfigHelper
{
    private static ItemConfigHelper instance;
    private Dictionary<uint, ItemDefine> dic = new Dictionary<uint, ItemDefine>();

    private ItemConfigHelper()
    {

    }

    public static ItemConfigHelper Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ItemConfigHelper();
                instance.Init();
            }
            return instance;
        }
    }

    private void Init()
    {
        ItemFile file = ConfigLoader.Config.Item;
        foreach (ItemDefine def in file.Property)
        {
            // On a duplicate ID the first row stays.
            if (!dic.ContainsKey(def.ID))
            {
                dic.Add(def.ID, def);
            }
        }
    }

    /// <summary>
    /// Returns null for an ID that is not in the table (callers then try the equip and actor
    /// tables).
    /// </summary>
    public ItemDefine Get(uint id)
    {
        ItemDefine result;
        if (dic.TryGetValue(id, out result))
        {
            return result;
        }
        return null;
    }
}
