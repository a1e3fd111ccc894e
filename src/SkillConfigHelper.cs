/*
 * Indexes the skill definitions from ConfigLoader.Config.Skill by ID on the first read of
 * Instance, then answers lookups from that dictionary. When two entries share an ID, the first one
 * loaded is kept. Get returns null for an ID that is not present.
 */
using System.Collections.Generic;

using gamedef;

public class SkillConfigHelper
{

    private static SkillConfigHelper instance;
    private Dictionary<uint, SkillDefine> testDic = new Dictionary<uint, SkillDefine>();
    private SkillConfigHelper()
    {

    }


    public static SkillConfigHelper Instance
    {
        get 
        {
            if (instance == null)
            {
                instance = new SkillConfigHelper();
                // The dictionary is filled once here, so later config reloads are not seen.
                instance.Init();
            }
            return instance; 
        }
    }

    private void Init()
    {
        SkillFile file = ConfigLoader.Config.Skill;
        foreach (SkillDefine def in file.Property)
        {
            if (!testDic.ContainsKey(def.ID))
            {
                testDic.Add(def.ID, def);
            }

        }
    }

    public SkillDefine Get(uint id)
    {
        SkillDefine result;
        if (testDic.TryGetValue(id,out result))
        {
            return result;
        }
        return null;
    }

}
