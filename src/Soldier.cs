/*
 * An enemy with three serializable death-animation settings, each holding only a horizontal scale
 * that defaults to 1.
 */
using UnityEngine;

/// <summary>
/// 小兵：带三种死亡动画的数据，xScale 为动画的朝向（随出生的一侧翻转）。
/// </summary>
public class Soldier : BaseEnemy
{
    public AnimData deadNormalLineAnimDatas = new AnimData();

    public AnimData deadSmallFlyAnimDatas = new AnimData();

    public AnimData deadShootLineAnimDatas = new AnimData();

    [System.Serializable]
    public class AnimData
    {
        public float xScale = 1;
    }
}
