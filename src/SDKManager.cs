/*
 * Holds the channel settings as serialized fields on a singleton. The package type picks which
 * gift dialogs appear, one flag shows the main-town gift a second time, and another controls the
 * quit prompt. Four shop IDs name the left and right gifts on the win and fail settlement screens.
 */
using UnityEngine;

/// <summary>
/// 渠道SDK的设置：打包类型决定弹哪些礼包，结算界面左右两个礼包的商店ID（0 表示不显示），
/// 返回键是否弹出退出提示。放在启动场景里，值在场景里设置。
/// </summary>
public class SDKManager : BaseSingleton<SDKManager>
{
    public enum PackageTypeEnum
    {
        None,
        MoreDialog,
        LessDialog,
        NormalDialog,
    }

    public PackageTypeEnum PackageType = PackageTypeEnum.None;
    /// <summary>
    /// 主城的礼包关闭后再弹一次
    /// </summary>
    public bool IsOpenTwice = false;
    /// <summary>
    /// 返回键弹出退出提示
    /// </summary>
    public bool ShowQuit = true;
    public uint WinLeftGiftID = 0;
    public uint WinRightGiftID = 0;
    public uint FailLeftGiftID = 0;
    public uint FailRightGiftID = 0;
}
