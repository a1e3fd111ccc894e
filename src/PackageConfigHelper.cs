/*
 * Indexes the package definitions from ConfigLoader.Config.Package by ID on the first read of
 * Instance, then answers lookups from that dictionary. When two entries share an ID, the first one
 * loaded is kept. Get returns null for an ID that is not present.
 */
using System.Collections.Generic;

using gamedef;

public class PackageConfigHelper
{

    private static PackageConfigHelper instance;
    private Dictionary<uint, PackageDefine> testDic = new Dictionary<uint, PackageDefine>();
    private PackageConfigHelper()
    {

    }


    public static PackageConfigHelper Instance
    {
        get 
        {
            if (instance == null)
            {
                instance = new PackageConfigHelper();
                // Init runs once, inside the first Instance read; later changes to the loaded
                // config are not picked up.
                instance.Init();
            }
            return instance; 
        }
    }

    private void Init()
    {
        PackageFile file = ConfigLoader.Config.Package;
        foreach (PackageDefine def in file.Property)
        {
            if (!testDic.ContainsKey(def.ID))
            {
                testDic.Add(def.ID, def);
            }

        }
    }

    public PackageDefine Get(uint id)
    {
        PackageDefine result;
        if (testDic.TryGetValue(id,out result))
        {
            return result;
        }
        return null;
    }

}
