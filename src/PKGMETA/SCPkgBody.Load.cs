/*
 * Decodes the body of a server-to-client package from a TDR read buffer, using a numeric selector
 * to choose which nested message member to fill. The load method first settles the requested cut
 * version against CURRVERSION and BASEVERSION. It then compares the selector with each known
 * message id in turn. The matching branch creates its member field if it is null, then hands that
 * member the same buffer and the settled version. Every selector constant is different, so at most
 * one branch does any work per call. Members filled by earlier calls are neither cleared nor
 * reset, so one object can hold data left from several past loads at once.
 */
using UnityEngine;
using System;
using PKGMETA;

using tsf4g_tdr_csharp;
namespace PKGMETA
{
	//-----------------------------------------------------------------------
	// Class       : SCPkgBody.
	//
	// Description : (tagSCPkgBody).
	//
	//-----------------------------------------------------------------------
	public partial class SCPkgBody
	{
		/// <summary>
		/// Reads one union member from srcBuf and returns a TDR error code. The selector picks the
		/// member, and cutVer limits which layout version is read, with 0 meaning the newest.
		/// srcBuf is taken by ref, so the nested loads work on the caller's own buffer variable
		/// rather than on a copy. A selector that matches no listed id reads nothing and still
		/// returns TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType load(Int64 selector, ref TdrReadBuf srcBuf, uint cutVer)
		{
			// This runs before the version checks and before any nested read, so it also takes
			// effect when the method returns early with TDR_ERR_CUTVER_TOO_SMALL.
			srcBuf.disableEndian();
			
			// Zero means "use the current layout", and any request newer than CURRVERSION is
			// capped to it. For example, cutVer 0 becomes CURRVERSION, and CURRVERSION + 1 also
			// becomes CURRVERSION; values from BASEVERSION up to CURRVERSION pass through
			// unchanged.
			if(0==cutVer || CURRVERSION < cutVer)
			{
				// cutVer is a by-value parameter, so this clamp changes only the local copy. The
				// caller's variable keeps its original value, while every nested load below
				// receives the clamped one.
				cutVer = CURRVERSION;
			}
			
			// This check follows the clamp, so a zero cutVer arrives here as CURRVERSION, not as
			// 0. Only an explicit nonzero request below BASEVERSION can fail. It names a layout
			// older than this type accepts, so the method stops before touching any member.
			if(BASEVERSION > cutVer)
			{
				// Returned before any member is created and before any nested load runs, so no
				// field of this object changes on this path.
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// Holds the result of whichever nested load runs. Its starting value is what the
			// method returns when the selector matches none of the ids below. An unrecognized
			// selector therefore counts as success, with nothing read.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Each branch below follows the same three steps: create the member if it is null,
			// load it with the shared buffer and the clamped version, and return at once if that
			// load fails. The ids are all distinct, so at most one branch matches. They are plain
			// ifs rather than else-ifs, however, so every comparison still runs after a match.
			if (selector==(Int64)(901))		// SC_PKG_GM_RSP
			{
				// An existing instance is reused rather than replaced. A second load with the same
				// selector therefore runs on the object left by the earlier call, not on a fresh
				// one.
				if (this.stGmRsp==null) this.stGmRsp = new SC_PKG_GM_RSP();
				// The clamped cutVer, not the caller's original value, is passed down, so the
				// nested type reads with the same version limit this method settled on. srcBuf is
				// passed on by ref, so every level shares one buffer variable.
				iRet = this.stGmRsp.load( ref srcBuf, cutVer);
				// On failure the nested error code is returned unchanged. Nothing here resets the
				// member or the buffer, so a caller that retries should not assume either is back
				// in its earlier state.
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			// 901 and 902 fill different fields, stGmRsp and stGmNotify, so loading the notify
			// never alters a previously loaded response, and the reverse also holds.
			if (selector==(Int64)(902))		// SC_PKG_GM_NOTIFY_RSP
			{
				if (this.stGmNotify==null) this.stGmNotify = new SC_PKG_GM_NOTIFY_RSP();
				iRet = this.stGmNotify.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			// The field stSetEncryptKey holds an SC_PKG_SET_KEY. This method only stores the
			// loaded value and does nothing further with it, exactly as in every other branch.
			if (selector==(Int64)(1000))		// SC_PKG_SET_KEY
			{
				if (this.stSetEncryptKey==null) this.stSetEncryptKey = new SC_PKG_SET_KEY();
				iRet = this.stSetEncryptKey.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			// The selector is compared as Int64 against ids widened by the cast. A selector
			// outside these exact values, including one beyond the 32-bit range, matches nothing
			// and falls through to success.
			if (selector==(Int64)(1002))		// SC_PKG_ACCOUNT_LOGIN_RSP
			{
				if (this.stAccountLoginRsp==null) this.stAccountLoginRsp = new SC_PKG_ACCOUNT_LOGIN_RSP();
				iRet = this.stAccountLoginRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			// Worked trace for selector 1004: the comparisons with 901 through 1002 all fail. This
			// branch creates stErrMSg if it is null and loads it. A failed load returns that error
			// at once. A successful one continues through the remaining comparisons, none of which
			// match, and the method ends by returning TDR_NO_ERROR.
			if (selector==(Int64)(1004))		// SC_PKG_NTF_ERRMSG
			{
				if (this.stErrMSg==null) this.stErrMSg = new SC_PKG_NTF_ERRMSG();
				iRet = this.stErrMSg.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			// This is the only branch whose member type carries the COMMON_PKG prefix instead of
			// SC_PKG. It is still created and loaded through the same load(ref, cutVer) call as
			// every other member.
			if (selector==(Int64)(1006))		// COMMON_PKG_ROLE_LOGIN_RSP
			{
				if (this.stRoleLoginRsp==null) this.stRoleLoginRsp = new COMMON_PKG_ROLE_LOGIN_RSP();
				iRet = this.stRoleLoginRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1008))		// SC_PKG_ROLE_INFO_RSP
			{
				if (this.stRoleInfoRsp==null) this.stRoleInfoRsp = new SC_PKG_ROLE_INFO_RSP();
				iRet = this.stRoleInfoRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1010))		// SC_PKG_RECONNECT_RSP
			{
				if (this.stReconnectRsp==null) this.stReconnectRsp = new SC_PKG_RECONNECT_RSP();
				iRet = this.stReconnectRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1012))		// SC_PKG_REPLACE_DUP_ACC_NTF
			{
				if (this.stReplaceDupAccNtf==null) this.stReplaceDupAccNtf = new SC_PKG_REPLACE_DUP_ACC_NTF();
				iRet = this.stReplaceDupAccNtf.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			// The field stSettleAcountRSP and its type SC_PKG_SETTLE_ACOUNT_RSP are spelled as
			// written, so search for the member by those exact names.
			if (selector==(Int64)(1014))		// SC_PKG_SETTLE_ACOUNT_RSP
			{
				if (this.stSettleAcountRSP==null) this.stSettleAcountRSP = new SC_PKG_SETTLE_ACOUNT_RSP();
				iRet = this.stSettleAcountRSP.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1016))		// SC_PKG_HP_QUERY_RSP
			{
				if (this.stHPQueryRSP==null) this.stHPQueryRSP = new SC_PKG_HP_QUERY_RSP();
				iRet = this.stHPQueryRSP.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1018))		// SC_PKG_HP_DEL_RSP
			{
				if (this.stHPDelRsp==null) this.stHPDelRsp = new SC_PKG_HP_DEL_RSP();
				iRet = this.stHPDelRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			// The field stGetFriendInfoRsq holds an SC_PKG_GET_FRIEND_LIST_RSP. Field and type
			// names differ here, so match this member by the type shown rather than by the field
			// name.
			if (selector==(Int64)(1020))		// SC_PKG_GET_FRIEND_LIST_RSP
			{
				if (this.stGetFriendInfoRsq==null) this.stGetFriendInfoRsq = new SC_PKG_GET_FRIEND_LIST_RSP();
				iRet = this.stGetFriendInfoRsq.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			// Id 1021 sits between the friend-list response at 1020 and the add-friend response at
			// 1023. The ids are not contiguous, so every message needs its own branch with its
			// exact id; no range test covers a group of them.
			if (selector==(Int64)(1021))		// SC_PKG_PLAYER_SHARE_DATA_SYNC
			{
				if (this.stPlayerShareData==null) this.stPlayerShareData = new SC_PKG_PLAYER_SHARE_DATA_SYNC();
				iRet = this.stPlayerShareData.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1023))		// SC_PKG_ADD_FRIEND_RSP
			{
				if (this.stAddFriendRsp==null) this.stAddFriendRsp = new SC_PKG_ADD_FRIEND_RSP();
				iRet = this.stAddFriendRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1027))		// SC_PKG_GOLD_PURCHASE_RSP
			{
				if (this.stGoldPurchaseRsp==null) this.stGoldPurchaseRsp = new SC_PKG_GOLD_PURCHASE_RSP();
				iRet = this.stGoldPurchaseRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1029))		// SC_PKG_PURCHASE_DIAMOND_RSP
			{
				if (this.stPurchaseDiamondRsp==null) this.stPurchaseDiamondRsp = new SC_PKG_PURCHASE_DIAMOND_RSP();
				iRet = this.stPurchaseDiamondRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1031))		// SC_PKG_ITEM_BUY_RSP
			{
				if (this.stItemBuyRsp==null) this.stItemBuyRsp = new SC_PKG_ITEM_BUY_RSP();
				iRet = this.stItemBuyRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1040))		// SC_PKG_BUY_HP_RSP
			{
				if (this.stBuyHPRsp==null) this.stBuyHPRsp = new SC_PKG_BUY_HP_RSP();
				iRet = this.stBuyHPRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1050))		// SC_PKG_HERO_BUY_RSP
			{
				if (this.stHeroBuyRsp==null) this.stHeroBuyRsp = new SC_PKG_HERO_BUY_RSP();
				iRet = this.stHeroBuyRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1054))		// SC_PKG_PLAYER_UP_GRADE_RSP
			{
				if (this.stPlayerUpgradeRsp==null) this.stPlayerUpgradeRsp = new SC_PKG_PLAYER_UP_GRADE_RSP();
				iRet = this.stPlayerUpgradeRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1056))		// SC_PKG_BUY_MOUNT_RSP
			{
				if (this.stBuyMountRsp==null) this.stBuyMountRsp = new SC_PKG_BUY_MOUNT_RSP();
				iRet = this.stBuyMountRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1092))		// SC_PKG_WEAPON_BUY_RSP
			{
				if (this.stWeaponBuyRsp==null) this.stWeaponBuyRsp = new SC_PKG_WEAPON_BUY_RSP();
				iRet = this.stWeaponBuyRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			// 1098 fills stChestOpenRsp and 1203 fills stChestOpenNewRsp. These are separate
			// members of separate types, so a load under one id leaves the other untouched.
			if (selector==(Int64)(1098))		// SC_PKG_CHEST_OPEN_RSP
			{
				if (this.stChestOpenRsp==null) this.stChestOpenRsp = new SC_PKG_CHEST_OPEN_RSP();
				iRet = this.stChestOpenRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1118))		// SC_PKG_LOTTERY_SHOP_BUY_RSP
			{
				if (this.stLotteryShopBuyRsp==null) this.stLotteryShopBuyRsp = new SC_PKG_LOTTERY_SHOP_BUY_RSP();
				iRet = this.stLotteryShopBuyRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1120))		// SC_PKG_DIR_LOGIN_RSP
			{
				if (this.stDirLoginRsp==null) this.stDirLoginRsp = new SC_PKG_DIR_LOGIN_RSP();
				iRet = this.stDirLoginRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1122))		// SC_PKG_REVIVAL_RSP
			{
				if (this.stRevivalRsp==null) this.stRevivalRsp = new SC_PKG_REVIVAL_RSP();
				iRet = this.stRevivalRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1125))		// SC_PKG_TASK_LIST_NOTIFY
			{
				if (this.stTaskListNotify==null) this.stTaskListNotify = new SC_PKG_TASK_LIST_NOTIFY();
				iRet = this.stTaskListNotify.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			// 1127 loads stTaskGetReward, while 1210 loads the separate stTaskGetRewardNew.
			// Changing the handling of one id does not affect the other.
			if (selector==(Int64)(1127))		// SC_PKG_TASK_GET_REWARD_RSP
			{
				if (this.stTaskGetReward==null) this.stTaskGetReward = new SC_PKG_TASK_GET_REWARD_RSP();
				iRet = this.stTaskGetReward.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			// 1131 and 1213 keep item-sell results in stItemSellRsp and stItemSellRspNew
			// respectively.
			if (selector==(Int64)(1131))		// SC_PKG_ITEM_SELL_RSP
			{
				if (this.stItemSellRsp==null) this.stItemSellRsp = new SC_PKG_ITEM_SELL_RSP();
				iRet = this.stItemSellRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1133))		// SC_PKG_GET_MAIL_ALL_RSP
			{
				if (this.stGetMailAllRsp==null) this.stGetMailAllRsp = new SC_PKG_GET_MAIL_ALL_RSP();
				iRet = this.stGetMailAllRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1135))		// SC_PKG_ADD_MAIL_RSP
			{
				if (this.stAddMailRsp==null) this.stAddMailRsp = new SC_PKG_ADD_MAIL_RSP();
				iRet = this.stAddMailRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1137))		// SC_PKG_FETCH_MAIL_RSP
			{
				if (this.stFetchMailRsp==null) this.stFetchMailRsp = new SC_PKG_FETCH_MAIL_RSP();
				iRet = this.stFetchMailRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			// 1138 is an add-mail notify, kept apart from the add-mail response at 1135. Each has
			// its own member, so after two loads both can be present on the same object.
			if (selector==(Int64)(1138))		// SC_PKG_ADD_MAIL_NOTIFY
			{
				if (this.stAddMailNotify==null) this.stAddMailNotify = new SC_PKG_ADD_MAIL_NOTIFY();
				iRet = this.stAddMailNotify.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1139))		// SC_PKG_DAILY_SIGN_NTF
			{
				if (this.stDailySignNotify==null) this.stDailySignNotify = new SC_PKG_DAILY_SIGN_NTF();
				iRet = this.stDailySignNotify.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1141))		// SC_PKG_DAILY_SIGN_RSP
			{
				if (this.stDailySignRsp==null) this.stDailySignRsp = new SC_PKG_DAILY_SIGN_RSP();
				iRet = this.stDailySignRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			// stGetMontlyDiamondNft at 1144 and stGetMonthlyDiamondRsp at 1148 are spelled
			// differently and are distinct fields of distinct types. An edit to one branch must
			// not be copied to the other on the basis of the similar names.
			if (selector==(Int64)(1144))		// SC_PKG_GET_MONTHLY_DIAMOND_NTF
			{
				if (this.stGetMontlyDiamondNft==null) this.stGetMontlyDiamondNft = new SC_PKG_GET_MONTHLY_DIAMOND_NTF();
				iRet = this.stGetMontlyDiamondNft.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1146))		// SC_PKG_BUY_MONTHLY_DIAMOND_RSP
			{
				if (this.stBuyMonthlyDiamondRsp==null) this.stBuyMonthlyDiamondRsp = new SC_PKG_BUY_MONTHLY_DIAMOND_RSP();
				iRet = this.stBuyMonthlyDiamondRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1148))		// SC_PKG_GET_MONTHLY_DIAMOND_RSP
			{
				if (this.stGetMonthlyDiamondRsp==null) this.stGetMonthlyDiamondRsp = new SC_PKG_GET_MONTHLY_DIAMOND_RSP();
				iRet = this.stGetMonthlyDiamondRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1150))		// SC_PKG_FETCH_ALL_MAIL_RSP
			{
				if (this.stFetchAllMailRsp==null) this.stFetchAllMailRsp = new SC_PKG_FETCH_ALL_MAIL_RSP();
				iRet = this.stFetchAllMailRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1151))		// SC_PKG_ROLE_LEVELUP_NTF
			{
				if (this.stRoleLevelupNotify==null) this.stRoleLevelupNotify = new SC_PKG_ROLE_LEVELUP_NTF();
				iRet = this.stRoleLevelupNotify.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1154))		// SC_PKG_TASK_CHECK_RSP
			{
				if (this.stTaskCheckRsp==null) this.stTaskCheckRsp = new SC_PKG_TASK_CHECK_RSP();
				iRet = this.stTaskCheckRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1155))		// SC_PKG_ROLE_EXP_NTF
			{
				if (this.stRoleExpNotify==null) this.stRoleExpNotify = new SC_PKG_ROLE_EXP_NTF();
				iRet = this.stRoleExpNotify.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1156))		// SC_PKG_ROLE_TITLE_NTF
			{
				if (this.stRoleTitleNotify==null) this.stRoleTitleNotify = new SC_PKG_ROLE_TITLE_NTF();
				iRet = this.stRoleTitleNotify.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1159))		// SC_PKG_TUTORIAL_CHECK_RSP
			{
				if (this.stTutorialCheckRsp==null) this.stTutorialCheckRsp = new SC_PKG_TUTORIAL_CHECK_RSP();
				iRet = this.stTutorialCheckRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1161))		// SC_PKG_EQUIP_COMPOSE_RSP
			{
				if (this.stEquipComposeRsp==null) this.stEquipComposeRsp = new SC_PKG_EQUIP_COMPOSE_RSP();
				iRet = this.stEquipComposeRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1163))		// SC_PKG_BILL_SHOW_RSP
			{
				if (this.stBillShowRsp==null) this.stBillShowRsp = new SC_PKG_BILL_SHOW_RSP();
				iRet = this.stBillShowRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1165))		// SC_PKG_UP_ORDER_RSP
			{
				if (this.stUpOrderRsp==null) this.stUpOrderRsp = new SC_PKG_UP_ORDER_RSP();
				iRet = this.stUpOrderRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1167))		// SC_PKG_UPGRADE_RSP
			{
				if (this.stUpgradeRsp==null) this.stUpgradeRsp = new SC_PKG_UPGRADE_RSP();
				iRet = this.stUpgradeRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			// 1169 fills stSelectItemRsp, and 1211 fills the separate stSelectItemRspNew.
			if (selector==(Int64)(1169))		// SC_PKG_SELECT_ITEM_RSP
			{
				if (this.stSelectItemRsp==null) this.stSelectItemRsp = new SC_PKG_SELECT_ITEM_RSP();
				iRet = this.stSelectItemRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1171))		// SC_PKG_MAP_DELOCK_RSP
			{
				if (this.stMapDeLockRsp==null) this.stMapDeLockRsp = new SC_PKG_MAP_DELOCK_RSP();
				iRet = this.stMapDeLockRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1173))		// SC_PKG_SET_HPSWITCH_RSP
			{
				if (this.stSetHpSwitchRsp==null) this.stSetHpSwitchRsp = new SC_PKG_SET_HPSWITCH_RSP();
				iRet = this.stSetHpSwitchRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1175))		// SC_PKG_GET_WEEKPRIZE_RSP
			{
				if (this.stGetWeekPrizeRsp==null) this.stGetWeekPrizeRsp = new SC_PKG_GET_WEEKPRIZE_RSP();
				iRet = this.stGetWeekPrizeRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1177))		// SC_PKG_CHAPTER_START_RSP
			{
				if (this.stChapterStartRsp==null) this.stChapterStartRsp = new SC_PKG_CHAPTER_START_RSP();
				iRet = this.stChapterStartRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1179))		// SC_PKG_BAG_EXPAND_RSP
			{
				if (this.stBagExpandRsp==null) this.stBagExpandRsp = new SC_PKG_BAG_EXPAND_RSP();
				iRet = this.stBagExpandRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1181))		// SC_PKG_CHAPTER_VERIFY_RSP
			{
				if (this.stChapterVerifyRsp==null) this.stChapterVerifyRsp = new SC_PKG_CHAPTER_VERIFY_RSP();
				iRet = this.stChapterVerifyRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1183))		// SC_PKG_SYS_UNLOCK_RSP
			{
				if (this.stSysUnlockRsp==null) this.stSysUnlockRsp = new SC_PKG_SYS_UNLOCK_RSP();
				iRet = this.stSysUnlockRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1185))		// SC_PKG_TUTORIAL_NOTIFY
			{
				if (this.stTutorialNotify==null) this.stTutorialNotify = new SC_PKG_TUTORIAL_NOTIFY();
				iRet = this.stTutorialNotify.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1188))		// SC_PKG_HAS_WEEK_PRIZE_RSP
			{
				if (this.stHasWeekPrizeRsp==null) this.stHasWeekPrizeRsp = new SC_PKG_HAS_WEEK_PRIZE_RSP();
				iRet = this.stHasWeekPrizeRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			// 1190 fills stPetUpgradeRsp, and 1215 fills the separate stPetUpgradeRspNew.
			if (selector==(Int64)(1190))		// SC_PKG_PET_UPGRADE_RSP
			{
				if (this.stPetUpgradeRsp==null) this.stPetUpgradeRsp = new SC_PKG_PET_UPGRADE_RSP();
				iRet = this.stPetUpgradeRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1192))		// SC_PKG_LOG_RSP
			{
				if (this.stLogRsp==null) this.stLogRsp = new SC_PKG_LOG_RSP();
				iRet = this.stLogRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1193))		// SC_PKG_LOGOUT_NOTIFY
			{
				if (this.stLogoutNotify==null) this.stLogoutNotify = new SC_PKG_LOGOUT_NOTIFY();
				iRet = this.stLogoutNotify.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1195))		// SC_PKG_CHAPTER_LOG_RSP
			{
				if (this.stChapterLogRsp==null) this.stChapterLogRsp = new SC_PKG_CHAPTER_LOG_RSP();
				iRet = this.stChapterLogRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			// 1196 fills stHeroBuyNewRsp, while 1050 earlier in the chain fills stHeroBuyRsp.
			// Loading either one neither clears nor updates the other, so both may hold data at
			// the same time.
			if (selector==(Int64)(1196))		// SC_PKG_HERO_BUY_NEW_RSP
			{
				if (this.stHeroBuyNewRsp==null) this.stHeroBuyNewRsp = new SC_PKG_HERO_BUY_NEW_RSP();
				iRet = this.stHeroBuyNewRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1198))		// SC_PKG_HERO_ADD_EXP_RSP
			{
				if (this.stAddExpRsp==null) this.stAddExpRsp = new SC_PKG_HERO_ADD_EXP_RSP();
				iRet = this.stAddExpRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1200))		// SC_PKG_HERO_STARUP_RSP
			{
				if (this.stStarupRsp==null) this.stStarupRsp = new SC_PKG_HERO_STARUP_RSP();
				iRet = this.stStarupRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1202))		// SC_PKG_HERO_COLORUP_RSP
			{
				if (this.stColorupRsp==null) this.stColorupRsp = new SC_PKG_HERO_COLORUP_RSP();
				iRet = this.stColorupRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1203))		// SC_PKG_CHEST_OPEN_NEW_RSP
			{
				if (this.stChestOpenNewRsp==null) this.stChestOpenNewRsp = new SC_PKG_CHEST_OPEN_NEW_RSP();
				iRet = this.stChestOpenNewRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1205))		// SC_PKG_EQUIP_UPGRADE_RSP
			{
				if (this.stEquipUpgradeRsp==null) this.stEquipUpgradeRsp = new SC_PKG_EQUIP_UPGRADE_RSP();
				iRet = this.stEquipUpgradeRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1207))		// SC_PKG_EQUIP_TAKEAPART_RSP
			{
				if (this.stEquipTakeApartRsp==null) this.stEquipTakeApartRsp = new SC_PKG_EQUIP_TAKEAPART_RSP();
				iRet = this.stEquipTakeApartRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			// Market shop buying appears under three ids, each with its own member: 1209 in
			// stMarketShopBuyRsp, 1214 in stMarketShopBuyRspNew and 1227 in stMarketMultiBuyRsp.
			// Only the member whose id equals the selector is created or read.
			if (selector==(Int64)(1209))		// SC_PKG_MARKET_SHOP_BUY_RSP
			{
				if (this.stMarketShopBuyRsp==null) this.stMarketShopBuyRsp = new SC_PKG_MARKET_SHOP_BUY_RSP();
				iRet = this.stMarketShopBuyRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1210))		// SC_PKG_TASK_GET_REWARD_NEW_RSP
			{
				if (this.stTaskGetRewardNew==null) this.stTaskGetRewardNew = new SC_PKG_TASK_GET_REWARD_NEW_RSP();
				iRet = this.stTaskGetRewardNew.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1211))		// SC_PKG_SELECT_ITEM_NEW_RSP
			{
				if (this.stSelectItemRspNew==null) this.stSelectItemRspNew = new SC_PKG_SELECT_ITEM_NEW_RSP();
				iRet = this.stSelectItemRspNew.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1213))		// SC_PKG_ITEM_SELL_NEW_RSP
			{
				if (this.stItemSellRspNew==null) this.stItemSellRspNew = new SC_PKG_ITEM_SELL_NEW_RSP();
				iRet = this.stItemSellRspNew.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1214))		// SC_PKG_MARKET_SHOP_BUY_NEW_RSP
			{
				if (this.stMarketShopBuyRspNew==null) this.stMarketShopBuyRspNew = new SC_PKG_MARKET_SHOP_BUY_NEW_RSP();
				iRet = this.stMarketShopBuyRspNew.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1215))		// SC_PKG_PET_UPGRADE_NEW_RSP
			{
				if (this.stPetUpgradeRspNew==null) this.stPetUpgradeRspNew = new SC_PKG_PET_UPGRADE_NEW_RSP();
				iRet = this.stPetUpgradeRspNew.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1217))		// SC_PKG_TASK_ACTIVITY_UPDATE_RSP
			{
				if (this.stTaskActivityUpdateRsp==null) this.stTaskActivityUpdateRsp = new SC_PKG_TASK_ACTIVITY_UPDATE_RSP();
				iRet = this.stTaskActivityUpdateRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1219))		// SC_PKG_MYSTERY_INFO_RSP
			{
				if (this.stMysteryInfoRsp==null) this.stMysteryInfoRsp = new SC_PKG_MYSTERY_INFO_RSP();
				iRet = this.stMysteryInfoRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1221))		// SC_PKG_TIME_MYSTERY_BUY_RSP
			{
				if (this.stTimeMysteryBuyRsp==null) this.stTimeMysteryBuyRsp = new SC_PKG_TIME_MYSTERY_BUY_RSP();
				iRet = this.stTimeMysteryBuyRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1223))		// SC_PKG_TIME_MYSTERY_FRESH_RSP
			{
				if (this.stTimeMysteryFreshRsp==null) this.stTimeMysteryFreshRsp = new SC_PKG_TIME_MYSTERY_FRESH_RSP();
				iRet = this.stTimeMysteryFreshRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1225))		// SC_PKG_CNT_MYSTERY_BUY_RSP
			{
				if (this.stCntMysteryBuyRsp==null) this.stCntMysteryBuyRsp = new SC_PKG_CNT_MYSTERY_BUY_RSP();
				iRet = this.stCntMysteryBuyRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1227))		// SC_PKG_MARKET_SHOP_MULTIBUY_RSP
			{
				if (this.stMarketMultiBuyRsp==null) this.stMarketMultiBuyRsp = new SC_PKG_MARKET_SHOP_MULTIBUY_RSP();
				iRet = this.stMarketMultiBuyRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1229))		// SC_PKG_HERO_LVLUP_RSP
			{
				if (this.stHeroLvlUpRsp==null) this.stHeroLvlUpRsp = new SC_PKG_HERO_LVLUP_RSP();
				iRet = this.stHeroLvlUpRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			// Id 1230 loads stTaskListAllNotify. This is a separate member from stTaskListNotify,
			// which 1125 loads, and neither load touches the other.
			if (selector==(Int64)(1230))		// SC_PKG_TASK_LIST_ALL_NOTIFY_RSP
			{
				if (this.stTaskListAllNotify==null) this.stTaskListAllNotify = new SC_PKG_TASK_LIST_ALL_NOTIFY_RSP();
				iRet = this.stTaskListAllNotify.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1232))		// SC_PKG_EQUIP_EAT_RSP
			{
				if (this.stEquipEatRsp==null) this.stEquipEatRsp = new SC_PKG_EQUIP_EAT_RSP();
				iRet = this.stEquipEatRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1234))		// SC_PKG_GET_ENDLESS_RANK_RSP
			{
				if (this.stGetEndlessRankRsp==null) this.stGetEndlessRankRsp = new SC_PKG_GET_ENDLESS_RANK_RSP();
				iRet = this.stGetEndlessRankRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1236))		// SC_PKG_GET_AWARD_LIST_RSP
			{
				if (this.stGetAwardListRsp==null) this.stGetAwardListRsp = new SC_PKG_GET_AWARD_LIST_RSP();
				iRet = this.stGetAwardListRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			// Roulette data is split across three ids: 1238 into stRouletteRsp, 1240 into
			// stRoulettePickRsp and 1250 into stRouletteInfoRsp. Each is matched by exact
			// equality, so this chain treats them as unrelated members.
			if (selector==(Int64)(1238))		// SC_PKG_ROULETTE_RSP
			{
				if (this.stRouletteRsp==null) this.stRouletteRsp = new SC_PKG_ROULETTE_RSP();
				iRet = this.stRouletteRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1240))		// SC_PKG_PICK_AWARD_RSP
			{
				if (this.stRoulettePickRsp==null) this.stRoulettePickRsp = new SC_PKG_PICK_AWARD_RSP();
				iRet = this.stRoulettePickRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			// The PVP ids from 1242 to 1258 are interleaved with other ids such as 1250 and 1254.
			// Each is found only by exact equality, so its position in this chain does not change
			// which member gets filled.
			if (selector==(Int64)(1242))		// SC_PKG_PVP_GET_INFO_RSP
			{
				if (this.stPvpGetInfoRsp==null) this.stPvpGetInfoRsp = new SC_PKG_PVP_GET_INFO_RSP();
				iRet = this.stPvpGetInfoRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1244))		// SC_PKG_PVP_START_MATCH_RSP
			{
				if (this.stPvpStartMatchRsp==null) this.stPvpStartMatchRsp = new SC_PKG_PVP_START_MATCH_RSP();
				iRet = this.stPvpStartMatchRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1246))		// SC_PKG_PVP_ENDGAME_RSP
			{
				if (this.stPvpEndGameRsp==null) this.stPvpEndGameRsp = new SC_PKG_PVP_ENDGAME_RSP();
				iRet = this.stPvpEndGameRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1248))		// SC_PKG_PVP_LOGOUT_RSP
			{
				if (this.stPvpLogoutRsp==null) this.stPvpLogoutRsp = new SC_PKG_PVP_LOGOUT_RSP();
				iRet = this.stPvpLogoutRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1250))		// SC_PKG_GET_ROULETTE_INFO_RSP
			{
				if (this.stRouletteInfoRsp==null) this.stRouletteInfoRsp = new SC_PKG_GET_ROULETTE_INFO_RSP();
				iRet = this.stRouletteInfoRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1254))		// SC_PKG_ACCOUNT_BIND_RSP
			{
				if (this.stAccBindRsp==null) this.stAccBindRsp = new SC_PKG_ACCOUNT_BIND_RSP();
				iRet = this.stAccBindRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1256))		// SC_PKG_SET_NICK_RSP
			{
				if (this.stSetNickRsp==null) this.stSetNickRsp = new SC_PKG_SET_NICK_RSP();
				iRet = this.stSetNickRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1258))		// SC_PKG_PVP_USEPROP_RSP
			{
				if (this.stPvpUsePropRsp==null) this.stPvpUsePropRsp = new SC_PKG_PVP_USEPROP_RSP();
				iRet = this.stPvpUsePropRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1260))		// SC_PKG_SYNC_DIAMOND_RSP
			{
				if (this.stSyncDiamondRsp==null) this.stSyncDiamondRsp = new SC_PKG_SYNC_DIAMOND_RSP();
				iRet = this.stSyncDiamondRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1262))		// SC_PKG_PAY_VERIFY_RSP
			{
				if (this.stPayVerifyRsp==null) this.stPayVerifyRsp = new SC_PKG_PAY_VERIFY_RSP();
				iRet = this.stPayVerifyRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			if (selector==(Int64)(1264))		// SC_PKG_DIAMOND_GET_RSP
			{
				if (this.stDiamondGetRsp==null) this.stDiamondGetRsp = new SC_PKG_DIAMOND_GET_RSP();
				iRet = this.stDiamondGetRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			// The heartbeat is handled like any other member: created on first use, reused
			// afterwards, and a failed load stops the method with that error.
			if (selector==(Int64)(1265))		// SC_PKG_HEARTBEAT
			{
				if (this.stHeartBeat==null) this.stHeartBeat = new SC_PKG_HEARTBEAT();
				iRet = this.stHeartBeat.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			// This is the last id checked. A selector above 1267, like any other id not listed,
			// falls through with iRet still at TDR_NO_ERROR.
			if (selector==(Int64)(1267))		// SC_PKG_REFRESH_WXTOKEN_RSP
			{
				if (this.stRefreshWxTokenRsp==null) this.stRefreshWxTokenRsp = new SC_PKG_REFRESH_WXTOKEN_RSP();
				iRet = this.stRefreshWxTokenRsp.load( ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
				
			// Every failed nested load has already returned, so iRet is always TDR_NO_ERROR here,
			// whether a branch ran successfully or no branch matched. The return value alone
			// cannot tell a caller which of these two cases happened.
			return iRet;
		}

	}
}
