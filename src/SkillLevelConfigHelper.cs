/*
 * Serves skill-level definitions from ConfigLoader.Config.SKillLevel in two ways. One is a
 * dictionary keyed by ID, cast to uint and built on the first read of Instance, which keeps the
 * first entry for a repeated ID. The other is a scan of the full list by skill and level.
 */
using System.Collections.Generic;

using gamedef;

public class SkillLevelConfigHelper
{
    private static SkillLevelConfigHelper instance;
    private Dictionary<uint, SkillLevelDefine> skillLevelDic = new Dictionary<uint, SkillLevelDefine>();

    private SkillLevelConfigHelper()
    {
    }

    public static SkillLevelConfigHelper Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new SkillLevelConfigHelper();
                instance.Init();
            }
            return instance;
        }
    }

    private void Init()
    {
        SkillLevelFile file = ConfigLoader.Config.SKillLevel;
        foreach (SkillLevelDefine def in file.Property)
        {
            if (!skillLevelDic.ContainsKey((uint)def.ID))
            {
                skillLevelDic.Add((uint)def.ID, def);
            }
        }
    }

    /// <summary>
    /// The int id is cast to uint, so -1 looks up 4294967295.
    /// </summary>
    public SkillLevelDefine Get(int id)
    {
        SkillLevelDefine result;
        if (skillLevelDic.TryGetValue((uint)id, out result))
        {
            return result;
        }
        return null;
    }

    /// <summary>
    /// Reads the list directly, not the dictionary, so it does not depend on Init and still sees
    /// rows whose IDs repeat. It walks every row on each call and returns the first row in file
    /// order whose skill and level both match, or null when none does.
    /// </summary>
    public SkillLevelDefine Get(int SkillID , int level)
    {
        List<SkillLevelDefine> list = ConfigLoader.Config.SKillLevel.Property;
        List<SkillLevelDefine> getlist = new List<SkillLevelDefine>();
        foreach (var item in list)
        {
            if(item.SkillID == SkillID)
            {
                getlist.Add(item);
            }
        }
        foreach(var item in getlist)
        {
            if(item.Level == level)
            {
                return item;
            }
        }

        return null;
    }
}
