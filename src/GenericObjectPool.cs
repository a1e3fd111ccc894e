/*
 * Pools effect instances per registered prefab, with a cap and an automatic lifetime.
 * RegisterDynamicPrefab must run before GetObject for that prefab. GetObject reuses an inactive
 * instance or clones one under this pool's transform, then stamps its expiry time. Update
 * deactivates each active instance whose expiry has passed, and CleanUp destroys every instance
 * and forgets all registrations.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 特效对象池：每个登记过的预制件最多 maxCount 个实例，取出的实例过了 lifeTime 秒自动收回（失活）。
/// </summary>
public class GenericObjectPool : MonoBehaviour
{
    private class Entry
    {
        public float lifeTime;
        public int maxCount;
        public List<GameObject> objects = new List<GameObject>();
        /// <summary>
        /// Time.time at which each handed-out instance expires; it is set on every GetObject, so a
        /// reused instance gets a fresh lifetime.
        /// </summary>
        public Dictionary<GameObject, float> freeTime = new Dictionary<GameObject, float>();
    }

    private Dictionary<GameObject, Entry> entries = new Dictionary<GameObject, Entry>();

    public void Init()
    {
        entries = new Dictionary<GameObject, Entry>();
    }

    /// <summary>
    /// 销毁池里所有实例并清空登记。
    /// </summary>
    public void CleanUp()
    {
        foreach (Entry entry in entries.Values)
        {
            foreach (GameObject go in entry.objects)
            {
                if (go != null)
                {
                    Destroy(go);
                }
            }
        }
        entries.Clear();
    }

    public bool IsDynamicPrefab(GameObject prefab)
    {
        return entries.ContainsKey(prefab);
    }

    public void RegisterDynamicPrefab(GameObject prefab, float lifeTime, int maxCount)
    {
        Entry entry = new Entry();
        entry.lifeTime = lifeTime;
        entry.maxCount = maxCount;
        // Registering a prefab again replaces its entry, so instances made under the old entry are
        // no longer tracked, capped or expired.
        entries[prefab] = entry;
    }

    /// <summary>
    /// 取一个空闲实例；都在用且已满 maxCount 时返回 null。
    /// </summary>
    public GameObject GetObject(GameObject prefab)
    {
        // An unregistered prefab throws KeyNotFoundException here.
        Entry entry = entries[prefab];
        entry.objects.RemoveAll(go => go == null);
        GameObject obj = entry.objects.Find(go => !go.activeSelf);
        if (obj == null)
        {
            // Example: with maxCount 3 and three active instances the call returns null, so
            // callers must cope with getting no effect.
            if (entry.objects.Count >= entry.maxCount)
            {
                return null;
            }
            obj = Instantiate(prefab);
            obj.transform.SetParent(transform);
            entry.objects.Add(obj);
        }
        obj.SetActive(true);
        entry.freeTime[obj] = Time.time + entry.lifeTime;
        return obj;
    }

    public void FreeObject(GameObject obj)
    {
        obj.SetActive(false);
    }

    void Update()
    {
        foreach (Entry entry in entries.Values)
        {
            foreach (GameObject go in entry.objects)
            {
                // Example: an instance handed out at Time.time 10 with lifeTime 2 is freed on the
                // first frame at or after 12.
                if (go != null && go.activeSelf && Time.time >= entry.freeTime[go])
                {
                    FreeObject(go);
                }
            }
        }
    }
}
