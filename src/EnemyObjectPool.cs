/*
 * Reuses enemy instances per prefab. GetObject looks in that prefab's list for an inactive
 * instance and reactivates it, or clones the prefab when none is free; callers hand an enemy back
 * just by deactivating it. GetInstance finds the pool in the scene or creates one.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 敌人对象池：按预制件分组，失活的实例即为空闲，取出时重新激活；没有空闲的就复制预制件。
/// </summary>
public class EnemyObjectPool : MonoBehaviour
{
    private static EnemyObjectPool instance;

    private Dictionary<GameObject, List<GameObject>> pool = new Dictionary<GameObject, List<GameObject>>();

    /// <summary>
    /// 场景里没有对象池时建一个。
    /// </summary>
    public static EnemyObjectPool GetInstance()
    {
        if (!instance)
        {
            instance = FindObjectOfType(typeof(EnemyObjectPool)) as EnemyObjectPool;
            if (!instance)
            {
                instance = new GameObject("EnemyObjectPool").AddComponent<EnemyObjectPool>();
            }
        }
        return instance;
    }

    public GameObject GetObject(GameObject prefab)
    {
        List<GameObject> list;
        if (!pool.TryGetValue(prefab, out list))
        {
            list = new List<GameObject>();
            pool.Add(prefab, list);
        }
        // 已销毁的实例从池里去掉
        list.RemoveAll(go => go == null);
        // Destroyed entries must be gone before this point, because reading activeSelf on a
        // destroyed object throws.
        GameObject obj = list.Find(go => !go.activeSelf);
        if (obj == null)
        {
            obj = Instantiate(prefab);
            obj.name = prefab.name;
            list.Add(obj);
        }
        obj.SetActive(true);
        return obj;
    }
}
