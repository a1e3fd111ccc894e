/*
 * Moves a pooled enemy with its CharacterController and takes it out of play once its hit points
 * run out; ResetEnemy restores them for reuse.
 */
using UnityEngine;

/// <summary>
/// 敌人：每帧用 CharacterController 按 moveSpeed（横向）和 gravitySpeed（竖向）移动，控制器关掉时停住；
/// 被打掉血，血尽则失活，回到对象池。
/// </summary>
public class BaseEnemy : MonoBehaviour
{
    public float moveSpeed;

    public float gravitySpeed;

    public float maxHP = 30;

    private float hp;

    private CharacterController character;

    void Awake()
    {
        character = GetComponent<CharacterController>();
        hp = maxHP;
    }

    /// <summary>
    /// 从对象池取出时由生成者（SendMessage）调用：血量回满。
    /// </summary>
    public void ResetEnemy()
    {
        hp = maxHP;
    }

    void Update()
    {
        if (character.enabled)
        {
            character.Move(new Vector3(moveSpeed, gravitySpeed, 0) * Time.deltaTime);
        }
    }

    public void Hit(float damage)
    {
        hp -= damage;
        // With maxHP 30 and hits of 10, the third hit leaves 0 and deactivates the object; hp is
        // not clamped, so it can fall below 0.
        if (hp <= 0)
        {
            gameObject.SetActive(false);
        }
    }
}
