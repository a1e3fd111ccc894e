/*
 * Turns the J key into an attack: each press seen in Update calls OnAttackKeyPressed, which makes
 * the main character's current knight attack and broadcasts IsAttack as true. The method is
 * public, so a UI button can trigger the same attack.
 */
using UnityEngine;

/// <summary>
/// 玩家的操作输入：攻击键 J（或调试窗口的“开启攻击”）让主角出招，并广播 IsAttack（飞行模式据此发射子弹）。
/// </summary>
public class GameInput : MonoBehaviour
{
    private static GameInput instance;

    /// <summary>
    /// 场景里没有时建一个。
    /// </summary>
    public static GameInput GetInstance()
    {
        if (!instance)
        {
            instance = FindObjectOfType(typeof(GameInput)) as GameInput;
            if (!instance)
            {
                instance = new GameObject("GameInput").AddComponent<GameInput>();
            }
        }
        return instance;
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.J))
        {
            OnAttackKeyPressed();
        }
    }

    public void OnAttackKeyPressed()
    {
        MainCharacter.GetInstance().knight.Attack();
        GlobalEvent.DispatchIsAttack(true);
    }
}
