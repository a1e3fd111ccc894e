/*
 * Indexes the main task definitions from ConfigLoader.Config.TaskMain by integer ID on the first
 * read of Instance, then answers lookups from that dictionary. When two entries share an ID, the
 * first one loaded is kept. Get returns null for an ID that is not present.
 */
using System.Collections.Generic;

using gamedef;
public class TaskConfigHelper {
    private static TaskConfigHelper instance;
    private Dictionary<int, TaskMainDefine> testDic = new Dictionary<int, TaskMainDefine>();
    private TaskConfigHelper()
    {

    }


    public static TaskConfigHelper Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new TaskConfigHelper();
                // Init runs once, inside the first Instance read; later changes to the loaded
                // config are not picked up.
                instance.Init();
            }
            return instance;
        }
    }

    private void Init()
    {
        TaskMainFile file = ConfigLoader.Config.TaskMain;
        foreach (TaskMainDefine def in file.Property)
        {
            if (!testDic.ContainsKey(def.ID))
            {
                testDic.Add(def.ID, def);
            }

        }
    }

    public TaskMainDefine Get(int id)
    {
        TaskMainDefine result;
        if (testDic.TryGetValue(id, out result))
        {
            return result;
        }
        return null;
    }
}
