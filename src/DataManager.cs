/// <summary>
/// 数据管理: the player's progress as the statistics read it. storyModeManager holds the highest
/// cleared story level and hero-mode level; capacityControl holds the current combat power.
/// Plain state: whoever learns a value sets it here. One instance, made on first use.
/// </summary>
public class DataManager
{
    public class StoryModeManager
    {
        public int CurrentMaxLevelID;
        public int HeroModeMaxLevelID;
    }

    public class CapacityControl
    {
        public float FightCapacity;
    }

    private static DataManager instance;
    public static DataManager GetInstance()
    {
        if (instance == null)
        {
            instance = new DataManager();
        }
        return instance;
    }

    public StoryModeManager storyModeManager = new StoryModeManager();
    public CapacityControl capacityControl = new CapacityControl();
}
