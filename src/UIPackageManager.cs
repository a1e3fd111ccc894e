/// <summary>
/// 礼包界面（"Package"）。
/// </summary>
public class UIPackageManager : PackageScreen<UIPackageManager>
{
}
