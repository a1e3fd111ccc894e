/*
 * Counts enemies reaching the town. Each enemy entering its trigger costs one HP and is destroyed
 * 1.5 seconds later. At zero HP the game-over event is dispatched once and spawning stops.
 */
using UnityEngine;

public class TownDamage : MonoBehaviour
{
    public int maxHP = 20;

    private bool gameOver;

    private DenfenceConfig config;

    public int CurrentHP { get; set; }

    public int MaxHP { get { return this.maxHP; } }

    private void Awake()
    {
        this.CurrentHP = maxHP;
    }
    private void Start()
    {
        config = (FindObjectOfType(typeof(DenfenceConfig)) as DenfenceConfig);
    }

    private void OnTriggerEnter(Collider other)
    {
        if (!other.CompareTag("Enemy"))
            return;
        Destroy(other.gameObject, 1.5f);

        // HP never drops below 0 and stops changing after game over, so with maxHP 20 the game
        // ends on the 20th enemy.
        if (this.CurrentHP > 0 && !gameOver)
        {
            CurrentHP--;
        }

        CheckTownHP(CurrentHP);
    }

    private void CheckTownHP(int hp)
    {
        if (hp <= 0 && !gameOver)
        {
            gameOver = !gameOver;
            GlobalEvent.DispatchGameOver(LevelType.Endless, GameResult.Win);
            this.transform.GetComponent<BoxCollider>().isTrigger = false;
            // Game over also stops the time-mode clock and any enemy spawning.
            config.startTime = false;
            if (config.enemyBrith != null)
            {
                config.enemyBrith.StopBrithEnemy();
            }
        }

    }
}
