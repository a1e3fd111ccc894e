/*
 * Holds the settings and running state of a defence level, and decides when the level ends. Awake
 * publishes the component through the static instance, which other controllers read in their
 * Start, and widens the stage colliders. Each FixedUpdate removes destroyed or inactive enemies
 * from currentEnemyCount and adds them to killEnemy. It then either waits for every wave to be
 * spawned and cleared, or counts CurrentTime up to maxTime, depending on levelDefence.
 * FlyModeController sets isStart, and the spawner clears it and advances currentWave. On success
 * this class either loads another scene through ToNextLevel or dispatches a game-over win.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 防御圈随机敌人生成
/// </summary>
[Serializable]
public class DenfenceConfig : MonoBehaviour
{
    /// <summary>
    /// Selects the end rule in UpdateEnemyData. WaveType ends when all waves are spawned and no
    /// enemy is left, TimeType ends when CurrentTime reaches maxTime, and None ends neither way.
    /// </summary>
    public DefenceLevelType levelDefence;
    public StoryType storyType = StoryType.None;
    /// <summary>
    /// Set true by FlyModeController when its intro finishes. EnemyBrithController reads it in
    /// FixedUpdate, clears it at once and starts the matching spawn coroutine.
    /// </summary>
    public bool isStart = false;
    /// <summary>
    /// Turns on the CalculateTime clock. The spawner sets it in time mode, and it is cleared when
    /// time runs out or the town falls.
    /// </summary>
    public bool startTime = false;

    public Stage stage;
    /// <summary>
    /// 敌人生成规则列表将根据列表里面的顺序 触发生成
    /// </summary>
    public List<Data> data;
    /// <summary>
    /// 敌人预制件
    /// </summary>
    public List<GameObject> enemyPrefab;

    private bool endGame = false;
    public int maxWave = 10;
    public float maxTime = 60;
    /// <summary>
    /// One-based index into data, since the spawner reads data[currentWave - 1], so data needs at
    /// least maxWave entries. In wave mode it finishes at maxWave + 1, which is the value
    /// UpdateEnemyData waits for.
    /// </summary>
    public int currentWave = 1;
    /// <summary>
    /// Live enemies registered by the spawner; its Count is the number of enemies still in play.
    /// </summary>
    public List<GameObject> currentEnemyCount = new List<GameObject>();
    public int killEnemy;
    public float CurrentTime { get; set; }

    public EnemyBrithController enemyBrith;
    public FlyModeController flyMode;

    public static DenfenceConfig instance;
    private bool updateOnce = false;
    public string nextSceneName;

    public BossHintTrigger.MonsterType sceneType = BossHintTrigger.MonsterType.None;

    #region Mono

    private void Awake()
    {
        instance = this;
        stage = FindObjectOfType(typeof(Stage)) as Stage;
        // 将敌人缓冲区修改为 5倍宽度
        BoxCollider step1 = stage.transform.GetComponent<BoxCollider>();
        // Widens the stage collider's x size fivefold, so an x of 2 becomes 10. Awake runs once,
        // so the scaling is not compounded.
        step1.size = new Vector3(step1.size.x * 5, step1.size.y, step1.size.z);

        // The collider on the stage's second child is optional, and when present its x size is
        // multiplied by 4.
        BoxCollider step4 = stage.transform.GetChild(1).transform.GetComponent<BoxCollider>();
        if (step4 != null)
        {
            step4.size = new Vector3(step4.size.x * 4, step4.size.y, step4.size.z);
        }
        stage.transform.GetChild(0).gameObject.SetActive(false);
    }

    /// <summary>
    /// 初始化相关类 
    /// </summary>
    private void Start()
    {
        enemyBrith = transform.parent.FindChild("Enemy").GetComponent<EnemyBrithController>();
        flyMode = GetComponent<FlyModeController>();
    }

    #endregion Mono

    #region Method - Private

    /// <summary>
    /// 计算防守时间
    /// </summary>
    private void CalculateTime()
    {
        if (startTime)
        {
            CurrentTime += Time.deltaTime;
            // startTime is cleared as soon as maxTime is reached, so the level end below runs only
            // once.
            if (CurrentTime >= maxTime)
            {
                startTime = false;
                // Fly and normal modes move on to another scene, while any other level type
                // dispatches a win instead.
                if (LocalMode.Instance.Level == LevelType.FlyMode || LocalMode.Instance.Level == LevelType.NormalMode)
                {
                    ToNextLevel();
                }
                else
                {
                    GlobalEvent.DispatchGameOver(LevelType.LevelIn, GameResult.Win);
                }
            }
        }
    }

    /// <summary>
    /// 更新数据
    /// </summary>
    private void FixedUpdate()
    {
        UpdateEnemyData();
    }

    /// <summary>
    /// 当前敌人计算
    /// </summary>
    private void UpdateEnemyData()
    {
        // 防御模式分两种 时间阶段性生成模式 和 波数分类模式

        if (currentEnemyCount.Count > 0)
        {
            for (int i = 0; i < currentEnemyCount.Count; i++)
            {
                // Unity makes a destroyed object compare equal to null, so both destroyed and
                // deactivated enemies count as kills here.
                if (currentEnemyCount[i] == null || !currentEnemyCount[i].activeSelf)
                {
                    currentEnemyCount.Remove(currentEnemyCount[i]);
                    killEnemy++;
                }
            }
        }

        if (levelDefence == DefenceLevelType.WaveType)
        {
            // Wave mode ends only when the spawner is finished (isStart false and currentWave past
            // maxWave) and the list is empty. endGame keeps this from firing twice.
            if (currentEnemyCount.Count <= 0 && !isStart && currentWave > maxWave && !endGame)
            {
                endGame = true;
                if (LocalMode.Instance.Level == LevelType.FlyMode || LocalMode.Instance.Level == LevelType.NormalMode)
                {
                    ToNextLevel();
                }
                else
                {
                    GlobalEvent.DispatchGameOver(LevelType.LevelIn, GameResult.Win);
                    if (storyType == StoryType.SelfDefence)
                    {
                        DefenceSelfController.Instance.temp.GetComponent<Animator>().SetTrigger("Victory");
                        MainCharacter.GetInstance().HSM.ForceChangeState("VictoryState");
                    }
                }
            }
            else if (currentEnemyCount.Count == 1 && !isStart && currentWave > maxWave && !endGame)
            {
                // When one enemy is left after the last wave, it is destroyed outright. A later
                // FixedUpdate then finds it null, removes it and ends the level.
                Destroy(currentEnemyCount[0]);
            }
        }
        else if (levelDefence == DefenceLevelType.TimeType)
        {
            CalculateTime();
        }
    }

    /// <summary>
    /// Loads nextSceneName when it is set and otherwise the next level. It then stops spawning,
    /// destroys the remaining enemies and gives the camera and character back their normal
    /// movement.
    /// </summary>
    private void ToNextLevel()
    {
        LevelManager _levelManager = LevelManager.GetInstance();
        if (!string.IsNullOrEmpty(nextSceneName))
        {
            _levelManager.LoadLevelAsync(nextSceneName);
        }
        else
        {
            _levelManager.LoadNextLevelAsync();
        }
        if (enemyBrith != null)
        {
            enemyBrith.StopBrithEnemy();
        }
        for (int i = 0; i < currentEnemyCount.Count; i++)
        {
            Destroy(currentEnemyCount[i]);
        }

        // FlyModeController turns this CameraController off during the intro, and it is turned
        // back on here.
        Camera.main.transform.GetComponent<CameraController>().enabled = true;
        CameraController.GetInstance().trackCameraEffect.CleanModifier();
        MainCharacter.GetInstance().HSM.ChangeState("MoveState", false);
        MainCharacter.GetInstance().CountdownController.PauseTimer(true);
        MainCharacter.GetInstance().enableMove = true;
        MainCharacter.GetInstance().gravitySpeed = 0;
    }

    #endregion Method - Private

    #region Method - Public

    /// <summary>
    /// These flags make EnemyStopMove and EnemyStartMove act only on the first call after the other
    /// one.
    /// </summary>
    private bool start, stop;

    public void EnemyStopMove()
    {
        if (!stop)
        {
            stop = true;
            start = false;
            for (int i = 0; i < currentEnemyCount.Count; i++)
            {
                if (currentEnemyCount[i] == null)
                {
                    currentEnemyCount.Remove(currentEnemyCount[i]);
                    continue;
                }
                // Freezes an enemy by disabling its CharacterController; EnemyStartMove enables it
                // again.
                currentEnemyCount[i].GetComponent<CharacterController>().enabled = false;
            }
        }
    }

    public void EnemyStartMove()
    {
        if (!start)
        {
            start = true;
            stop = false;
            for (int i = 0; i < currentEnemyCount.Count; i++)
            {
                if (currentEnemyCount[i] == null)
                {
                    currentEnemyCount.Remove(currentEnemyCount[i]);
                    continue;
                }
                currentEnemyCount[i].GetComponent<CharacterController>().enabled = true;
            }
        }
    }

    #endregion Method - Public

    #region Nested

    // 该部分是出生点规则 将规则填充到List<Data> data;中
    public enum BrithPoint { Right, Left, RandomPos }

    public enum DefenceLevelType { TimeType, WaveType, None }

    public enum StoryType { TownDefence, SelfDefence, Encounter, None }

    /// <summary>
    /// 敌人生成规则
    /// </summary>
    [Serializable]
    public class Data
    {
        /// <summary>
        /// Chooses the spawn point that GetPosCreate uses for every enemy of this wave.
        /// </summary>
        public BrithPoint pos;
        /// <summary>
        /// When the wave about to start has this set, the spawner dispatches the max-wave event.
        /// </summary>
        public bool isMostCountWave = false;
        //主刷新间隔
        public float spaceTime = 5;
        //主刷新中，小怪的刷新时间间隔
        public float brithSpaceTime = 0.5f;
        //主刷新怪物的总数量
        public int enemyCount = 5;

        //怪物移动速度
        public float enemyMoveSpeed = 2.0f;
    }

    #endregion Nested
}
