/*
 * Indexes the role-level definitions from ConfigLoader.Config.RoleLevel by string ID on the first
 * read of Instance, then answers lookups from that dictionary. When two entries share an ID, the
 * first one loaded is kept. Get returns null for an ID that is not present.
 */
using System.Collections.Generic;

using gamedef;

public class RoleLevelConfigHelper
{
    private static RoleLevelConfigHelper instance;
    private Dictionary<string, RoleLevelDefine> dic = new Dictionary<string, RoleLevelDefine>();

    private RoleLevelConfigHelper()
    {

    }

    public static RoleLevelConfigHelper Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new RoleLevelConfigHelper();
                instance.Init();
            }
            return instance;
        }
    }

    private void Init()
    {
        RoleLevelFile file = ConfigLoader.Config.RoleLevel;
        foreach (RoleLevelDefine def in file.Property)
        {
            if (!dic.ContainsKey(def.ID))
            {
                dic.Add(def.ID, def);
            }
        }
    }

    /// <summary>
    /// A null id throws ArgumentNullException from the dictionary rather than returning null.
    /// </summary>
    public RoleLevelDefine Get(string id)
    {
        RoleLevelDefine result;
        if (dic.TryGetValue(id, out result))
        {
            return result;
        }
        return null;
    }
}
