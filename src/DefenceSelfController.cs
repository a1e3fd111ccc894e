/*
 * Runs a town-defence level. The town holds hit points. Each Enemy-tagged collider that enters
 * this trigger is destroyed and costs one point, and reaching zero dispatches a loss and halts the
 * enemies and their spawner. Start hides the normal prop grid, disables the move and attack button
 * colliders, and places a friend model under this object. In SelfDefence mode, each FixedUpdate
 * waits until the player is at least 7 units away and to the right. It then hands movement to
 * PlayerDefenceController, swaps in smooth camera movement, re-enables the controls, and starts
 * the waves unless guide step 33 is active.
 */
using UnityEngine;

//保卫小镇的逻辑控制
public class DefenceSelfController : BaseSingleton<DefenceSelfController> 
{
    private GameObject gui;
    private DenfenceConfig config;
    private Transform skill;
    private Transform head;
    private Vector3 skillOrgin;
    private Vector3 headOrgin;
    private bool isSelfDefence;

    private PlayerDefenceController playerMove;
    public GameObject temp;
    private GameObject tag;
    private Transform pause;
    private GameObject cover;
    private Transform left;
    private Transform right;
    private Transform attack;
    private GameObject popDen;
    private int currentHp = 0;
    private int maxHp = 1500;
    private bool gameOver;
    public int MaxHP
    {
        get { return maxHp; }
    }
    public int CurrentHP
    {
        get { return currentHp; }
    }

	void Awake () 
    {
        base.Awake();
        // Town HP starts at 1500 / 150 = 10 hits. MaxHP still reports 1500, so the HP display
        // receives 10 of 1500 at the start.
        currentHp = maxHp / 150;
	}
	
	void Start () 
    {
        gui = GameObject.Find("GameGUI02");
		config = GameObject.FindObjectOfType(typeof(DenfenceConfig)) as DenfenceConfig;
        // This local temp hides the public temp field, which SetDefaultFriend fills later.
        GameObject temp = UITools.RecursiveSearch(gui.transform, "PropGrid").gameObject;
        temp.SetActive(false);
        popDen = UITools.RecursiveSearch(gui.transform, "PropGridDefence").gameObject;
        popDen.SetActive(false);
        playerMove = MainCharacter.GetInstance().GetComponent<PlayerDefenceController>();
        tag = UITools.RecursiveSearch(transform, "Tag").gameObject;
        tag.SetActive(false);
        pause = UITools.RecursiveSearch(gui.transform, "PauseGame");
        left = UITools.RecursiveSearch(gui.transform, "MoveLeft");
        right = UITools.RecursiveSearch(gui.transform, "MoveRight");
        attack = UITools.RecursiveSearch(gui.transform, "AttackButton");
        // These colliders stay disabled until ResetGUI runs after the player-to-friend hand-over.
        left.GetComponent<BoxCollider>().enabled = false;
        right.GetComponent<BoxCollider>().enabled = false;
        attack.GetComponent<BoxCollider>().enabled = false;
        // The pause button is hidden when the saved LevelSan count is 0.
        if (CheckLevelComplete())
        {
            pause.gameObject.SetActive(false);
        }  
        // Only the SelfDefence story type disables PlayerDefenceController and arms the hand-over
        // check in FixedUpdate.
        if (DenfenceConfig.instance.storyType == DenfenceConfig.StoryType.SelfDefence)
        {
            playerMove.enabled = false;
            isSelfDefence = true;
        }   
        if (BaseSingleton<GameUIController>.Instance != null)
        {
            // The UI controller receives the same DenfenceConfig found above, before Init prepares
            // it for wave-type self defence.
            BaseSingleton<GameUIController>.Instance.config = config;
        }    
        SetDefaultFriend();  
        BaseSingleton<GameUIController>.Instance.Init(DenfenceConfig.DefenceLevelType.WaveType, DenfenceConfig.StoryType.SelfDefence);
    }

    void OnTriggerEnter(Collider other)
    {
        if (!other.CompareTag("Enemy"))
        {
            return;
        }
       
        // The enemy leaves the config's live list before it is destroyed. HP drops only while it
        // is above zero and before game over, so it never goes negative.
        if (config.currentEnemyCount.Contains(other.gameObject))
        {
            config.currentEnemyCount.Remove(other.gameObject);
        }
        Destroy(other.gameObject);
        if (currentHp > 0 && !gameOver)
        {
            currentHp--;
        }
        CheckTownHP(currentHp);
    }

    bool CheckLevelComplete()
    { 
        bool isok = false;
        int iChapterLeftCount = BaseSingleton<SaveDataManager>.Instance.Get<int>("LevelSan");
        if (iChapterLeftCount == 0)
	    {
            isok = true;
	    }
        return isok;      
    }
    void CheckTownHP(int hp)
    {
        // gameOver makes this block run once. The loss event, enemy halt, timer stop and spawner
        // stop happen only on the first check that sees zero; enemyBrith may be null and is then
        // skipped.
        if (hp <= 0 && !gameOver)
        {
            gameOver = true;
            GlobalEvent.DispatchGameOver(LevelType.LevelIn,GameResult.Lose);
            config.EnemyStopMove();
            config.startTime = false;
            if (config.enemyBrith != null)
            {
                config.enemyBrith.StopBrithEnemy();
            }
          
        }
    }

    void CheckPlayerToFriend()
    {
        if (isSelfDefence)
        {
            // Distance is measured in 3D, but the hand-over also requires the player's x to be
            // greater than this object's x.
            float distance = Vector3.Distance(MainCharacter.GetInstance().transform.position, transform.position);
            if (distance >= 7)
            {
                float positionX = MainCharacter.GetInstance().transform.position.x; 
                if (positionX > transform.position.x)
                {
                    // Clearing isSelfDefence first means the hand-over, including AddComponent on
                    // the camera, happens only once.
                    isSelfDefence = false;
                    MainCharacter.GetInstance().enableMove = false;
                    playerMove.enabled = true;
                    playerMove.currentState = PlayerController.State.run;
                    // The follow controller is switched off, and CameraSmoothMove is added and
                    // enabled in its place.
                    Camera.main.transform.GetComponent<CameraController>().enabled = false;
                    Camera.main.gameObject.AddComponent<CameraSmoothMove>();
                    Camera.main.transform.GetComponent<CameraSmoothMove>().enabled = true;
                    WaitToIdle();
                }
            }
        }
    }

    void WaitToIdle()
    {
        ResetGUI();
        ////添加新手引导部分
        if (LocalMode.Instance.NewGuideID == 33)
        {
            GlobalEvent.DispatchNewGuideCallback(NewGuideTrigger.NewGuideType.Attack);
        }
        else
        {
            config.isStart = true;
        }
        tag.SetActive(true);
    }

    public void ResetGUI()
    {
        left.GetComponent<BoxCollider>().enabled = true;
        right.GetComponent<BoxCollider>().enabled = true;
        attack.GetComponent<BoxCollider>().enabled = true;
        popDen.SetActive(true);
    }

    /// <summary>
    /// Runs every physics step: it refreshes the wave and HP display and then checks for the
    /// hand-over.
    /// </summary>
    void FixedUpdate()
    {
        BaseSingleton<GameUIController>.Instance.ShowTips(config.currentWave , config.maxWave);
        BaseSingleton<GameUIController>.Instance.ShowHPInfor(DenfenceConfig.StoryType.SelfDefence, CurrentHP, MaxHP);
        CheckPlayerToFriend();
        
    }
    void SetDefaultFriend()
    {
        // If the player has no PlayerDefenceController, no friend is loaded and the temp field
        // stays as it was.
        PlayerDefenceController player = MainCharacter.GetInstance().transform.GetComponent<PlayerDefenceController>();
        if (player != null)
        {
            // The friend is the other of two actors: TuDou when the player is TianShanXueLian,
            // otherwise TianShanXueLian.
            if (player.currentActorID == LocalMode.ActorType.TianShanXueLian)
            {
                temp = BaseSingleton<CustomizationController>.Instance.LoadFriend(LocalMode.ActorType.TuDou.ToString());
            }
            else
            {
                temp = BaseSingleton<CustomizationController>.Instance.LoadFriend(LocalMode.ActorType.TianShanXueLian.ToString());
            }
            // The friend sits at this object's local origin, turned -90 degrees about Y, scaled
            // 2.5 and set to its Dead animation.
            temp.transform.SetParent(transform);
            temp.transform.localPosition = new Vector3(0, 0, 0);
            temp.transform.localRotation = Quaternion.AngleAxis(-90, Vector3.up);
            temp.transform.localScale = new Vector3(2.5f, 2.5f, 2.5f);
            temp.GetComponent<Animator>().SetTrigger("Dead");
        }
    }
}
