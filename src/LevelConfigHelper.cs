using System.Collections.Generic;

using gamedef;

/// <summary>
/// Lookup from level ID to its LevelDefine row (scene, targets), built from the loaded config table
/// the first time Instance is read.
/// </summary>
public class LevelConfigHelper
{
    private static LevelConfigHelper instance;
    private Dictionary<uint, LevelDefine> dic = new Dictionary<uint, LevelDefine>();

    private LevelConfigHelper()
    {

    }

    public static LevelConfigHelper Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new LevelConfigHelper();
                instance.Init();
            }
            return instance;
        }
    }

    private void Init()
    {
        LevelFile file = ConfigLoader.Config.Level;
        foreach (LevelDefine def in file.Property)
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
    public LevelDefine Get(uint id)
    {
        LevelDefine result;
        if (dic.TryGetValue(id, out result))
        {
            return result;
        }
        return null;
    }
}
