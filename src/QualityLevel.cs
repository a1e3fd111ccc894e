/// <summary>
/// 画质等级（QualityManager 按它存进 PlayerPrefs "Quality"）
/// </summary>
public enum QualityLevel
{
    Low,
    Normal,
    High,
}
