using UnityEngine;

/// <summary>
/// 主角的跑动速度与能量。开始时以 initialSpeed 开跑；StartMove 换成给定速度；能量在 0 到 maxEnergy 之间。
/// </summary>
public class BoostController : MonoBehaviour
{
    public float initialSpeed = 8;

    public float maxEnergy = 100;

    public float energy;

    /// <summary>
    /// 当前跑动速度，MainCharacter 每帧按它前进。
    /// </summary>
    public float speed;

    void Start()
    {
        StartMove(initialSpeed);
    }

    public void StartMove(float moveSpeed)
    {
        speed = moveSpeed;
    }

    /// <summary>
    /// 能量加上 value（可为负）。
    /// </summary>
    public void ChangeEnergy(float value)
    {
        energy = Mathf.Clamp(energy + value, 0, maxEnergy);
    }
}
