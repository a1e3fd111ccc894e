/// <summary>
/// 战斗数值（运行时可改，如试玩侠客提高武器攻击力）。
/// </summary>
public class GameConfig
{
    private static GameConfig instance;

    /// <summary>
    /// 武器攻击力：侠客每次出招的基础伤害。
    /// </summary>
    public float WeaponAttack = 30;

    /// <summary>
    /// Lazily creates one shared instance, so a WeaponAttack changed at runtime stays in effect for
    /// every later reader.
    /// </summary>
    public static GameConfig GetInstance()
    {
        if (instance == null)
        {
            instance = new GameConfig();
        }
        return instance;
    }
}
