/*
 * Moves an enemy along x toward the player in self-defence levels, taking over from BaseEnemy by
 * setting its moveSpeed to zero. Each Update first moves with the current speed, then
 * DistanceToPlayer sets the speed for the next frame: 0 within dis of the player, otherwise the
 * wave's enemyMoveSpeed.
 */
using UnityEngine;

public class SelfDefenceEnemyController : MonoBehaviour {

    GameObject player;

    BaseEnemy baseEnemy;

    float speed;

    /*逻辑正方向与摄像机相反*/

    Quaternion orgin;

    float orginSpeed;

    float dis = 4F;

    void Awake() {
        player = MainCharacter.GetInstance().gameObject;
        baseEnemy = GetComponent<BaseEnemy>();

        // Reads the data for the current 1-based wave once, at Awake, so later config changes do
        // not reach this enemy.
        speed = DenfenceConfig.instance.data[DenfenceConfig.instance.currentWave - 1].enemyMoveSpeed * -1;

        baseEnemy.moveSpeed = 0;

        orgin = transform.rotation;

        orginSpeed = speed;
    }

    void WorldToScreen() {
        // With a positive enemyMoveSpeed, speed is negative, so -speed moves toward +x when the
        // player is to the right. The else branch moves toward -x.
        if(player.transform.position.x > transform.position.x) {
            transform.rotation = Quaternion.Lerp(orgin, new Quaternion(orgin.x, orgin.y + 160, orgin.z, orgin.w), 0.5f);

            // The y component carries BaseEnemy.gravitySpeed, scaled by deltaTime along with x.
            Vector3 moveDirection = new Vector3(-speed, baseEnemy.gravitySpeed, 0);
            moveDirection *= Time.deltaTime;

            GetComponent<CharacterController>().Move(moveDirection);
        }else {
            transform.rotation = Quaternion.Lerp(orgin, new Quaternion(orgin.x, orgin.y, orgin.z, orgin.w), 0.5f);

            Vector3 moveDirection = new Vector3(speed, baseEnemy.gravitySpeed, 0);
            moveDirection *= Time.deltaTime;

            GetComponent<CharacterController>().Move(moveDirection);
        }
        
    }

    void Update() {
        WorldToScreen();

        DistanceToPlayer();
    }

    void DistanceToPlayer() {
        float distance = Vector3.Distance(player.transform.position, transform.position);
        // With dis at 4, an enemy 3.5 units away stops, and it resumes at orginSpeed once the
        // player is more than 4 away.
        if( distance <= dis ) {
            speed = 0;
        }else {
            speed = orginSpeed;
        }
    }
}
