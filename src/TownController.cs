/*
 * Runs the town-defence guide level. The town holds HP, loses one for each Enemy-tagged collider
 * that enters its trigger, and dispatches a lose game over at zero. Start swaps the prop grids,
 * moves the head panel away, registers the guide enemies under the sibling Left and Right groups
 * with config, and calls WaitToIdle. WaitToIdle sets the player's PlayerDefenceController state
 * and sets up GameUIController. FixedUpdate pushes wave and HP numbers to the HUD on every step
 * and walks the guide: once Right is empty, Left appears and the camera pans to it; once Left is
 * empty, config.isStart begins the level.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TownController : BaseSingleton<TownController> {
    //默认20点血量
    public int MaxHP = 20;
    /// <summary>
    /// Reset to MaxHP in OnEnable and lowered only in OnTriggerEnter.
    /// </summary>
    public int currentHP;

    public int CurrentHP { get { return currentHP; } }

    GameObject gui;

    Transform skill;
    Vector3 skillOrgin;

    Transform head;
    Vector3 headOrgin;

    /// <summary>
    /// Set once in CheckTownHP, so the game over is dispatched a single time.
    /// </summary>
    bool gameOver;

    DenfenceConfig config;

    Transform left;
    Transform right;

    bool isTrigger;
    float currentTime;
    float leftTime;
    float rightTime;

    bool moveLeft;
    bool moveRight;

    Vector3 offect;

    public bool leftBool;
    public bool rightBool;

    float dis;

    bool triggerIndex = true;

    /// <summary>
    /// Each time counter adds this constant per FixedUpdate, so the counters track seconds only
    /// when the fixed timestep is 0.02 s.
    /// </summary>
    float timeDur = 0.02f;

    PlayerDefenceController playerDef;

    Transform pause;

    GameObject tag;

    void Awake() {
        base.Awake();
    }

    void OnEnable() {
        currentHP = MaxHP;
    }

    void Start() {
        gui = GameObject.Find("GameGUI02");
        GameObject propGrid = UITools.RecursiveSearch(gui.transform, "PropGrid").gameObject;
        propGrid.SetActive(false);
        GameObject propGridDef = UITools.RecursiveSearch(gui.transform, "PropGridDefence").gameObject;
        propGridDef.SetActive(true);

        

        head = CharacterInfoEffect.GetInstance().transform.parent;
        headOrgin = head.localPosition;
        // Moves the head panel out of view; WaitToIdle puts it back at headOrgin.
        head.localPosition = new Vector3(0, 500, 0);

        config = DenfenceConfig.instance;

        left = transform.parent.FindChild("Left");
        right = transform.parent.FindChild("Right");

        tag = UITools.RecursiveSearch(transform, "BG").gameObject;
        pause = UITools.RecursiveSearch(gui.transform, "PauseGame");

        // In early guide steps, the Left and Right children are added to currentEnemyCount, paired
        // by index. Right therefore needs at least as many children as Left.
        if (LocalMode.Instance.NewGuideID < 29) {
            for (int i = 0; i < left.childCount; i++) {
                config.currentEnemyCount.Add(left.GetChild(i).gameObject);
                config.currentEnemyCount.Add(right.GetChild(i).gameObject);
            }
            pause.gameObject.SetActive(false);
        }

        // Both groups start hidden; WaitToIdle or FixedUpdate shows them later.
        left.gameObject.SetActive(false);
        right.gameObject.SetActive(false);
        tag.SetActive(true);

        playerDef = MainCharacter.GetInstance().GetComponent<PlayerDefenceController>();
        playerDef.currentState = 0;

        WaitToIdle();
    }

    void OnTriggerEnter(Collider other) {
        
        if(!other.CompareTag("Enemy")) {
            return;
        }

        // The enemy is taken out of config's list before it is destroyed, so the list keeps no
        // destroyed objects.
        if(config.currentEnemyCount.Contains(other.gameObject)) {
            config.currentEnemyCount.Remove(other.gameObject);
        }

        Destroy(other.gameObject);

        // HP never goes below 0 and stops changing after game over.
        if (currentHP > 0 && !gameOver)
            currentHP--;
        CheckTownHP(currentHP);
    }

    void CheckTownHP(int hp) {
        // On game over, enemy movement and the timer stop, and so does spawning if enemyBrith is
        // set.
        if (hp <= 0 && !gameOver) {
            gameOver = true;
            GlobalEvent.DispatchGameOver(LevelType.LevelIn, GameResult.Lose);
            config.EnemyStopMove();
            config.startTime = false;
            if (config.enemyBrith != null ) {
                config.enemyBrith.StopBrithEnemy();
            }
        }
    }

    /// <summary>
    /// Called once from Start. It faces the character 90 degrees about y and dispatches idle. Guide
    /// id 23 then shows Right and sets state 1; any other id sets state 2 and starts the level
    /// through config.isStart.
    /// </summary>
    void WaitToIdle() {
        MainCharacter.GetInstance().enableMove = false;
        MainCharacter.GetInstance().transform.rotation = Quaternion.AngleAxis(90, Vector3.up);
        GlobalEvent.DispatchMoveToIdle(true);

        triggerIndex = false;

        if (LocalMode.Instance.NewGuideID == 23) {
            right.gameObject.SetActive(true);
            GlobalEvent.DispatchNewGuideCallback(NewGuideTrigger.NewGuideType.Attack);
            playerDef.currentState = 1;
        }
        else {
            playerDef.currentState = 2;
            config.isStart = true;
        }

        // CameraController stays off; the pans in FixedUpdate toggle CameraSmoothMove instead.
        Camera.main.transform.GetComponent<CameraController>().enabled = false;

        gui.GetComponent<UIPanel>().alpha = 1;
        BaseSingleton<GameUIController>.Instance.config = config;
        BaseSingleton<GameUIController>.Instance.Init(DenfenceConfig.DefenceLevelType.WaveType, DenfenceConfig.StoryType.TownDefence);

        head.localPosition = headOrgin;

        CharacterInfoEffect.GetInstance().sprites[13].enabled = false;
        CharacterInfoEffect.GetInstance().sprites[13].enabled = true;
    }

    void FixedUpdate() {

        BaseSingleton<GameUIController>.Instance.ShowTips(config.currentWave, config.maxWave);
        BaseSingleton<GameUIController>.Instance.ShowHPInfor(DenfenceConfig.StoryType.TownDefence, CurrentHP, MaxHP);

        // isTrigger makes this run once: the first fixed step with Right empty hides Right, shows
        // Left and starts the pan to Left.
        if (!isTrigger && right.childCount <= 0) {
            right.gameObject.SetActive(false);
            left.gameObject.SetActive(true);
            isTrigger = true;
            moveLeft = true;
        }

        // Starts the level when Left is empty. The activeSelf check keeps this from firing before
        // Left has been shown.
        if (!config.isStart && left.childCount <= 0 && left.gameObject.activeSelf) {
            config.isStart = true;
            left.gameObject.SetActive(false);
        }

        if (moveLeft && left.gameObject.activeSelf) {
            Camera.main.transform.GetComponent<CameraSmoothMove>().enabled = false;
            // The camera keeps its y and z and moves only along x toward Left.
            MoveToOrgin(Camera.main.transform, new Vector3(left.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z), 0.6F);
            if (Camera.main.transform.position == new Vector3(left.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z)) {
                // Once the camera is on target, leftTime grows by 0.02 per step, so smooth follow
                // resumes after 50 steps.
                leftTime += timeDur;

                if (leftTime < 1) {
                    return;
                }
                Camera.main.transform.GetComponent<CameraSmoothMove>().enabled = true;
                // Guide step 26 advances only after leftBool has been set from outside.
                if (LocalMode.Instance.NewGuideID == 26 && leftBool) {
                    GlobalEvent.DispatchNewGuideCallback(NewGuideTrigger.NewGuideType.Attack);
                    playerDef.currentState = 2;
                    moveLeft = false;
                }
            }
        }

        if (moveRight && right.gameObject.activeSelf) {
            Camera.main.transform.GetComponent<CameraSmoothMove>().enabled = false;
            MoveToOrgin(Camera.main.transform, new Vector3(right.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z), 1F);
            if (Camera.main.transform.position == new Vector3(right.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z)) {
                rightTime += timeDur;
                // The pan to Right holds until rightTime passes 2, which takes more than 100
                // steps.
                if (rightTime <= 2) {
                    return;
                }
                Camera.main.transform.GetComponent<CameraSmoothMove>().enabled = true;
                if (LocalMode.Instance.NewGuideID == 24 && rightBool) {
                    GlobalEvent.DispatchNewGuideCallback(NewGuideTrigger.NewGuideType.Attack);
                    moveRight = false;
                }
            }
        }
    }

    IEnumerator WaitToCreateEnemy() {
        yield return new WaitForSeconds(1.5F);
        playerDef.currentState = 1;
        GlobalEvent.DispatchNewGuideCallback( NewGuideTrigger.NewGuideType.Attack );
        moveRight = true;
    }

    /// <summary>
    /// currentTime is shared by both pans and never reset, so only the first calls wait for time;
    /// after that, every call moves at once, at most 0.3 units per call.
    /// </summary>
    void MoveToOrgin( Transform pos, Vector3 target ,float time ) {
        currentTime += timeDur;
        if(currentTime < time) {
            return;
        }
        
        pos.position = Vector3.MoveTowards(pos.position, target, 0.3F);
    }
}
