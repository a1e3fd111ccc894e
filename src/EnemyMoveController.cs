/*
 * Caches the enemy's speed and rotation on Awake and turns its gravity off.
 */
using UnityEngine;

public class EnemyMoveController : MonoBehaviour 
{
	private float speed;

	private BaseEnemy baseEnemy;

	private Quaternion orgin;

	void Awake()
	{
		baseEnemy = GetComponent<BaseEnemy>();
		speed = baseEnemy.moveSpeed;	
		baseEnemy.gravitySpeed = 0;
		orgin = transform.rotation;
	}
}
