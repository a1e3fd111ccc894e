/// <summary>
/// 防守模式里主角的操作阶段（PlayerDefenceController.currentState 的取值：0 站立，1、2 可走动出招，3 不处理）。
/// </summary>
public class PlayerController
{
    public static class State
    {
        /// <summary>
        /// 引导结束后的自由走动、出招。
        /// </summary>
        public const int run = 2;
    }
}
