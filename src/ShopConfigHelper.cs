/*
 * Indexes the shop definitions from ConfigLoader.Config.Shop by ID on the first read of Instance,
 * then answers lookups from that dictionary. When two entries share an ID, the first one loaded is
 * kept. Get returns null for an ID that is not present.
 */
using System.Collections.Generic;

using gamedef;

public class ShopConfigHelper
{

    private static ShopConfigHelper instance;
    private Dictionary<uint, ShopDefine> testDic = new Dictionary<uint, ShopDefine>();
    private ShopConfigHelper()
    {

    }


    public static ShopConfigHelper Instance
    {
        get 
        {
            if (instance == null)
            {
                instance = new ShopConfigHelper();
                // The dictionary is filled once here, so later config reloads are not seen.
                instance.Init();
            }
            return instance; 
        }
    }

    private void Init()
    {
        ShopFile file = ConfigLoader.Config.Shop;
        foreach (ShopDefine def in file.Property)
        {
            if (!testDic.ContainsKey(def.ID))
            {
                testDic.Add(def.ID, def);
            }

        }
    }

    public ShopDefine Get(uint id)
    {
        ShopDefine result;
        if (testDic.TryGetValue(id,out result))
        {
            return result;
        }
        return null;
    }

}
