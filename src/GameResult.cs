/// <summary>
/// 一局的结果
/// </summary>
public enum GameResult
{
    Win,
    Lose,
}
