/*
 * Shows named indicator sprites for a set duration. EnableIndicator activates an item and resets
 * its timer, and Update counts live timers down and hides the ones that expire. Expired items go
 * into pendingList first, because removing from liveList inside its foreach would throw.
 */
using UnityEngine;
using System.Collections.Generic;

public class Indicator : MonoBehaviour {

    [System.Serializable]
    public class Item { 
        public string name;
        public GameObject sprite;

        public float duration = 1f;
        internal float timer;
    }

    public Item[] items;

    List<Item> liveList;
    List<Item> pendingList;

    void Awake() {
        liveList = new List<Item>();
        pendingList = new List<Item>();
        Init();
    }

    void Update() {
	    foreach(var item in liveList) {
            item.timer -= Time.deltaTime;
            if(item.timer < 0) {
                item.sprite.SetActive(false);
                pendingList.Add(item);
            }
        }

        if(pendingList.Count > 0) {
            foreach(var item in pendingList) {
                liveList.Remove(item);
            }
            pendingList.Clear();
        }
    }

    /// <summary>
    /// Hides every item and zeroes its timer. Awake calls it, and calling it again clears all live
    /// indicators.
    /// </summary>
    public void Init() {
        liveList.Clear();
        pendingList.Clear();
        foreach(var item in items) { 
            item.sprite.SetActive(false);
            item.timer = 0;
        }
    }

    public void EnableIndicator(string name) {
        var it = System.Array.Find<Item>(items, (x) => {
            return x.name == name;
        });
        
        if(it == null) {
            GameDebug.Log("Invalid name " + name, gameObject);
            return;
        }

        // Re-enabling an item that is already live only restarts its timer, so liveList never
        // holds duplicates.
        if(!liveList.Contains(it)) { 
            liveList.Add(it);
        }

        it.timer = it.duration;
        it.sprite.SetActive(true);
    }
}
