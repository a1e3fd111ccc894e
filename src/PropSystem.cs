using UnityEngine;

/// <summary>
/// 道具系统：GameMain 在配置加载完成后挂到它的子物体 "PropSystem" 上。
/// 其他脚本没有调用它的成员。
/// </summary>
public class PropSystem : MonoBehaviour
{
}
