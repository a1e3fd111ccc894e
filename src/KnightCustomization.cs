using UnityEngine;

/// <summary>
/// 一个侠客模型的装扮数据（挂在 CustomizationController 下的各个侠客模型上）。
/// </summary>
public class KnightCustomization : MonoBehaviour
{
    public Knight.KnightType knightType;
}
