/*
 * Keeps only the three most recently added items in insertion order. Get and RemoveAt ignore
 * indexes past the end, and Get returns default(T) for them.
 */
using UnityEngine;
using System.Collections.Generic;

public class NewQueue<T>
{
    public List<T> list;

    public NewQueue()
    {
        list = new List<T>();
    }

    public void Add(T temp)
    {
        if (list.Count < 3)
        {
            list.Add(temp);
        }
        else
        {
            // With [a, b, c] full, adding d removes a first and gives [b, c, d].
            list.RemoveAt(0);
            list.Add(temp);
        }
    }

    public T Get(int index)
    {
        if (list.Count > index)
        {
            return list[index];
        }
        return default(T);
    }

    public void Remove(T temp)
    {
        if (list.Contains(temp))
        {
            list.Remove(temp);
        }
    }

    public void RemoveAt(int index)
    {
        if (list.Count > index)
        {
            list.RemoveAt(index);
        }
    }

    public void Clear()
    {
        if (list.Count > 0)
            list.Clear();
    }

    public int Count { get { return list.Count; } }
}
