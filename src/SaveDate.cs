using UnityEngine;

/// <summary>
/// 当前日期：GameMain 在配置加载完成后挂到它的子物体 "CurrentDate" 上。
/// 其他脚本没有调用它的成员（日期由主城存在 "Date" 键里）。
/// </summary>
public class SaveDate : MonoBehaviour
{
}
