using System.Collections.Generic;

using gamedef;

/// <summary>
/// Lookup from guide step ID to NewGuideDefine. It is filled from the config table the first time
/// Instance is read.
/// </summary>
public class NewGuideConfigHelper
{
    private static NewGuideConfigHelper instance;
    private Dictionary<uint, NewGuideDefine> dic = new Dictionary<uint, NewGuideDefine>();

    private NewGuideConfigHelper()
    {

    }

    public static NewGuideConfigHelper Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new NewGuideConfigHelper();
                instance.Init();
            }
            return instance;
        }
    }

    private void Init()
    {
        NewGuideFile file = ConfigLoader.Config.NewGuide;
        foreach (NewGuideDefine def in file.Property)
        {
            // For a duplicate ID the first row is kept, so Add never throws.
            if (!dic.ContainsKey(def.ID))
            {
                dic.Add(def.ID, def);
            }
        }
    }

    /// <summary>
    /// Returns null for a step that is not in the table (step 0, before the guide starts, has none).
    /// </summary>
    public NewGuideDefine Get(uint id)
    {
        NewGuideDefine result;
        if (dic.TryGetValue(id, out result))
        {
            return result;
        }
        return null;
    }
}
