using System.Collections.Generic;

using gamedef;

/// <summary>
/// Lookup from actor ID to its ActorDefine row, built from the loaded config table the first time
/// Instance is read.
/// </summary>
public class ActorConfigHelper
{
    private static ActorConfigHelper instance;
    private Dictionary<uint, ActorDefine> dic = new Dictionary<uint, ActorDefine>();

    private ActorConfigHelper()
    {

    }

    public static ActorConfigHelper Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ActorConfigHelper();
                instance.Init();
            }
            return instance;
        }
    }

    private void Init()
    {
        ActorFile file = ConfigLoader.Config.Actor;
        foreach (ActorDefine def in file.Property)
        {
            // On a duplicate ID the first row stays, so Add does not throw.
            if (!dic.ContainsKey(def.ID))
            {
                dic.Add(def.ID, def);
            }
        }
    }

    /// <summary>
    /// Returns null when the ID is not in the table.
    /// </summary>
    public ActorDefine Get(uint id)
    {
        ActorDefine result;
        if (dic.TryGetValue(id, out result))
        {
            return result;
        }
        return null;
    }
}
