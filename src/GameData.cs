using UnityEngine;

/// <summary>
/// 本局战斗数据：得分与金币，结算界面读取
/// </summary>
public class GameData : MonoBehaviour
{
    /// <summary>
    /// 本局得分
    /// </summary>
    public int Score;
    /// <summary>
    /// 本局获得的金币
    /// </summary>
    public int CoinNumber;

    private static GameData instance;

    /// <summary>
    /// Finds the scene instance, or makes one, so a new scene starts a new count.
    /// </summary>
    public static GameData GetInstance()
    {
        if (!instance)
        {
            instance = FindObjectOfType(typeof(GameData)) as GameData;
            if (!instance)
            {
                instance = new GameObject("GameData").AddComponent<GameData>();
            }
        }
        return instance;
    }
}
