/*
 * Pools objects under a caller-chosen name rather than by prefab. CreateObject drops destroyed
 * entries, reuses the first inactive one or clones the prefab, then places and activates it;
 * MyDestory only deactivates, which is what marks an object free. An inactive object made from
 * another prefab under the same name would be handed out as-is.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 按名字管理的对象池：CreateObject 先取同名的空闲对象，没有再复制预制件；MyDestory 让对象失活、回到池里。
/// </summary>
public static class GameObjectPool
{
    private static Dictionary<string, List<GameObject>> pool = new Dictionary<string, List<GameObject>>();

    public static GameObject CreateObject(string name, GameObject prefab, Vector3 position, Quaternion rotation)
    {
        List<GameObject> list;
        if (!pool.TryGetValue(name, out list))
        {
            list = new List<GameObject>();
            pool.Add(name, list);
        }
        list.RemoveAll(go => go == null);
        GameObject obj = list.Find(go => !go.activeSelf);
        if (obj == null)
        {
            obj = Object.Instantiate(prefab);
            list.Add(obj);
        }
        obj.transform.position = position;
        obj.transform.rotation = rotation;
        obj.SetActive(true);
        return obj;
    }

    public static void MyDestory(GameObject obj)
    {
        obj.SetActive(false);
    }
}
