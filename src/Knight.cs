/*
 * A knight model's attack: Attack fires the Attack animation trigger when an animation controller
 * was found, then damages every BaseEnemy in the scene within attackRange.
 */
using UnityEngine;

/// <summary>
/// 主角的侠客模型：出招时播放攻击动画，攻击范围内的敌人受到伤害。
/// </summary>
public class Knight : MonoBehaviour
{
    public enum KnightType
    {
        Normal,
        Lvbu,
    }

    public KnightAnimationController animationController;

    /// <summary>
    /// 出招打得到的距离。
    /// </summary>
    public float attackRange = 3;

    void Awake()
    {
        animationController = GetComponentInChildren<KnightAnimationController>();
    }

    /// <summary>
    /// 伤害为武器攻击力（GameConfig.WeaponAttack）加主角攻击力（LocalMode 的 ATK）。
    /// </summary>
    public void Attack()
    {
        if (animationController != null)
        {
            animationController.SetTrigger("Attack");
        }
        // Example: WeaponAttack 30 and ATK 12 give 42 damage to each enemy in range.
        float damage = GameConfig.GetInstance().WeaponAttack + LocalMode.Instance.playerInfo.ATK;
        // FindObjectsOfType returns only active objects, so enemies parked inactive in a pool are
        // not hit.
        foreach (BaseEnemy enemy in FindObjectsOfType<BaseEnemy>())
        {
            if (Vector3.Distance(enemy.transform.position, transform.position) <= attackRange)
            {
                enemy.Hit(damage);
            }
        }
    }
}
