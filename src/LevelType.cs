/// <summary>
/// 关卡类型：新手教学、闯关、普通模式、无尽（挑战）模式、飞行模式
/// </summary>
public enum LevelType
{
    Tutorial,
    LevelIn,
    NormalMode,
    Endless,
    FlyMode,
}
