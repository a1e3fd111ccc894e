/*
 * Runs one rescue encounter on a stage. EncounterTrigger calls EnterEncounterMode, which widens
 * the stage colliders, locks the main character under a PlayerDefenceController and swaps in the
 * defence GUI. ShowTrigger then pans the camera to the downed friend and sets checkDistance. When
 * the player comes within 3 units, AutoKillEnemy removes the preset enemies, sets isStart and
 * dispatches the spawn event that EncounterEnemyController answers wave by wave. FixedUpdate
 * prunes the shared enemy list and ends the encounter once every wave is out and no enemy remains.
 * The exit then restores stage and GUI, and a camera pan finally releases the character.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class EncounterController : MonoBehaviour {

	public List<GameObject> enemyPrefabs;//敌人预制件

	public GameObject gui;
	public GameObject guiDef;
	private GameObject initGUI;
	private GameObject initGUIDef;

	/// <summary>
	/// 1-based. EncounterEnemyController reads data[currentWave-1] and increments it after each
	/// wave, so after the last wave it equals maxWave+1.
	/// </summary>
	public int currentWave;//当前靠近波数
	public int maxWave;//最终终点波数
	/// <summary>
	/// One entry per wave, indexed by currentWave-1, so it needs at least maxWave entries.
	/// </summary>
	public List<EncounterController.LevelData> data;
	public Stage stage;
	private BoxCollider stageSize;
	private BoxCollider stageBox;
	private Vector3 orginSize;
	private Vector3 orginBox;

	/// <summary>
	/// Saved here because SetCharacterState zeroes the character's reviveDashDistance and
	/// ResetCharacterState puts this value back.
	/// </summary>
	private float reviveDistance;

	public bool isStart;
	public bool isEnd;
	private EncounterEnemyController enemyController;//敌机出生切换控制器

	/// <summary>
	/// Chooses which pair of characters SetDefaultFriend picks the friend from.
	/// </summary>
	public EncounterController.EncounterType count;
	/// <summary>
	/// Live enemies of the encounter. Start adds the EnemyModel children and
	/// EncounterEnemyController adds each spawn. FixedUpdate pruning and FriendController's trigger
	/// remove them, and CheckEnemyCount reads the count.
	/// </summary>
	public List<GameObject> enemy = new List<GameObject>();

	/// <summary>
	/// Overwritten by SetDefaultFriend to match the friend, then used by SetGUIState to look up the
	/// head icon.
	/// </summary>
	private uint actorID = 1003;

	private GameObject friend;
	private GameObject zone;
	public bool checkDistance;
    private TextMesh text;

	void Awake()
	{
		currentWave = 1;
		stage = FindObjectOfType(typeof(Stage)) as Stage;
		stageSize = stage.transform.GetComponent<BoxCollider>();
		// Child 1 of the stage holds a second box collider; SetCharacterStage and
		// ResetCharacterStage skip it when it is missing.
		stageBox = stage.transform.GetChild(1).transform.GetComponent<BoxCollider>();
		reviveDistance = MainCharacter.GetInstance ().dashData.reviveDashDistance;
		enemyController = transform.FindChild("Enemy").GetComponent<EncounterEnemyController>();
        text = UITools.RecursiveSearch(transform, "Text").GetComponent<TextMesh>();
		zone = transform.FindChild("Zone").gameObject;
		zone.SetActive(false);
	}

    void Start()
    {
		SetDefaultFriend ();
		// Preset enemies placed under EnemyModel join the list so AutoKillEnemy can destroy them
		// when the fight starts.
		Transform parent = UITools.RecursiveSearch (transform, "EnemyModel");
		if (parent != null) {
			for (int i = 0; i < parent.childCount; i++) {
				enemy.Add (parent.GetChild (i).gameObject);
			}
		}
	}

	public void EnterEncounterMode() {
		zone.SetActive (true);
		SetCharacterStage ();
		SetCharacterState ();
		SetGUIState ();
	}

	void SetCharacterState() {
        Camera.main.transform.GetComponent<CameraController>().enabled = false;
		MainCharacter.GetInstance ().enableMove = false;
		MainCharacter.GetInstance ().dashData.reviveDashDistance = 0f;
		MainCharacter.GetInstance().gameObject.AddComponent<PlayerDefenceController>();
		// This sets state 2; ResetCharacterState sets 3 just before removing the component.
		MainCharacter.GetInstance().GetComponent<PlayerDefenceController>().currentState = 2;
	}

	public void ExitEncounterMode() {
		// The coroutine ends by starting the camera pan in FixedUpdate, so the character stays
		// locked here and is released by ResetCharacterState only once that pan finishes.
		StartCoroutine(FriendExitScreen());
		ResetCharacterStage ();
		enemyController.StopBrithEnemy();
		zone.SetActive(false);
		ResetGUIState ();
	}

	IEnumerator FriendExitScreen() {
		friend.GetComponent<Animator>().SetTrigger("Victory");
		// Idle is cleared and set again in the same frame, then cleared after the one-second wait.
		friend.GetComponent<Animator>().SetBool("Idle", false);
		friend.GetComponent<Animator>().SetBool("Idle", true);
        text.text = "谢谢少侠救命之恩!";
		yield return new WaitForSeconds(1f);
        text.transform.parent.gameObject.SetActive(false);
        friend.GetComponent<Animator>().SetBool("Idle", false);
		friend.SetActive (false);
		// Starts the FixedUpdate pan that ends with ResetCharacterState.
		cameraMove = true;
	}

	void ResetCharacterState() {
        MainCharacter.GetInstance().GetComponent<PlayerDefenceController>().currentState = 3;
        // Destroy takes effect at the end of the frame, so the component can still see state 3
        // until then.
        Destroy(MainCharacter.GetInstance().transform.GetComponent<PlayerDefenceController>());

		MainCharacter.GetInstance().dashData.reviveDashDistance = reviveDistance;
        Camera.main.transform.GetComponent<CameraController>().enabled = true;
		MainCharacter.GetInstance ().enableMove = true;
		MainCharacter.GetInstance().knight.animationController.SetBool("Idle", false);
		MainCharacter.GetInstance().transform.rotation = Quaternion.identity;
		MainCharacter.GetInstance ().BoostController.StartMove (MainCharacter.GetInstance ().BoostController.initialSpeed);
	}

	void SetCharacterStage() {
        // Each call saves the current sizes for ResetCharacterStage and widens x by 5 and 4; e.g.
        // an x size of 20 becomes 100 and returns to 20 on exit. EncounterTrigger deactivates
        // itself after calling in, which keeps this pairing to one call per encounter.
        orginSize = stageSize.size;
		stageSize.size =new Vector3(stageSize.size.x*5 , stageSize.size.y,stageSize.size.z);
		if (stageBox != null) {
			orginBox = stageBox.size;
			stageBox.size =new Vector3(stageBox.size.x*4 , stageBox.size.y,stageBox.size.z);
		}
		// Child 0 of the stage is hidden for the encounter and shown again in ResetCharacterStage.
		stage.transform.GetChild(0).gameObject.SetActive(false);
	}

	void ResetCharacterStage() {
        stageSize.size=orginSize;
		if (stageBox != null) {
			stageBox.size=orginBox;
		}
		stage.transform.GetChild(0).gameObject.SetActive(true);

	}

	void FixedUpdate()
	{
		// Drops destroyed or deactivated enemies so the count reflects only live ones.
		if(enemy.Count>0){
			for(int i=0;i<enemy.Count;i++){
				if(enemy[i]==null||enemy[i].activeSelf==false){
					enemy.Remove(enemy[i]);
				}
			}
		}
		CheckEnemyCount ();
		if (isStart&&!isEnd) {
			BaseSingleton<GameUIController>.Instance.ShowTips(currentWave,maxWave);
		}
		AutoKillEnemy ();
		if (cameraMove) {
            // Pans the camera's parent by up to 0.3 units per fixed step toward x = player x + 11,
            // keeping y and z.
            Camera.main.transform.parent.position = Vector3.MoveTowards(Camera.main.transform.parent.position,new Vector3(MainCharacter.GetInstance().transform.position.x +11, Camera.main.transform.parent.position.y, Camera.main.transform.parent.position.z),0.3f);
			// The test is the horizontal gap minus 11. With the player at 0 and the parent at 20,
			// it passes on step 30 at x 11.0. A parent already nearer than 11.05 stops after one
			// step.
			if (Mathf.Abs(Camera.main.transform.parent.position.x - MainCharacter.GetInstance().transform.position.x) -11<=0.05f) {
				cameraMove = false;
				ResetCharacterState ();
			}
		}
	}
	/// <summary>
	/// Set by FriendExitScreen after its wait; cleared when the pan ends.
	/// </summary>
	bool cameraMove;

	void AutoKillEnemy() {
		// ShowTrigger sets checkDistance once its camera move ends. It is cleared at once so this
		// start sequence runs one time.
		if (checkDistance && Vector3.Distance(MainCharacter.GetInstance().transform.position,friend.transform.position)<=3f) {
			checkDistance = false;
            MainCharacter.GetInstance().knight.Attack();
			for (int i=0;i<enemy.Count;i++) {
				// Preset enemies go after 0.5 s, letting the attack play; FixedUpdate then prunes
				// them.
				Destroy(enemy[i],0.5f);
			}
			isStart = true;
			GlobalEvent.DispatchBrithEnemy ();
			SetCharacterOperate (false);

		}
	}
		

	public void CheckEnemyCount() {
		// Ending needs every wave spawned (currentWave past maxWave), an empty list and a started
		// fight not yet ended. isEnd is set first so ExitEncounterMode runs once.
		if(enemy.Count<=0 && currentWave > maxWave && isStart && !isEnd) {
			isEnd = true;
            ExitEncounterMode ();
        }
        // A single leftover enemy after the last wave is destroyed; the next FixedUpdate prunes it
        // and the check above ends the encounter.
        if (enemy.Count == 1 && isStart && currentWave > maxWave && !isEnd) {
        	Destroy(enemy[0]);
        }
	}

    public void SetDefaultFriend()
    {
        // The friend is always a character other than the player's. In Frist, a JiangWuYa player
        // gets YanShiSan with actor 1002, and anyone else gets JiangWuYa with 1001.
        switch (count)
        {
            case EncounterType.Frist:
			if (LocalMode.Instance.playerInfo.Actor == LocalMode.ActorType.JiangWuYa) {
				friend = BaseSingleton<CustomizationController>.Instance.LoadFriend (LocalMode.ActorType.YanShiSan.ToString ());
				actorID = 1002;
			} else {
				friend = BaseSingleton<CustomizationController>.Instance.LoadFriend (LocalMode.ActorType.JiangWuYa.ToString ());
				actorID = 1001;
			}
                break;
            case EncounterType.Second:
			if (LocalMode.Instance.playerInfo.Actor == LocalMode.ActorType.TianShanXueLian) {
				friend = BaseSingleton<CustomizationController>.Instance.LoadFriend (LocalMode.ActorType.TuDou.ToString ());
				actorID = 1005;
			} else {
				friend = BaseSingleton<CustomizationController>.Instance.LoadFriend (LocalMode.ActorType.TianShanXueLian.ToString ());
				actorID = 1003;
			}
                break;
        }
		// Placed at the Friend child's origin, turned -90 degrees about y, scaled 2.5 and left on
		// its Dead trigger until FriendExitScreen.
		friend.transform.SetParent (transform.FindChild("Friend"));
		friend.transform.localPosition = new Vector3 (0, 0, 0);
		friend.transform.localRotation=Quaternion.AngleAxis(-90,Vector3.up);
		friend.transform.localScale = new Vector3 (2.5f, 2.5f, 2.5f);
		friend.GetComponent<Animator> ().SetTrigger ("Dead");
    }

	public void EnemyStartMove() {
		// The start and stop flags make each method act only on a change of state, so repeated
		// calls in a row do nothing.
		if (!start) {
			start = true;
			stop = false;
			for (int i=0;i<enemy.Count;i++) {
				if (enemy [i] == null) {
					enemy.Remove (enemy [i]);
				} else {
					// Enabling the CharacterController lets the enemy move. EnemyStopMove disables
					// it, and FriendController calls that on game over.
					enemy [i].GetComponent<CharacterController> ().enabled = true;
				}
			}
		}
	}

	public void EnemyStopMove() {
		if (!stop) {
			stop = true;
			start = false;
			for (int i=0;i<enemy.Count;i++) {
				if (enemy [i] == null) {
					enemy.Remove (enemy [i]);
				} else {
					enemy [i].GetComponent<CharacterController> ().enabled = false;
				}
			}
		}
	}
		

	void SetGUIState() {
		//1.UI切换处理
		initGUI = GameObject.Find ("GameGUI");
		// The defence GUI is created from the pool once and reused until ResetGUIState destroys
		// it.
		if (initGUIDef == null) {
			initGUIDef = GameObjectPool.CreateObject ("GameGUI02", guiDef, Vector3.zero, Quaternion.identity);
			initGUIDef.name = guiDef.name;
			GameObject PropGrid = UITools.RecursiveSearch (initGUIDef.transform, "PropGrid").gameObject;
			PropGrid.SetActive (false);
			GameObject PropGridDefence = UITools.RecursiveSearch (initGUIDef.transform, "PropGridDefence").gameObject;
			PropGridDefence.SetActive (true);
		}
		// The normal GameGUI is destroyed if found; ResetGUIState recreates it from the gui
		// prefab.
		if (initGUI != null) {
			Destroy (initGUI);
			initGUI = null;
		}

		BaseSingleton<GameUIController>.Instance.Init(DenfenceConfig.DefenceLevelType.WaveType,DenfenceConfig.StoryType.Encounter);

		// actorID comes from SetDefaultFriend, so the head icon shows the friend.
		gamedef.ActorDefine actor = ActorConfigHelper.Instance.Get (actorID);
		BaseSingleton<GameUIController>.Instance.GetHeadIcon (actor.HeadIcon);
	}

	void ResetGUIState() {
		// Recreates the normal GUI only if none is held, restoring its prop grids, then runs
		// SkillResourceSwitcher.InitResource.
		if (initGUI == null) {
			initGUI = GameObjectPool.CreateObject ("GameGUI", gui, Vector3.zero, Quaternion.identity);
			initGUI.name = gui.name;

			GameObject PropGrid = UITools.RecursiveSearch (initGUI.transform, "PropGrid").gameObject;
			PropGrid.SetActive (true);
			GameObject PropGridDefence = UITools.RecursiveSearch (initGUI.transform, "PropGridDefence").gameObject;
			PropGridDefence.SetActive (false);

			SkillResourceSwitcher.instance.InitResource ();
		}
		if (initGUIDef != null) {
			Destroy (initGUIDef);
			initGUIDef = null;
		}
    }

	/// <summary>
	/// Before any call both flags are false; after either move method, exactly one is true.
	/// </summary>
	bool start;
	bool stop;
	/// <summary>
	/// 敌人出生波数设置
	/// </summary>
	[System.Serializable]
	public class LevelData
	{
		public DenfenceConfig.BrithPoint brithPosition;
		public int enemyCount;
		public float enemyMoveSpeed;
		public float betweenBrithEnemyTime;
		public float startBrithTime;
	}

    public void SetCharacterOperate(bool isShow) {
        // Each call runs SetGUIState, which re-initializes GameUIController and ensures initGUIDef
        // exists before BgTransport is looked up in it.
        SetGUIState();
        Transform trans = UITools.RecursiveSearch(initGUIDef.transform, "BgTransport");
		trans.gameObject.SetActive(isShow);
    }

	public enum EncounterType
	{
		Frist,
		Second
	}
}
