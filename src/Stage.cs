using UnityEngine;

/// <summary>
/// 关卡的舞台：自身的 BoxCollider 是敌人的活动范围，子物体 0 是舞台边界（防守、遭遇战时隐藏），
/// 子物体 1 的 BoxCollider 是内圈。防守和遭遇战按它放大范围（DenfenceConfig、EncounterController）。
/// </summary>
public class Stage : MonoBehaviour
{
}
