/*
 * Indexes the Test definitions from ConfigLoader.Config.Test by ID on the first read of Instance,
 * then answers lookups from that dictionary. When two entries share an ID, the first one loaded is
 * kept. Get returns null for an ID that is not present.
 */
using System.Collections.Generic;

using gamedef;

public class TestConfigHelper
{




    private static TestConfigHelper instance;
    private Dictionary<uint, TestDefine> testDic = new Dictionary<uint, TestDefine>();
    private TestConfigHelper()
    {

    }


    public static TestConfigHelper Instance
    {
        get 
        {
            if (instance == null)
            {
                instance = new TestConfigHelper();
                // The dictionary is filled once here, so later config reloads are not seen.
                instance.Init();
            }
            return instance; 
        }
    }

    private void Init()
    {
        TestFile file = ConfigLoader.Config.Test;
        foreach (TestDefine def in file.Property)
        {
            if (!testDic.ContainsKey(def.ID))
            {
                testDic.Add(def.ID, def);
            }

        }
    }

    public TestDefine Get(uint id)
    {
        TestDefine result;
        if (testDic.TryGetValue(id,out result))
        {
            return result;
        }
        return null;
    }

}
