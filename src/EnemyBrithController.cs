/*
 * Spawns defence enemies according to the rules in DenfenceConfig. FixedUpdate waits for
 * DenfenceConfig.isStart, clears it and starts one coroutine. In wave mode that coroutine runs a
 * fixed number of waves; in time mode it repeats waves until the timer passes maxTime. Each wave
 * spawns enemyCount enemies, one every brithSpaceTime seconds, through GetPosCreate, which picks a
 * spawn point. SpawnEnemy then takes a pooled enemy, sets its position, facing and speed, and
 * registers it in currentEnemyCount. DenfenceConfig uses that list to count kills and end the
 * level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class EnemyBrithController : MonoBehaviour
{
    public bool once = true;

    //触发时间, 触发区域结束后多久会触发下一个区域
    public float delayTime = 1;
    /// <summary>
    /// 也会出现的位置
    /// </summary>
    public Vector2 positionRandom;

    /// <summary>
    /// 是否会组队生成怪物
    /// </summary>
    public bool groupSpawn;

    /// <summary>
    /// 触发目标
    /// </summary>
    public GameObject next;

    /// <summary>
    /// 触发目标计时器
    /// </summary>
    private float timer;

    /// <summary>
    /// 触发器是否已经触发
    /// </summary>
    private bool triggered;

    /// <summary>
    /// 完成 ?
    /// </summary>
    private bool done;

    /// <summary>
    /// Read from DenfenceConfig.instance in Start, which relies on DenfenceConfig.Awake having run
    /// first. Unity runs every Awake in a loaded scene before any Start.
    /// </summary>
    private DenfenceConfig config;

    private bool isSpear = false;

    private bool hasCreate = false;


    #region Mono

    private void Start()
    {
        config = DenfenceConfig.instance;
    }


    private void FixedUpdate()
    {
        if (next && triggered && !done)
        {
            timer += Time.deltaTime;
            if (timer > delayTime)
            {
                next.SendMessage("EnterTrigger", SendMessageOptions.DontRequireReceiver);
                done = true;
            }
        }

        // isStart is consumed here, so each request starts one spawn coroutine.
        if (config.isStart)
        {
            config.isStart = false;
            // Time mode also starts the DenfenceConfig clock, which the endless loop checks.
            if (config.levelDefence == DenfenceConfig.DefenceLevelType.TimeType)
            {
                config.startTime = true;
                StartCoroutine(StartEndlessBrithEnemy());
            }
            if (config.levelDefence == DenfenceConfig.DefenceLevelType.WaveType)
            {
                StartCoroutine(StartBrithEnemy());
            }

        }
    }

    #endregion Mono

    #region Method

    /// <summary>
    /// 敌人生成方法
    /// </summary>
    /// <param name="trans"></param>
    /// <param name="childIndex"></param>
    private void SpawnEnemy(Transform trans, int childIndex)
    {
        // Integer Random.Range excludes its upper bound, so any prefab from index 0 to Count - 1
        // can be picked.
        int randomIndex = Random.Range(0, config.enemyPrefab.Count);
        GameObject enemy = EnemyObjectPool.GetInstance().GetObject(config.enemyPrefab[randomIndex]);
        // Pooled enemies are reused, so ResetEnemy is sent before any of the settings below are
        // applied.
        enemy.SendMessage("ResetEnemy");
        // The default negative speed matches spawn point 0. When a TownController exists, the
        // switch below sets the speed again for each side.
        enemy.GetComponent<BaseEnemy>().moveSpeed = -1 * config.data[config.currentWave - 1].enemyMoveSpeed;

        // The prefab at index 2 is placed at the second child of the spawn point's parent, rather
        // than at the spawn point itself.
        if (randomIndex == 2)
        {
            enemy.transform.position = trans.parent.GetChild(1).position;
        }
        else
        {
            enemy.transform.position = trans.position;
        }

        if (TownController.Instance != null)
        {
            // childIndex comes from GetPosCreate. Index 0 keeps normal facing and negative speed.
            // Index 1 mirrors the enemy with x scale -1, makes its speed positive and flips the
            // death animation x scales the same way. Any other index keeps the values set above.
            switch (childIndex)
            {
                case 0:
                    enemy.transform.localScale = new Vector3(1, 1, 1);
                    enemy.GetComponent<BaseEnemy>().moveSpeed = -1 * config.data[config.currentWave - 1].enemyMoveSpeed;
                    if (enemy.GetComponent<Soldier>() != null)
                    {
                        // Abs forces a positive scale even if the reused enemy was last mirrored,
                        // so -1.2 becomes 1.2.
                        enemy.GetComponent<Soldier>().deadNormalLineAnimDatas.xScale = Mathf.Abs(enemy.GetComponent<Soldier>().deadNormalLineAnimDatas.xScale);
                        enemy.GetComponent<Soldier>().deadSmallFlyAnimDatas.xScale = Mathf.Abs(enemy.GetComponent<Soldier>().deadSmallFlyAnimDatas.xScale);
                        enemy.GetComponent<Soldier>().deadShootLineAnimDatas.xScale = Mathf.Abs(enemy.GetComponent<Soldier>().deadShootLineAnimDatas.xScale);
                    }
                    break;
                case 1:
                    enemy.transform.localScale = new Vector3(-1, 1, 1);
                    enemy.GetComponent<BaseEnemy>().moveSpeed = 1 * config.data[config.currentWave - 1].enemyMoveSpeed;
                    if (enemy.GetComponent<Soldier>() != null)
                    {
                        // Abs times -1 always gives a negative scale, whichever side the enemy
                        // spawned on last time.
                        enemy.GetComponent<Soldier>().deadNormalLineAnimDatas.xScale = Mathf.Abs(enemy.GetComponent<Soldier>().deadNormalLineAnimDatas.xScale) * -1;
                        enemy.GetComponent<Soldier>().deadSmallFlyAnimDatas.xScale = Mathf.Abs(enemy.GetComponent<Soldier>().deadSmallFlyAnimDatas.xScale) * -1;
                        enemy.GetComponent<Soldier>().deadShootLineAnimDatas.xScale = Mathf.Abs(enemy.GetComponent<Soldier>().deadShootLineAnimDatas.xScale) * -1;
                    }
                    break;
                default:
                    break;
            }
        }

        LevelManager levelManager = LevelManager.GetInstance();
        if (levelManager != null)
        {
            if (levelManager.currentLevel != null)
            {
                Transform dynamicGroup = levelManager.currentLevel.dynamicGroup;
                // Enemies are parented to the current level's dynamic group when a level is
                // loaded, and otherwise keep their current parent.
                enemy.transform.parent = dynamicGroup;
            }
        }
        // This registration is what lets DenfenceConfig count kills and detect the end of a wave
        // level.
        config.currentEnemyCount.Add(enemy);
    }

    /// <summary>
    /// 开始生成怪物
    /// </summary>
    /// <returns></returns>
    private IEnumerator StartBrithEnemy()
    {
        // Runs maxWave times, but the wave actually spawned is config.currentWave. For example,
        // with maxWave 3 and currentWave 1 it spawns waves 1, 2 and 3 and leaves currentWave at 4.
        for (int i = 0; i < config.maxWave; i++)
        {
            for (int j = 0; j < config.data[config.currentWave - 1].enemyCount; j++)
            {
                GetPosCreate(config.data[config.currentWave - 1].pos);
                yield return new WaitForSeconds(config.data[config.currentWave - 1].brithSpaceTime);
            }
            config.currentWave++;
            // After the last wave the coroutine stops itself, leaving currentWave at maxWave + 1
            // for DenfenceConfig to detect.
            if (config.currentWave > config.maxWave)
            {
                StopBrithEnemy();
                Debug.LogError("停止生成怪物");
            }
            else
            {
                // The flag and the spaceTime pause both come from the wave about to start, not the
                // one just spawned.
                if (config.data[config.currentWave - 1].isMostCountWave)
                {

                    GlobalEvent.DispatchIsMaxWave(true);

                    Debug.LogError("一大波怪物来袭");
                }
                yield return new WaitForSeconds(config.data[config.currentWave - 1].spaceTime);
            }
        }
    }

    /// <summary>
    /// Keeps spawning while CurrentTime, which DenfenceConfig.CalculateTime advances, is at most
    /// maxTime. The condition is only checked between waves, so a wave that has started spawns in
    /// full unless StopBrithEnemy is called.
    /// </summary>
    private IEnumerator StartEndlessBrithEnemy()
    {
        // In endless mode currentWave stops at maxWave, and the last wave repeats until time
        // runs out.
        while (config.CurrentTime <= config.maxTime)
        {
            for (int i = 0; i < config.data[config.currentWave - 1].enemyCount; i++)
            {
                GetPosCreate(config.data[config.currentWave - 1].pos);
                yield return new WaitForSeconds(config.data[config.currentWave - 1].brithSpaceTime);
            }
            // Unlike wave mode, this pause uses spaceTime of the wave just spawned, and the wave
            // number advances only after the pause.
            yield return new WaitForSeconds(config.data[config.currentWave - 1].spaceTime);
            if (config.currentWave < config.maxWave)
            {
                config.currentWave++;
                if (config.data[config.currentWave - 1].isMostCountWave)
                {
                    GlobalEvent.DispatchIsMaxWave(true);
                    Debug.LogError("一大波怪物来袭");
                }
            }
        }
        // Reached once the timer has passed maxTime; all coroutines on this component are then
        // stopped.
        if (config.CurrentTime > config.maxTime)
        {
            StopBrithEnemy();
        }
    }

    /// <summary>
    /// Maps a spawn rule to a child of this object: Right uses child 0, Left uses child 1 and
    /// RandomPos any direct child. The enemy spawns at that child's first child, and the child
    /// index is passed to SpawnEnemy as the facing side.
    /// </summary>
    private void GetPosCreate(DenfenceConfig.BrithPoint pos)
    {
        Transform creator = null;
        int index = 0;
        switch (pos)
        {
            case DenfenceConfig.BrithPoint.Right:
                creator = transform.GetChild(0).GetChild(0);
                index = 0;
                break;
            case DenfenceConfig.BrithPoint.RandomPos:
                // With three children, myIndex is 0, 1 or 2, and index 2 gets no facing change in
                // SpawnEnemy.
                int myIndex = Random.Range(0, transform.childCount);
                creator = transform.GetChild(myIndex).GetChild(0);
                index = myIndex;
                break;
            case DenfenceConfig.BrithPoint.Left:
                creator = transform.GetChild(1).GetChild(0);
                index = 1;
                break;
        }
        SpawnEnemy(creator, index);
    }

    /// <summary>
    /// 停止生成怪物
    /// </summary>
    public void StopBrithEnemy()
    {
        // Stops every coroutine on this component, which covers both spawn loops.
        this.StopAllCoroutines();

    }
    #endregion Method

}
