/*
 * Switches scenes through Unity's SceneManager. Every target except MainUI first dispatches
 * GameStarType with LocalMode's Level, which is read at that moment.
 */
using UnityEngine.SceneManagement;

/// <summary>
/// 场景切换：进关卡、无尽模式、飞行模式时发出 GlobalEvent.GameStarType（关卡类型是 LocalMode.Level），
/// 回主城（"MainUI"）时不发。
/// </summary>
public class Loader
{
    public const string MainScene = "MainUI";
    public const string EndlessScene = "EndlessMode";
    public const string FlyModeScene = "FlyMode";

    public static void LoadScene(string sceneName)
    {
        if (sceneName != MainScene)
            GlobalEvent.DispatchGameStarType(LocalMode.Instance.Level);
        SceneManager.LoadScene(sceneName);
    }

    public static void JoinEndlessGame()
    {
        LoadScene(EndlessScene);
    }

    public static void JoinFlyModeGame()
    {
        LoadScene(FlyModeScene);
    }
}
