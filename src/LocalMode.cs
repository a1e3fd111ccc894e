/*
 * Holds in-memory session state for local play in a lazily created singleton: the current level
 * type, the tutorial step, currency data and the player's combat stats. It is a plain class rather
 * than a component, and it persists through its static field once Instance is first read.
 */
using UnityEngine.SocialPlatforms;
using UnityEngine;


public class LocalMode
{
    private static LocalMode instance;

    private LevelType level;
    private bool isLevel;

    private uint newGuideID;
    private bool isGuide;

    /// <summary>
    /// The values are numeric actor IDs, so casting XiaoQing gives 1004.
    /// </summary>
    public enum ActorType
    {
        TuDou = 1005,
        XiaoQing = 1004,
        YanShiSan = 1002,
        JiangWuYa = 1001,
        TianShanXueLian = 1003,
    }

    public struct Data
    {
        public int Energy;
        public int EnergyMax;
        public int Coin;
        public int Diamond;
        public int KeyCount;
    }

    public struct AddPropCooling
    {
        public uint ItemID;
        public float Timer;
    }

    public struct PlayerInfo
    {
        public ActorType Actor;
        public int WeaponID;
        public float ATK;
        public float HP;
        public float Def;
        public float Crit;
        public float CoinAdd;
        public float ScoreAdd;
        public uint LevelID;

        public AddPropCooling AddCoolingTime;
        public AddPropCooling StartUseItem;
    }

    public Data data;
    public PlayerInfo playerInfo;

    public int moveIndex;

    public static LocalMode Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new LocalMode();
            }
            return instance;
        }

    }

    public LevelType Level
    {
        get { return level; }
        set { level = value; }
    }

    /// <summary>
    /// 是否有关卡
    /// </summary>
    public bool IsLevel
    {
        get { return isLevel; }
        set { isLevel = value; }
    }

    public uint NewGuideID
    {
        get { return newGuideID; }
        // Saves the outgoing step, not the new one. The config for the current newGuideID is
        // checked, and if that step is marked IsSave, it is written under NewGuide before value
        // replaces it.
        set
        {
            var newGuide = NewGuideConfigHelper.Instance.Get(newGuideID);
            if (newGuide != null && newGuide.IsSave)
                BaseSingleton<SaveDataManager>.Instance.Save((int)newGuideID, "NewGuide");
            newGuideID = value;
        }
    }

    /// <summary>
    /// 是否新手
    /// </summary>
    public bool IsGuide
    {
        get { return isGuide; }
        set { isGuide = value; }
    }


    /// <summary>
    /// Sets the starting combat stats, weapon and actor; all other PlayerInfo fields keep their
    /// current values.
    /// </summary>
    public void Init()
    {
        playerInfo.HP = 2000;
        playerInfo.ATK = 6;
        playerInfo.Def = 0;
        playerInfo.Crit = 0.3f;
        playerInfo.WeaponID = 30001;
        playerInfo.Actor = ActorType.TianShanXueLian;
    }
}
