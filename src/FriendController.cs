/*
 * Tracks the friend's HP during the encounter. Each enemy entering its trigger leaves the
 * controller's list, goes to GameObjectPool.MyDestory and costs one HP. At zero the game is lost
 * once, and enemy movement and spawning stop.
 */
using UnityEngine;

public class FriendController : MonoBehaviour {
	private int currentHP;
	public int CurrentHP{
		get{ 
			return currentHP;
		}
	}
    private int maxHP = 1500;
    
	private EncounterController encounter;
	private bool gameOver;
	private EncounterEnemyController enemy;

	void Awake() {
		currentHP = 10;
		encounter = transform.parent.GetComponent<EncounterController>();
		enemy = transform.parent.FindChild ("Enemy").GetComponent<EncounterEnemyController> ();

		GameObject PropGrid =UITools.RecursiveSearch (encounter.guiDef.transform, "PropGrid").gameObject;
		PropGrid.SetActive (false);
		GameObject PropGridDefence = UITools.RecursiveSearch (encounter.guiDef.transform, "PropGridDefence").gameObject;
		PropGridDefence.SetActive (true);
	}

	void OnTriggerEnter(Collider other) {
		if (!(other.CompareTag ("Enemy"))) {
			return;
		}
		if(encounter.enemy.Contains(other.gameObject)){
			encounter.enemy.Remove(other.gameObject);
		}
		GameObjectPool.MyDestory(other.gameObject);
		// HP never drops below zero and stops counting after game over.
		if (currentHP > 0&&!gameOver) {
			currentHP--;
		}
        
		CheckTownHP (currentHP);
	}

	void FixedUpdate() {
		if (encounter.isStart&&!encounter.isEnd) {
            // HP is shown only while the fight runs.
            BaseSingleton<GameUIController>.Instance.ShowHPInfor(DenfenceConfig.StoryType.Encounter, currentHP, maxHP);
		}
}

	//如果结束选择刷新失败
	void CheckTownHP(int hp) {
		if (hp <= 0 && !gameOver) {
			gameOver = true;
			GlobalEvent.DispatchGameOver(LevelType.LevelIn,GameResult.Lose);
			encounter.EnemyStopMove();
			if(enemy!=null){
				enemy.StopBrithEnemy();
			}
		}
	}
}
