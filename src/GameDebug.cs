/*
 * Forwards gameplay logs to Unity's Debug, appending the context object's name in parentheses,
 * e.g. "hit (Enemy01)"; the context is used only for its name.
 */
using UnityEngine;

/// <summary>
/// 玩法日志：转给 Unity 的 Debug；context 是日志所指的物体。
/// </summary>
public static class GameDebug
{
    public static void Log(object message)
    {
        Debug.Log(message);
    }

    public static void Log(object message, Object context)
    {
        Debug.Log(message + " (" + context.name + ")");
    }

    public static void LogWarning(object message, Object context)
    {
        Debug.LogWarning(message + " (" + context.name + ")");
    }
}
