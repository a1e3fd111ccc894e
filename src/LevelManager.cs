/*
 * Loads level prefabs from Resources by name and tracks the current one. LoadLevelAsync starts a
 * coroutine that waits one frame, instantiates the prefab and wraps it as a Level.
 * LoadNextLevelAsync uses levelNames to pick the entry after currentLevel. GetInstance only finds
 * an existing manager and may return null.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 关卡加载：按名字从 Resources 载入关卡（下一帧建好），记下当前关卡；levelNames 是关卡的先后顺序。
/// </summary>
public class LevelManager : MonoBehaviour
{
    public List<string> levelNames = new List<string>();

    public Level currentLevel;

    private static LevelManager instance;

    public static LevelManager GetInstance()
    {
        if (!instance)
        {
            instance = FindObjectOfType(typeof(LevelManager)) as LevelManager;
        }
        return instance;
    }

    public void LoadLevelAsync(string levelName)
    {
        StartCoroutine(LoadLevel(levelName));
    }

    /// <summary>
    /// 载入 levelNames 里当前关卡的下一关；已是最后一关时不动。
    /// </summary>
    public void LoadNextLevelAsync()
    {
        // With no current level this starts at index 0, and a current name missing from the list
        // gives IndexOf -1, so also 0. Example: with list [A,B,C] and current B it loads C; with
        // current C it gets 3 and nothing loads.
        int next = currentLevel == null ? 0 : levelNames.IndexOf(currentLevel.name) + 1;
        if (next < levelNames.Count)
        {
            LoadLevelAsync(levelNames[next]);
        }
    }

    IEnumerator LoadLevel(string levelName)
    {
        yield return null;
        GameObject root = Instantiate(Resources.Load(levelName) as GameObject);
        root.name = levelName;
        // currentLevel changes only after the instantiate, so for one frame after LoadLevelAsync
        // it still names the previous level.
        currentLevel = new Level(root.transform);
    }

    [System.Serializable]
    public class Level
    {
        public string name;

        public Transform root;

        /// <summary>
        /// 关卡里动态生成的物体（敌人等）挂在这里：关卡的 DynamicGroup 子物体，没有时为关卡根。
        /// </summary>
        public Transform dynamicGroup;

        public Level(Transform root)
        {
            this.root = root;
            name = root.name;
            dynamicGroup = root.FindChild("DynamicGroup");
            if (dynamicGroup == null)
            {
                dynamicGroup = root;
            }
        }
    }
}
