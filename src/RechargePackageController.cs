/// <summary>
/// 充值礼包界面（"RechargePackage"）。
/// </summary>
public class RechargePackageController : PackageScreen<RechargePackageController>
{
}
