/*
 * Spawns the encounter's enemy waves when GlobalEvent.BrithEnemy fires. CreateEnemy walks the
 * parent EncounterController's LevelData one wave at a time, and GetPosCreate picks a spawn child
 * for the wave's birth point. SpawnEnemy then takes a random prefab from the pool, sets its speed
 * and facing and adds it to the controller's enemy list. currentWave is advanced here, and
 * StopBrithEnemy ends spawning after the last wave or when the controller or FriendController
 * calls it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class EncounterEnemyController : MonoBehaviour {

	public Vector2 positionRandom;
	public bool groupSpawn;
	public GameObject next;

    private EncounterController encounter;
    public bool once = true;
    public float delayTime = 1f;

	void Awake()
	{
        encounter = transform.parent.GetComponent<EncounterController>();
	}

    void Start()
    {
        // Subscribed from Start until the object is disabled.
        GlobalEvent.BrithEnemy += StartBrith;
    }

    void OnDisable()
    {
        GlobalEvent.BrithEnemy -= StartBrith;
    }

	public void StartBrith() {
        StartCoroutine(CreateEnemy());
    }

    IEnumerator CreateEnemy() {
		// For maxWave 2: wait data[0].startBrithTime, spawn data[0].enemyCount enemies with
		// betweenBrithEnemyTime gaps, move to wave 2 and repeat. After that currentWave is 3 and
		// spawning stops.
		for (int i=0;i<encounter.maxWave;i++)
		{
			yield return new WaitForSeconds (encounter.data[encounter.currentWave-1].startBrithTime);
			for (int j = 0; j < encounter.data[encounter.currentWave-1].enemyCount; j++) {
				GetPosCreate (encounter.data[encounter.currentWave-1].brithPosition);
				yield return new WaitForSeconds (encounter.data[encounter.currentWave-1].betweenBrithEnemyTime);
			}
				encounter.currentWave++;
				if (encounter.currentWave > encounter.maxWave) {
					// StopAllCoroutines also ends this coroutine.
					StopBrithEnemy ();
				}
		}
    }

	void SpawnEnemy(Transform trans,int childIndex) {
		int index =UnityEngine.Random.Range(0, encounter.enemyPrefabs.Count);
		//将对象用对象池进行管理
		GameObject bar = EnemyObjectPool.GetInstance ().GetObject (encounter.enemyPrefabs [index]);
		bar.SendMessage("ResetEnemy");
		bar.GetComponent<BaseEnemy> ().moveSpeed = -1 * encounter.data[encounter.currentWave-1].enemyMoveSpeed;
		// Prefab index 2 spawns at child 1 of the spawn point's parent instead of the spawn point
		// itself.
		if (index == 2) {
			bar.transform.position = trans.parent.GetChild (1).position;
		} else {
			bar.transform.position = trans.position;
		}
		Vector3 screenInitPos = Camera.main.WorldToScreenPoint (bar.transform.position);
		Vector3 screenMgrPos = Camera.main.WorldToScreenPoint (encounter.transform.position);

		// Group 0 enemies keep scale 1 and negative speed. Group 1 enemies are mirrored on x, move
		// with positive speed and flip their death animation xScale to match.
		switch (childIndex) {
		case 0:
			bar.transform.localScale = new Vector3 (1, 1, 1);
			bar.GetComponent<BaseEnemy> ().moveSpeed = -1 * encounter.data[encounter.currentWave-1].enemyMoveSpeed;
			if (bar.GetComponent<Soldier> () != null) {
				bar.GetComponent<Soldier> ().deadNormalLineAnimDatas.xScale = Mathf.Abs (bar.GetComponent<Soldier> ().deadNormalLineAnimDatas.xScale);
				bar.GetComponent<Soldier>().deadSmallFlyAnimDatas.xScale = Mathf.Abs(bar.GetComponent<Soldier>().deadSmallFlyAnimDatas.xScale);
				bar.GetComponent<Soldier> ().deadShootLineAnimDatas.xScale = Mathf.Abs (bar.GetComponent<Soldier> ().deadShootLineAnimDatas.xScale);
			}
			break;
		case 1:
			bar.transform.localScale = new Vector3 (-1, 1, 1);
			bar.GetComponent<BaseEnemy> ().moveSpeed = encounter.data[encounter.currentWave-1].enemyMoveSpeed;

			if (bar.GetComponent<Soldier> () != null) {
				bar.GetComponent<Soldier> ().deadNormalLineAnimDatas.xScale = Mathf.Abs (bar.GetComponent<Soldier> ().deadNormalLineAnimDatas.xScale)*-1;
				bar.GetComponent<Soldier>().deadSmallFlyAnimDatas.xScale = Mathf.Abs(bar.GetComponent<Soldier>().deadSmallFlyAnimDatas.xScale) * -1;
				bar.GetComponent<Soldier> ().deadShootLineAnimDatas.xScale = Mathf.Abs (bar.GetComponent<Soldier> ().deadShootLineAnimDatas.xScale)*-1;
			}
			break;
		}

		//调整敌人父节点层级
		LevelManager manager = LevelManager.GetInstance();
		// Enemies join the current level's dynamic group when a level is loaded.
		if(manager!=null && manager.currentLevel!=null) {
			Transform group=manager.currentLevel.dynamicGroup;
			bar.transform.parent=group;
		}
		encounter.enemy.Add(bar);

	}

	//获取出生点，生成敌人
	void GetPosCreate(DenfenceConfig.BrithPoint pos) {
		Transform spawn=null;
		int len = 0;
		// Right uses the first spawn point of group 0, Left that of group 1, and RandomPos that of
		// a random child group. The group index also picks the facing in SpawnEnemy.
		switch (pos) {
		case DenfenceConfig.BrithPoint.Right:
			int rCount=UnityEngine.Random.Range(0,transform.GetChild(0).childCount);
			spawn=transform.GetChild(0).GetChild(0);
			len=0;
			break;
		case DenfenceConfig.BrithPoint.RandomPos:
			int zCount = UnityEngine.Random.Range(0,transform.childCount);
			int inCount=UnityEngine.Random.Range(0,transform.GetChild(zCount).childCount);
			spawn=transform.GetChild(zCount).GetChild(0);
			len=zCount;
			break;
		case DenfenceConfig.BrithPoint.Left:
			int lCount = UnityEngine.Random.Range(0,transform.GetChild(1).childCount);
			spawn=transform.GetChild(1).GetChild(0);
			len=1;
			break;
		}

		SpawnEnemy(spawn,len);
	}

	public void StopBrithEnemy() {
		StopAllCoroutines ();
	}
}
