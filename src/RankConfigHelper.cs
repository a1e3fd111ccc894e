/*
 * Indexes the rank definitions from ConfigLoader.Config.Rank by integer ID on the first read of
 * Instance, then answers lookups from that dictionary. When two entries share an ID, the first one
 * loaded is kept. Get returns null for an ID that is not present.
 */
using UnityEngine;
using System.Collections.Generic;
using gamedef;
public class RankConfigHelper  {
    private static RankConfigHelper instance;
    private Dictionary<int, RankDefine> testDic = new Dictionary<int, RankDefine>();
    private RankConfigHelper()
    {

    }


    public static RankConfigHelper Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new RankConfigHelper();
                // The dictionary is filled once here, so later config reloads are not seen.
                instance.Init();
            }
            return instance;
        }
    }

    private void Init()
    {
        RankFile file = ConfigLoader.Config.Rank;
        foreach (RankDefine def in file.Property)
        {
            if (!testDic.ContainsKey(def.ID))
            {
                testDic.Add(def.ID, def);
            }

        }
    }

    public RankDefine Get(int id)
    {
        RankDefine result;
        if (testDic.TryGetValue(id, out result))
        {
            return result;
        }
        return null;
    }
}
