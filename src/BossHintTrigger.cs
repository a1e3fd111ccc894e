/*
 * Shows the hint object when the player enters the trigger; nothing here hides it again.
 */
using UnityEngine;

/// <summary>
/// Boss 提示：主角进入触发区时显示 hint。MonsterType 标出场景里出现的怪物种类。
/// </summary>
public class BossHintTrigger : MonoBehaviour
{
    public enum MonsterType
    {
        None,
        Boss,
    }

    public GameObject hint;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player" && hint != null)
        {
            hint.SetActive(true);
        }
    }
}
