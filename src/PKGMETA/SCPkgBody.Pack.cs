/*
 * Serializes one member of SCPkgBody into a TDR write buffer, picking the member by a numeric
 * selector. The pack method first settles the version. A cutVer of zero or above CURRVERSION
 * becomes CURRVERSION, and a value below BASEVERSION stops with TDR_ERR_CUTVER_TOO_SMALL. It then
 * walks an if-else chain that compares the selector with fixed long values. The matching branch
 * null-checks its member and passes the same destBuf and the settled cutVer to that member's own
 * pack. Each branch stops at the first error, and a selector that matches no branch writes nothing
 * and returns TDR_NO_ERROR.
 */
using tsf4g_tdr_csharp;

namespace PKGMETA
{
public partial class SCPkgBody
{
	/// <summary>
	/// Reports failure through a TdrError code rather than by throwing. Only the chosen member's
	/// bytes go to destBuf; this method does not write the selector value itself, so a reader of
	/// the bytes must already know the selector to decode them. destBuf is taken by ref and passed
	/// on by ref, so the member's writes land in the caller's buffer. cutVer is a by-value
	/// parameter, so clamping it below changes only the local copy, not the caller's variable.
	/// </summary>
	public TdrError.ErrorType pack(long selector, ref TdrWriteBuf destBuf, uint cutVer) {
		// Zero means "use CURRVERSION", and any value above CURRVERSION is also lowered to it. For
		// example, with cutVer 0 the first test is true and cutVer becomes CURRVERSION. With
		// cutVer equal to CURRVERSION both tests are false and the value is kept.
		if (0 == cutVer || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		
		// This check runs after the clamp, so a caller's 0 has already become CURRVERSION before
		// it is compared. A nonzero cutVer below BASEVERSION returns here before any branch runs,
		// so this call adds no bytes to destBuf.
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		// iRet starts as success so that a selector with no matching branch falls through to the
		// final return and reports TDR_NO_ERROR. A matched branch overwrites iRet with its
		// member's pack result.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		// The chain tests distinct selector values in ascending order, so at most one branch runs,
		// and reordering the branches would not change which member is written. Selector 901
		// writes stGmRsp.
		if ( 901L == selector ) {
			// The null test comes before the call because calling pack on a null reference would
			// throw NullReferenceException. Returning TDR_ERR_ARG_IS_NULL keeps the failure an
			// error code, and this method writes nothing in that case.
			if (null == (this.stGmRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			// The member receives the clamped cutVer, not the caller's original value. So a call
			// made with cutVer 0 packs the member at CURRVERSION.
			iRet = this.stGmRsp.pack(ref destBuf, cutVer);
			// A failing member pack ends the whole call and passes that member's error code back
			// unchanged. This method does not rewind destBuf afterwards, so any bytes the member
			// wrote before failing stay in the buffer.
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 902L == selector ) {
			// Selector 902 follows the same null test, pack and early return as 901. Only the
			// selector decides which member is used: setting stGmNotify but passing 901 would
			// still test and pack stGmRsp.
			if (null == (this.stGmNotify))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stGmNotify.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1000L == selector ) {
			// The values jump from 902 to 1000. A selector in between, such as 950, matches no
			// branch, so the method returns TDR_NO_ERROR with destBuf untouched.
			if (null == (this.stSetEncryptKey))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stSetEncryptKey.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1002L == selector ) {
			// Values 1001 and 1003 have no branch. In this stretch up to 1020, only the even
			// numbers select a member.
			if (null == (this.stAccountLoginRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stAccountLoginRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1004L == selector ) {
			// The field is named stErrMSg with that spelling. The null test and the pack call must
			// name the same member, or the guard would not protect the call it precedes.
			if (null == (this.stErrMSg))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stErrMSg.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1006L == selector ) {
			if (null == (this.stRoleLoginRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stRoleLoginRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1008L == selector ) {
			// The error return sits inside the branch, so no later comparison is made after a
			// failure. On success the else-if chain ends, and control reaches the final return
			// with iRet holding TDR_NO_ERROR.
			if (null == (this.stRoleInfoRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stRoleInfoRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1010L == selector ) {
			if (null == (this.stReconnectRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stReconnectRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1012L == selector ) {
			if (null == (this.stReplaceDupAccNtf))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stReplaceDupAccNtf.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1014L == selector ) {
			if (null == (this.stSettleAcountRSP))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stSettleAcountRSP.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1016L == selector ) {
			if (null == (this.stHPQueryRSP))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stHPQueryRSP.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1018L == selector ) {
			if (null == (this.stHPDelRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stHPDelRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1020L == selector ) {
			// Selector 1020 writes stGetFriendInfoRsq. The next value, 1021, follows with no gap,
			// unlike the step of two between most earlier neighbours.
			if (null == (this.stGetFriendInfoRsq))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stGetFriendInfoRsq.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1021L == selector ) {
			// Selector 1022 has no branch. A call with it fails every comparison, leaves iRet at
			// TDR_NO_ERROR and writes nothing, so the return value alone does not show that no
			// member was packed.
			if (null == (this.stPlayerShareData))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stPlayerShareData.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1023L == selector ) {
			// After 1023 the values skip to 1027, 1029 and 1031. Selectors such as 1025 select
			// nothing.
			if (null == (this.stAddFriendRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stAddFriendRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1027L == selector ) {
			if (null == (this.stGoldPurchaseRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stGoldPurchaseRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1029L == selector ) {
			if (null == (this.stPurchaseDiamondRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stPurchaseDiamondRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1031L == selector ) {
			if (null == (this.stItemBuyRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stItemBuyRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1040L == selector ) {
			// 1040 directly follows 1031 in the chain, so selectors 1032 through 1039 fall through
			// to a TDR_NO_ERROR return.
			if (null == (this.stBuyHPRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stBuyHPRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1050L == selector ) {
			// stHeroBuyRsp at 1050 and stHeroBuyNewRsp at 1196 are separate branches. Passing one
			// selector never writes the other member.
			if (null == (this.stHeroBuyRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stHeroBuyRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1054L == selector ) {
			if (null == (this.stPlayerUpgradeRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stPlayerUpgradeRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1056L == selector ) {
			if (null == (this.stBuyMountRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stBuyMountRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1092L == selector ) {
			// 1092 follows 1056, so each selector from 1057 to 1091 matches no branch.
			if (null == (this.stWeaponBuyRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stWeaponBuyRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1098L == selector ) {
			if (null == (this.stChestOpenRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stChestOpenRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1118L == selector ) {
			if (null == (this.stLotteryShopBuyRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stLotteryShopBuyRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1120L == selector ) {
			// stDirLoginRsp is packed with the same settled cutVer as the other members. The
			// version is fixed once before the chain and is not changed inside it.
			if (null == (this.stDirLoginRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stDirLoginRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1122L == selector ) {
			if (null == (this.stRevivalRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stRevivalRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1125L == selector ) {
			// From 1125 on, many selectors are odd. Only the exact value decides the branch; the
			// code has no rule about even or odd values.
			if (null == (this.stTaskListNotify))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stTaskListNotify.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1127L == selector ) {
			if (null == (this.stTaskGetReward))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stTaskGetReward.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1131L == selector ) {
			if (null == (this.stItemSellRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stItemSellRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1133L == selector ) {
			if (null == (this.stGetMailAllRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stGetMailAllRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1135L == selector ) {
			if (null == (this.stAddMailRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stAddMailRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1137L == selector ) {
			if (null == (this.stFetchMailRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stFetchMailRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1138L == selector ) {
			// 1137, 1138 and 1139 are consecutive and write stFetchMailRsp, stAddMailNotify and
			// stDailySignNotify respectively. Each is its own branch, so one call writes only one
			// of them.
			if (null == (this.stAddMailNotify))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stAddMailNotify.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1139L == selector ) {
			if (null == (this.stDailySignNotify))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stDailySignNotify.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1141L == selector ) {
			if (null == (this.stDailySignRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stDailySignRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1144L == selector ) {
			// stGetMontlyDiamondNft keeps that spelling. It is a different field from
			// stGetMonthlyDiamondRsp at 1148, and each selector tests and packs only its own
			// field.
			if (null == (this.stGetMontlyDiamondNft))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stGetMontlyDiamondNft.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1146L == selector ) {
			if (null == (this.stBuyMonthlyDiamondRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stBuyMonthlyDiamondRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1148L == selector ) {
			if (null == (this.stGetMonthlyDiamondRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stGetMonthlyDiamondRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1150L == selector ) {
			if (null == (this.stFetchAllMailRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stFetchAllMailRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1151L == selector ) {
			// 1150 and 1151 are adjacent. 1152 and 1153 have no branch, and the chain resumes at
			// 1154.
			if (null == (this.stRoleLevelupNotify))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stRoleLevelupNotify.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1154L == selector ) {
			if (null == (this.stTaskCheckRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stTaskCheckRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1155L == selector ) {
			// Within the run 1154, 1155, 1156 each value has a branch. The chain then skips 1157
			// and 1158 before 1159.
			if (null == (this.stRoleExpNotify))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stRoleExpNotify.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1156L == selector ) {
			if (null == (this.stRoleTitleNotify))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stRoleTitleNotify.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1159L == selector ) {
			if (null == (this.stTutorialCheckRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stTutorialCheckRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1161L == selector ) {
			if (null == (this.stEquipComposeRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stEquipComposeRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1163L == selector ) {
			if (null == (this.stBillShowRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stBillShowRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1165L == selector ) {
			if (null == (this.stUpOrderRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stUpOrderRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1167L == selector ) {
			if (null == (this.stUpgradeRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stUpgradeRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1169L == selector ) {
			if (null == (this.stSelectItemRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stSelectItemRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1171L == selector ) {
			if (null == (this.stMapDeLockRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stMapDeLockRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1173L == selector ) {
			if (null == (this.stSetHpSwitchRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stSetHpSwitchRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1175L == selector ) {
			if (null == (this.stGetWeekPrizeRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stGetWeekPrizeRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1177L == selector ) {
			if (null == (this.stChapterStartRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stChapterStartRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1179L == selector ) {
			if (null == (this.stBagExpandRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stBagExpandRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1181L == selector ) {
			if (null == (this.stChapterVerifyRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stChapterVerifyRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1183L == selector ) {
			// The chain continues in steps of two from 1159 up to 1183. 1185 then follows, leaving
			// 1184 without a branch, and 1186 and 1187 are skipped before 1188.
			if (null == (this.stSysUnlockRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stSysUnlockRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1185L == selector ) {
			if (null == (this.stTutorialNotify))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stTutorialNotify.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1188L == selector ) {
			if (null == (this.stHasWeekPrizeRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stHasWeekPrizeRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1190L == selector ) {
			if (null == (this.stPetUpgradeRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stPetUpgradeRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1192L == selector ) {
			// 1192 and 1193 are consecutive and 1194 has no branch. A call with 1194 returns
			// TDR_NO_ERROR without writing.
			if (null == (this.stLogRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stLogRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1193L == selector ) {
			if (null == (this.stLogoutNotify))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stLogoutNotify.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1195L == selector ) {
			if (null == (this.stChapterLogRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stChapterLogRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1196L == selector ) {
			if (null == (this.stHeroBuyNewRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stHeroBuyNewRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1198L == selector ) {
			if (null == (this.stAddExpRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stAddExpRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1200L == selector ) {
			if (null == (this.stStarupRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stStarupRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1202L == selector ) {
			if (null == (this.stColorupRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stColorupRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1203L == selector ) {
			// 1202 and 1203 are adjacent, and the chain resumes at 1205, so 1204 selects nothing.
			if (null == (this.stChestOpenNewRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stChestOpenNewRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1205L == selector ) {
			if (null == (this.stEquipUpgradeRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stEquipUpgradeRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1207L == selector ) {
			if (null == (this.stEquipTakeApartRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stEquipTakeApartRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1209L == selector ) {
			if (null == (this.stMarketShopBuyRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stMarketShopBuyRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1210L == selector ) {
			// From 1209 the values run 1210, 1211, then 1213, 1214, 1215. Selector 1212 matches no
			// branch.
			if (null == (this.stTaskGetRewardNew))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stTaskGetRewardNew.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1211L == selector ) {
			if (null == (this.stSelectItemRspNew))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stSelectItemRspNew.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1213L == selector ) {
			if (null == (this.stItemSellRspNew))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stItemSellRspNew.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1214L == selector ) {
			if (null == (this.stMarketShopBuyRspNew))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stMarketShopBuyRspNew.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1215L == selector ) {
			// 1216 has no branch; after 1215 the next value handled is 1217.
			if (null == (this.stPetUpgradeRspNew))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stPetUpgradeRspNew.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1217L == selector ) {
			if (null == (this.stTaskActivityUpdateRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stTaskActivityUpdateRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1219L == selector ) {
			if (null == (this.stMysteryInfoRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stMysteryInfoRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1221L == selector ) {
			if (null == (this.stTimeMysteryBuyRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stTimeMysteryBuyRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1223L == selector ) {
			if (null == (this.stTimeMysteryFreshRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stTimeMysteryFreshRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1225L == selector ) {
			if (null == (this.stCntMysteryBuyRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stCntMysteryBuyRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1227L == selector ) {
			if (null == (this.stMarketMultiBuyRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stMarketMultiBuyRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1229L == selector ) {
			if (null == (this.stHeroLvlUpRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stHeroLvlUpRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1230L == selector ) {
			// 1229 and 1230 are adjacent. From 1230 the chain steps by two up to 1250.
			if (null == (this.stTaskListAllNotify))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stTaskListAllNotify.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1232L == selector ) {
			if (null == (this.stEquipEatRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stEquipEatRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1234L == selector ) {
			if (null == (this.stGetEndlessRankRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stGetEndlessRankRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1236L == selector ) {
			if (null == (this.stGetAwardListRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stGetAwardListRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1238L == selector ) {
			if (null == (this.stRouletteRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stRouletteRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1240L == selector ) {
			if (null == (this.stRoulettePickRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stRoulettePickRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1242L == selector ) {
			if (null == (this.stPvpGetInfoRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stPvpGetInfoRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1244L == selector ) {
			if (null == (this.stPvpStartMatchRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stPvpStartMatchRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1246L == selector ) {
			if (null == (this.stPvpEndGameRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stPvpEndGameRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1248L == selector ) {
			if (null == (this.stPvpLogoutRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stPvpLogoutRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1250L == selector ) {
			if (null == (this.stRouletteInfoRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stRouletteInfoRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1254L == selector ) {
			// The chain goes from 1250 to 1254, so 1252 selects nothing.
			if (null == (this.stAccBindRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stAccBindRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1256L == selector ) {
			if (null == (this.stSetNickRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stSetNickRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1258L == selector ) {
			if (null == (this.stPvpUsePropRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stPvpUsePropRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1260L == selector ) {
			if (null == (this.stSyncDiamondRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stSyncDiamondRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1262L == selector ) {
			if (null == (this.stPayVerifyRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stPayVerifyRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1264L == selector ) {
			// 1264 and 1265 are consecutive and 1266 has no branch.
			if (null == (this.stDiamondGetRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stDiamondGetRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1265L == selector ) {
			if (null == (this.stHeartBeat))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stHeartBeat.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		else if ( 1267L == selector ) {
			// 1267 is the largest value the chain handles, so any higher selector writes nothing
			// and returns TDR_NO_ERROR. A new selector needs its own branch with the same three
			// steps: null test, pack with the settled cutVer, and early return on error.
			if (null == (this.stRefreshWxTokenRsp))
				return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;  
			iRet = this.stRefreshWxTokenRsp.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
		}
		
		// Control reaches here either after a member packed successfully or when no branch
		// matched. In both cases iRet holds TDR_NO_ERROR, and every error path has already
		// returned, so this line always returns TDR_NO_ERROR.
		return iRet;
	}
}
}
