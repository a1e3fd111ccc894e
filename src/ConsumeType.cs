/// <summary>
/// 消费类型：铜钱、元宝、人民币。从 1 开始（BattleReadyController.GetConsumeIcon 用 值-1 取图标）。
/// </summary>
public enum ConsumeType
{
    Gold = 1,
    Diamond,
    Rmb,
}
