/*
 * Holds one request message out of 85 possible kinds and routes each encoding step to the kind
 * picked by a caller-supplied Int64 selector. Each of construct, pack, unpack, load and visualize
 * has one overload that is a chain of if-tests. Each test pairs one selector number with one field
 * and passes the call to that field's method of the same name, returning its TdrError code.
 * construct, unpack and load create the field when it is null, while pack and visualize need it to
 * exist already. The byte-array overloads wrap the array in a TdrWriteBuf or TdrReadBuf and pass
 * it to the buffer overloads, which clamp the cut version first.
 */
using System;
using tsf4g_tdr_csharp;

namespace PKGMETA {
/// <summary>
/// Each call touches only the field that matches the selector passed to it. If one instance is
/// reused with different selectors, several fields can be non-null at once, and nothing here clears
/// the others. The selector is not stored in the object. Callers must pass pack or visualize the
/// same value they used with construct, unpack or load. Otherwise the call reads a different field
/// and may return TDR_ERR_ARG_IS_NULL. The class keeps one field per selector and does no
/// bookkeeping beyond that.
/// </summary>
public class CSPkgBody
{
    /// <summary>
    /// Sets all 85 message fields to null, so no message objects exist until construct, unpack or
    /// load runs with a selector, or a caller assigns a field directly. On a fresh instance, pack
    /// or visualize with any known selector returns TDR_ERR_ARG_IS_NULL, because neither of them
    /// creates fields. construct, unpack or load with a selector creates only that selector's
    /// field, never the others.
    /// </summary>
    public CSPkgBody ()
    {
        // These assignments follow the selector order of the dispatch chains below, from stGmReq
        // at 900 to stRefreshWxTokenReq at 1266. A new message kind needs a line here, a field at
        // the bottom, and a branch with the same selector in each of the five dispatch chains, or
        // the chains stop agreeing with each other.
        stGmReq = null;
        stAccountLoginReq = null;
        stHeartBeat = null;
        stRoleLoginReq = null;
        stRoleInfoReq = null;
        stReconnectReq = null;
        stLogoutReq = null;
        stSettleAcountReq = null;
        stHPQueryReq = null;
        stHPDelReq = null;
        stGetFriendInfoReq = null;
        stAddFriendReq = null;
        stGoldPurchaseReq = null;
        stPurchaseDiamondReq = null;
        stItemBuyReq = null;
        stBuyHPReq = null;
        stHeroBuyReq = null;
        stPlayerUpgradeReq = null;
        stBuyMountReq = null;
        stWeaponBuyReq = null;
        stChestOpenReq = null;
        stLotteryShopBuyReq = null;
        // stDirLoginReq is reset here like every other field. It only gets an object when selector
        // 1119 reaches construct, unpack or load, or when a caller assigns it.
        stDirLoginReq = null;
        stRevivalReq = null;
        stAddFrasForDebug = null;
        stTaskGetReward = null;
        stItemSellReq = null;
        stGetMailAllReq = null;
        stAddMailReq = null;
        stFetchMailReq = null;
        stDailySignReq = null;
        stBuyMonthlyDiamondReq = null;
        stGetMonthlyDiamondReq = null;
        stFetchAllMailReq = null;
        stTaskListReq = null;
        stTaskCheckReq = null;
        stTutorialFinishedReq = null;
        stTutorialCheckReq = null;
        stEquipComposeReq = null;
        stBillShowReq = null;
        stUpOrderReq = null;
        stUpgradeReq = null;
        stSelectItemReq = null;
        stMapDeLockReq = null;
        stSetHpSwitchReq = null;
        stGetWeekPrizeReq = null;
        stChapterStartReq = null;
        stBagExpandReq = null;
        stChapterVerifyReq = null;
        stSysUnlockReq = null;
        stTutorialReq = null;
        stPetUpgradeReq = null;
        stLogReq = null;
        stChapterLogReq = null;
        stAddExpReq = null;
        stStarupReq = null;
        stColorupReq = null;
        stEquipUpgradeReq = null;
        stEquipTakeApartReq = null;
        stMarketShopBuyReq = null;
        // stItemSellReqNew is a separate field from stItemSellReq two dozen lines above. Both
        // start null and are filled by different selectors, 1212 and 1130.
        stItemSellReqNew = null;
        stTaskActivityUpdateReq = null;
        stMysteryInfoReq = null;
        stTimeMysteryBuyReq = null;
        stTimeMysteryFreshReq = null;
        stCntMysteryBuyReq = null;
        stMarketShopMultiBuyReq = null;
        stHeroLvlUpReq = null;
        stEquipEatReq = null;
        stGetEndlessRankReq = null;
        stGetAwardListReq = null;
        stRouletteReq = null;
        stRoulettePickReq = null;
        stPvpGetInfoReq = null;
        stPvpStartMatchReq = null;
        stPvpEndGameReq = null;
        stPvpLogoutReq = null;
        stRouletteInfoReq = null;
        stAccBindReq = null;
        stSetNickReq = null;
        stPvpUsePropReq = null;
        stSyncDiamondReq = null;
        stPayVerifyReq = null;
        stDiamondGetReq = null;
        // This is the last of the 85 assignments. stRefreshWxTokenReq is also the last branch in
        // every dispatch chain, where selector 1266 matches it.
        stRefreshWxTokenReq = null;
    }
    /// <summary>
    /// Oldest cut version this body accepts. The buffer-based pack, unpack and load return
    /// TDR_ERR_CUTVER_TOO_SMALL when the clamped cutVer is below this value. The check runs before
    /// any field is created or read.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    /// <summary>
    /// Newest cut version. A requested cutVer of 0, or any value above this, is replaced by this
    /// value before dispatch. With both constants at 1, every request ends at version 1: a cutVer
    /// of 0 becomes 1, 7 becomes 1, and 1 stays 1. This clamped value is what each member's pack,
    /// unpack or load receives.
    /// </summary>
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Prepares the field picked by selector: it creates the field when it is null, then calls that
    /// field's own construct and returns its error code unchanged. An existing field is reused, not
    /// replaced, so what happens to data already in it depends on that type's construct. A selector
    /// that matches none of the 85 branches does nothing and returns TDR_NO_ERROR, so a wrong
    /// selector is not reported here. Calling construct before pack is one way to make sure the
    /// field exists, since pack never creates it.
    /// </summary>
    public TdrError.ErrorType construct(Int64 selector)
    {
        // Default result. It is returned unchanged when no branch below matches the selector, so
        // an unknown selector looks the same as success.
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        // Selector 900 is the lowest value in every chain. The rest run from 1001 to 1266 with
        // gaps, so values such as 1002 or 1020 match no branch and fall through to the final
        // return.
        if (900 == selector)
        {
            // Lazy creation: the null test keeps any object built earlier. Repeated construct
            // calls with 900 therefore act on one stGmReq instance, and any reference to it held
            // elsewhere stays valid.
            if (null == stGmReq) stGmReq = new CS_PKG_GM_REQ();
            ret = stGmReq.construct();
            // Both outcomes of this test return ret, so the method reports exactly what the
            // member's construct returned, success or failure.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // Selector 1001 pairs with stAccountLoginReq here and in pack, unpack, load and visualize.
        // A body built here can be packed and shown only because all five chains use the same
        // number for this field.
        if (1001 == selector)
        {
            if (null == stAccountLoginReq) stAccountLoginReq = new CS_PKG_ACCOUNT_LOGIN_REQ();
            ret = stAccountLoginReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // Selector 1003 selects stHeartBeat. In this first run the numbers step by 2 (1001, 1003,
        // 1005 and so on), so even values in between, such as 1004, reach the final return without
        // doing anything.
        if (1003 == selector)
        {
            if (null == stHeartBeat) stHeartBeat = new CS_PKG_HEARTBEAT();
            ret = stHeartBeat.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // Selector 1005 creates a COMMON_PKG_ROLE_LOGIN_REQ. It is the only field type here whose
        // name starts with COMMON_PKG_ rather than CS_PKG_, so a search for CS_PKG_ types will not
        // list it.
        if (1005 == selector)
        {
            if (null == stRoleLoginReq) stRoleLoginReq = new COMMON_PKG_ROLE_LOGIN_REQ();
            ret = stRoleLoginReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // Selector 1007 builds stRoleInfoReq. A later unpack or load with 1007 on the same
        // instance decodes into this same object instead of a new one.
        if (1007 == selector)
        {
            if (null == stRoleInfoReq) stRoleInfoReq = new CS_PKG_ROLE_INFO_REQ();
            ret = stRoleInfoReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1009 == selector)
        {
            if (null == stReconnectReq) stReconnectReq = new CS_PKG_RECONNECT_REQ();
            ret = stReconnectReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1011 == selector)
        {
            if (null == stLogoutReq) stLogoutReq = new CS_PKG_LOGOUT_REQ();
            ret = stLogoutReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1013 == selector)
        {
            if (null == stSettleAcountReq) stSettleAcountReq = new CS_PKG_SETTLE_ACOUNT_REQ();
            ret = stSettleAcountReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1015 == selector)
        {
            if (null == stHPQueryReq) stHPQueryReq = new CS_PKG_HP_QUERY_REQ();
            ret = stHPQueryReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1017 == selector)
        {
            if (null == stHPDelReq) stHPDelReq = new CS_PKG_HP_DEL_REQ();
            ret = stHPDelReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // Selector 1019 fills stGetFriendInfoReq, whose type is CS_PKG_GET_FRIEND_LIST_REQ. The
        // field name and the type name differ, so searching for one name will not turn up the
        // other.
        if (1019 == selector)
        {
            if (null == stGetFriendInfoReq) stGetFriendInfoReq = new CS_PKG_GET_FRIEND_LIST_REQ();
            ret = stGetFriendInfoReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // After 1019 the next selector is 1022, then 1026. Selectors 1020, 1021 and 1023 to 1025
        // have no branch and return TDR_NO_ERROR without creating anything.
        if (1022 == selector)
        {
            if (null == stAddFriendReq) stAddFriendReq = new CS_PKG_ADD_FRIEND_REQ();
            ret = stAddFriendReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1026 == selector)
        {
            if (null == stGoldPurchaseReq) stGoldPurchaseReq = new CS_PKG_GOLD_PURCHASE_REQ();
            ret = stGoldPurchaseReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1028 == selector)
        {
            if (null == stPurchaseDiamondReq) stPurchaseDiamondReq = new CS_PKG_PURCHASE_DIAMOND_REQ();
            ret = stPurchaseDiamondReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1030 == selector)
        {
            if (null == stItemBuyReq) stItemBuyReq = new CS_PKG_ITEM_BUY_REQ();
            ret = stItemBuyReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // Selector 1039 follows 1030. The gaps widen from here, through 1049, 1053, 1055, 1091 and
        // 1097, so the numbers cannot be derived from a fixed step.
        if (1039 == selector)
        {
            if (null == stBuyHPReq) stBuyHPReq = new CS_PKG_BUY_HP_REQ();
            ret = stBuyHPReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1049 == selector)
        {
            if (null == stHeroBuyReq) stHeroBuyReq = new CS_PKG_HERO_BUY_REQ();
            ret = stHeroBuyReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1053 == selector)
        {
            if (null == stPlayerUpgradeReq) stPlayerUpgradeReq = new CS_PKG_PLAYER_UP_GRADE_REQ();
            ret = stPlayerUpgradeReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1055 == selector)
        {
            if (null == stBuyMountReq) stBuyMountReq = new CS_PKG_BUY_MOUNT_REQ();
            ret = stBuyMountReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1091 == selector)
        {
            if (null == stWeaponBuyReq) stWeaponBuyReq = new CS_PKG_WEAPON_BUY_REQ();
            ret = stWeaponBuyReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1097 == selector)
        {
            if (null == stChestOpenReq) stChestOpenReq = new CS_PKG_CHEST_OPEN_REQ();
            ret = stChestOpenReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // The chain jumps from 1097 to 1117. The 19 values from 1098 to 1116 have no branch.
        if (1117 == selector)
        {
            if (null == stLotteryShopBuyReq) stLotteryShopBuyReq = new CS_PKG_LOTTERY_SHOP_BUY_REQ();
            ret = stLotteryShopBuyReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1119 == selector)
        {
            if (null == stDirLoginReq) stDirLoginReq = new CS_PKG_DIR_LOGIN_REQ();
            ret = stDirLoginReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1121 == selector)
        {
            if (null == stRevivalReq) stRevivalReq = new CS_PKG_REVIVAL_REQ();
            ret = stRevivalReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // Not every field name ends in Req: stAddFrasForDebug at 1123 and stTaskGetReward at 1126
        // are two examples. To find which field a selector uses, read the type in the branch
        // rather than relying on a naming pattern.
        if (1123 == selector)
        {
            if (null == stAddFrasForDebug) stAddFrasForDebug = new CS_PKG_ADD_FRAS_FOR_DEBUG_REQ();
            ret = stAddFrasForDebug.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1126 == selector)
        {
            if (null == stTaskGetReward) stTaskGetReward = new CS_PKG_TASK_GET_REWARD_REQ();
            ret = stTaskGetReward.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1130 == selector)
        {
            if (null == stItemSellReq) stItemSellReq = new CS_PKG_ITEM_SELL_REQ();
            ret = stItemSellReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // stGetMailAllReq at 1132 and stFetchAllMailReq at 1149 are distinct fields with distinct
        // types. Constructing one leaves the other as it was.
        if (1132 == selector)
        {
            if (null == stGetMailAllReq) stGetMailAllReq = new CS_PKG_GET_MAIL_ALL_REQ();
            ret = stGetMailAllReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1134 == selector)
        {
            if (null == stAddMailReq) stAddMailReq = new CS_PKG_ADD_MAIL_REQ();
            ret = stAddMailReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1136 == selector)
        {
            if (null == stFetchMailReq) stFetchMailReq = new CS_PKG_FETCH_MAIL_REQ();
            ret = stFetchMailReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // Selector 1140 comes right after 1136. Values 1137 to 1139 match nothing.
        if (1140 == selector)
        {
            if (null == stDailySignReq) stDailySignReq = new CS_PKG_DAILY_SIGN_REQ();
            ret = stDailySignReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1145 == selector)
        {
            if (null == stBuyMonthlyDiamondReq) stBuyMonthlyDiamondReq = new CS_PKG_BUY_MONTHLY_DIAMOND_REQ();
            ret = stBuyMonthlyDiamondReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1147 == selector)
        {
            if (null == stGetMonthlyDiamondReq) stGetMonthlyDiamondReq = new CS_PKG_GET_MONTHLY_DIAMOND_REQ();
            ret = stGetMonthlyDiamondReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1149 == selector)
        {
            if (null == stFetchAllMailReq) stFetchAllMailReq = new CS_PKG_FETCH_ALL_MAIL_REQ();
            ret = stFetchAllMailReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1152 == selector)
        {
            if (null == stTaskListReq) stTaskListReq = new CS_PKG_TASK_LIST_REQ();
            ret = stTaskListReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // Selectors 1152 and 1153 are adjacent, as are 1157 and 1158 below. The step between
        // branches is not fixed, so an off-by-one selector can land on a real but different field.
        if (1153 == selector)
        {
            if (null == stTaskCheckReq) stTaskCheckReq = new CS_PKG_TASK_CHECK_REQ();
            ret = stTaskCheckReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1157 == selector)
        {
            if (null == stTutorialFinishedReq) stTutorialFinishedReq = new CS_PKG_TUTORIAL_FINISHED_REQ();
            ret = stTutorialFinishedReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1158 == selector)
        {
            if (null == stTutorialCheckReq) stTutorialCheckReq = new CS_PKG_TUTORIAL_CHECK_REQ();
            ret = stTutorialCheckReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1160 == selector)
        {
            if (null == stEquipComposeReq) stEquipComposeReq = new CS_PKG_EQUIP_COMPOSE_REQ();
            ret = stEquipComposeReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1162 == selector)
        {
            if (null == stBillShowReq) stBillShowReq = new CS_PKG_BILL_SHOW_REQ();
            ret = stBillShowReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1164 == selector)
        {
            if (null == stUpOrderReq) stUpOrderReq = new CS_PKG_UP_ORDER_REQ();
            ret = stUpOrderReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1166 == selector)
        {
            if (null == stUpgradeReq) stUpgradeReq = new CS_PKG_UPGRADE_REQ();
            ret = stUpgradeReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1168 == selector)
        {
            if (null == stSelectItemReq) stSelectItemReq = new CS_PKG_SELECT_ITEM_REQ();
            ret = stSelectItemReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1170 == selector)
        {
            if (null == stMapDeLockReq) stMapDeLockReq = new CS_PKG_MAP_DELOCK_REQ();
            ret = stMapDeLockReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1172 == selector)
        {
            if (null == stSetHpSwitchReq) stSetHpSwitchReq = new CS_PKG_SET_HPSWITCH_REQ();
            ret = stSetHpSwitchReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1174 == selector)
        {
            if (null == stGetWeekPrizeReq) stGetWeekPrizeReq = new CS_PKG_GET_WEEKPRIZE_REQ();
            ret = stGetWeekPrizeReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1176 == selector)
        {
            if (null == stChapterStartReq) stChapterStartReq = new CS_PKG_CHAPTER_START_REQ();
            ret = stChapterStartReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1178 == selector)
        {
            if (null == stBagExpandReq) stBagExpandReq = new CS_PKG_BAG_EXPAND_REQ();
            ret = stBagExpandReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1180 == selector)
        {
            if (null == stChapterVerifyReq) stChapterVerifyReq = new CS_PKG_CHAPTER_VERIFY_REQ();
            ret = stChapterVerifyReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1182 == selector)
        {
            if (null == stSysUnlockReq) stSysUnlockReq = new CS_PKG_SYS_UNLOCK_REQ();
            ret = stSysUnlockReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1184 == selector)
        {
            if (null == stTutorialReq) stTutorialReq = new CS_PKG_TUTORIAL_REQ();
            ret = stTutorialReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // After 1184 the chain resumes at 1189. Values 1185 to 1188 fall through to the final
        // return.
        if (1189 == selector)
        {
            if (null == stPetUpgradeReq) stPetUpgradeReq = new CS_PKG_PET_UPGRADE_REQ();
            ret = stPetUpgradeReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1191 == selector)
        {
            if (null == stLogReq) stLogReq = new CS_PKG_LOG_REQ();
            ret = stLogReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1194 == selector)
        {
            if (null == stChapterLogReq) stChapterLogReq = new CS_PKG_CHAPTER_LOG_REQ();
            ret = stChapterLogReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1197 == selector)
        {
            if (null == stAddExpReq) stAddExpReq = new CS_PKG_HERO_ADD_EXP_REQ();
            ret = stAddExpReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1199 == selector)
        {
            if (null == stStarupReq) stStarupReq = new CS_PKG_HERO_STARUP_REQ();
            ret = stStarupReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1201 == selector)
        {
            if (null == stColorupReq) stColorupReq = new CS_PKG_HERO_COLORUP_REQ();
            ret = stColorupReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1204 == selector)
        {
            if (null == stEquipUpgradeReq) stEquipUpgradeReq = new CS_PKG_EQUIP_UPGRADE_REQ();
            ret = stEquipUpgradeReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1206 == selector)
        {
            if (null == stEquipTakeApartReq) stEquipTakeApartReq = new CS_PKG_EQUIP_TAKEAPART_REQ();
            ret = stEquipTakeApartReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1208 == selector)
        {
            if (null == stMarketShopBuyReq) stMarketShopBuyReq = new CS_PKG_MARKET_SHOP_BUY_REQ();
            ret = stMarketShopBuyReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // Selector 1212 creates stItemSellReqNew of type CS_PKG_ITEM_SELL_NEW_REQ. It is
        // independent of stItemSellReq at 1130, and both can be non-null on one instance.
        if (1212 == selector)
        {
            if (null == stItemSellReqNew) stItemSellReqNew = new CS_PKG_ITEM_SELL_NEW_REQ();
            ret = stItemSellReqNew.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1216 == selector)
        {
            if (null == stTaskActivityUpdateReq) stTaskActivityUpdateReq = new CS_PKG_TASK_ACTIVITY_UPDATE_REQ();
            ret = stTaskActivityUpdateReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1218 == selector)
        {
            if (null == stMysteryInfoReq) stMysteryInfoReq = new CS_PKG_MYSTERY_INFO_REQ();
            ret = stMysteryInfoReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1220 == selector)
        {
            if (null == stTimeMysteryBuyReq) stTimeMysteryBuyReq = new CS_PKG_TIME_MYSTERY_BUY_REQ();
            ret = stTimeMysteryBuyReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1222 == selector)
        {
            if (null == stTimeMysteryFreshReq) stTimeMysteryFreshReq = new CS_PKG_TIME_MYSTERY_FRESH_REQ();
            ret = stTimeMysteryFreshReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1224 == selector)
        {
            if (null == stCntMysteryBuyReq) stCntMysteryBuyReq = new CS_PKG_CNT_MYSTERY_BUY_REQ();
            ret = stCntMysteryBuyReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1226 == selector)
        {
            if (null == stMarketShopMultiBuyReq) stMarketShopMultiBuyReq = new CS_PKG_MARKET_SHOP_MULTIBUY_REQ();
            ret = stMarketShopMultiBuyReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // Selector 1228 is followed by 1231. Values 1229 and 1230 have no branch.
        if (1228 == selector)
        {
            if (null == stHeroLvlUpReq) stHeroLvlUpReq = new CS_PKG_HERO_LVLUP_REQ();
            ret = stHeroLvlUpReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1231 == selector)
        {
            if (null == stEquipEatReq) stEquipEatReq = new CS_PKG_EQUIP_EAT_REQ();
            ret = stEquipEatReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1233 == selector)
        {
            if (null == stGetEndlessRankReq) stGetEndlessRankReq = new CS_PKG_GET_ENDLESS_RANK_REQ();
            ret = stGetEndlessRankReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1235 == selector)
        {
            if (null == stGetAwardListReq) stGetAwardListReq = new CS_PKG_GET_AWARD_LIST_REQ();
            ret = stGetAwardListReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1237 == selector)
        {
            if (null == stRouletteReq) stRouletteReq = new CS_PKG_ROULETTE_REQ();
            ret = stRouletteReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // Selector 1239 fills stRoulettePickReq, whose type is CS_PKG_PICK_AWARD_REQ. Selector
        // 1249 further on fills stRouletteInfoReq, of type CS_PKG_GET_ROULETTE_INFO_REQ. Each
        // field name differs from its type name.
        if (1239 == selector)
        {
            if (null == stRoulettePickReq) stRoulettePickReq = new CS_PKG_PICK_AWARD_REQ();
            ret = stRoulettePickReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1241 == selector)
        {
            if (null == stPvpGetInfoReq) stPvpGetInfoReq = new CS_PKG_PVP_GET_INFO_REQ();
            ret = stPvpGetInfoReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1243 == selector)
        {
            if (null == stPvpStartMatchReq) stPvpStartMatchReq = new CS_PKG_PVP_START_MATCH_REQ();
            ret = stPvpStartMatchReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1245 == selector)
        {
            if (null == stPvpEndGameReq) stPvpEndGameReq = new CS_PKG_PVP_ENDGAME_REQ();
            ret = stPvpEndGameReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1247 == selector)
        {
            if (null == stPvpLogoutReq) stPvpLogoutReq = new CS_PKG_PVP_LOGOUT_REQ();
            ret = stPvpLogoutReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1249 == selector)
        {
            if (null == stRouletteInfoReq) stRouletteInfoReq = new CS_PKG_GET_ROULETTE_INFO_REQ();
            ret = stRouletteInfoReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // Selector 1253 follows 1249. Values 1250 to 1252 match nothing.
        if (1253 == selector)
        {
            if (null == stAccBindReq) stAccBindReq = new CS_PKG_ACCOUNT_BIND_REQ();
            ret = stAccBindReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1255 == selector)
        {
            if (null == stSetNickReq) stSetNickReq = new CS_PKG_SET_NICK_REQ();
            ret = stSetNickReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1257 == selector)
        {
            if (null == stPvpUsePropReq) stPvpUsePropReq = new CS_PKG_PVP_USEPROP_REQ();
            ret = stPvpUsePropReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1259 == selector)
        {
            if (null == stSyncDiamondReq) stSyncDiamondReq = new CS_PKG_SYNC_DIAMOND_REQ();
            ret = stSyncDiamondReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1261 == selector)
        {
            if (null == stPayVerifyReq) stPayVerifyReq = new CS_PKG_PAY_VERIFY_REQ();
            ret = stPayVerifyReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1263 == selector)
        {
            if (null == stDiamondGetReq) stDiamondGetReq = new CS_PKG_DIAMOND_GET_REQ();
            ret = stDiamondGetReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // Selector 1266 is the highest value checked. Any larger selector fails all 85 tests and
        // reaches the return below.
        if (1266 == selector)
        {
            if (null == stRefreshWxTokenReq) stRefreshWxTokenReq = new CS_PKG_REFRESH_WXTOKEN_REQ();
            ret = stRefreshWxTokenReq.construct();
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // Reached only when the selector matched no branch. ret still holds TDR_NO_ERROR and
        // nothing was created, so a caller that needs to catch an unknown selector must check it
        // separately.
        return ret;
    }
    /// <summary>
    /// Encodes the field chosen by selector into the caller's byte array. It checks the array and
    /// size, wraps them in a TdrWriteBuf, and runs the buffer-based pack. Only on success does it
    /// report back the buffer and the number of bytes written. On any error, buffer and usedSize
    /// keep the values the caller passed in. cutVer passes through unchanged here and is clamped
    /// inside the inner pack.
    /// </summary>
    public TdrError.ErrorType pack(Int64 selector, ref byte[] buffer
                                           , int size, ref int usedSize, uint cutVer)

    {
        // Rejects an empty array, or a size larger than the array. For example, with a 64-byte
        // array, size 100 fails and size 64 passes. GetLength(0) on a one-dimensional array is its
        // length. A null array makes this call throw NullReferenceException instead of returning a
        // code. Sizes of 0 or below pass this test and go on to the TdrWriteBuf constructor.
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

        // The write buffer is built over the caller's array with size as its second argument.
        // destBuf is local, so its state is lost after this method except for what the two lines
        // below copy out.
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        // Leaves version clamping, the null check on the selected field and selector matching to
        // the TdrWriteBuf overload.
        TdrError.ErrorType ret = pack(selector, ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == ret)
        {
            // buffer is reassigned from the write buffer's begin pointer. Afterwards the caller's
            // reference points at whatever array getBeginPtr returns.
            buffer = destBuf.getBeginPtr();
            // usedSize takes the write buffer's used size once the member's pack has advanced it.
            // This is the value to use as the encoded length.
            usedSize = destBuf.getUsedSize();
        }

        // On failure the error code comes back without touching buffer or usedSize. A usedSize
        // left over from an earlier call therefore stays as it was.
        return ret;
    }

    /// <summary>
    /// Writes only the field picked by selector. Unlike unpack and load, it never creates a missing
    /// field. The caller must have set it, through construct, unpack, load or direct assignment, or
    /// the result is TDR_ERR_ARG_IS_NULL. destBuf is passed by ref to the member's pack, which
    /// advances it. An unmatched selector writes nothing and returns TDR_NO_ERROR.
    /// </summary>
    public TdrError.ErrorType pack(Int64 selector, ref TdrWriteBuf destBuf, uint cutVer)
    {
        // Clamps cutVer to CURRVERSION when it is 0 or larger than CURRVERSION. With CURRVERSION
        // at 1, a cutVer of 3 becomes 1 and a cutVer of 0 becomes 1. Every member's pack receives
        // the clamped value.
        if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
        // Runs after clamping, so it compares BASEVERSION with the value just computed. With both
        // constants at 1, clamping yields 1 and this test passes. Because it comes before any
        // field is checked, a version error takes priority over a null-field error.
        if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

        // Stays TDR_NO_ERROR if no branch matches, which is how an unknown selector returns
        // success.
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        // Each branch tests one selector and returns whatever happens, so at most one field is
        // written per call, even when other fields on this instance are non-null.
        if (900 == selector)
        {
            // pack fails early with TDR_ERR_ARG_IS_NULL instead of creating a blank stGmReq. In
            // that case nothing is written to destBuf.
            if (null == stGmReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            // The member writes itself into destBuf at the clamped version, and its error code is
            // returned unchanged. Any bytes it wrote before failing stay in the buffer, but the
            // array overload then does not report usedSize.
            ret = stGmReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // Selector 1001 succeeds only if stAccountLoginReq already exists, from construct, unpack
        // or load with 1001 on this instance, or from direct assignment.
        if (1001 == selector)
        {
            if (null == stAccountLoginReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stAccountLoginReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1003 == selector)
        {
            if (null == stHeartBeat) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stHeartBeat.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // Selector 1005 packs the COMMON_PKG_ROLE_LOGIN_REQ object. unpack and load read selector
        // 1005 back into the same field type, so a packed body decodes the same way only when both
        // sides use 1005.
        if (1005 == selector)
        {
            if (null == stRoleLoginReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stRoleLoginReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1007 == selector)
        {
            if (null == stRoleInfoReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stRoleInfoReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1009 == selector)
        {
            if (null == stReconnectReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stReconnectReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1011 == selector)
        {
            if (null == stLogoutReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stLogoutReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1013 == selector)
        {
            if (null == stSettleAcountReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stSettleAcountReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1015 == selector)
        {
            if (null == stHPQueryReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stHPQueryReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1017 == selector)
        {
            if (null == stHPDelReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stHPDelReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // Selector 1019 writes stGetFriendInfoReq. Because pack does not create fields, passing
        // 1019 after building a different field returns TDR_ERR_ARG_IS_NULL instead of writing the
        // other field.
        if (1019 == selector)
        {
            if (null == stGetFriendInfoReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stGetFriendInfoReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1022 == selector)
        {
            if (null == stAddFriendReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stAddFriendReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1026 == selector)
        {
            if (null == stGoldPurchaseReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stGoldPurchaseReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1028 == selector)
        {
            if (null == stPurchaseDiamondReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stPurchaseDiamondReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1030 == selector)
        {
            if (null == stItemBuyReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stItemBuyReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1039 == selector)
        {
            if (null == stBuyHPReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stBuyHPReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1049 == selector)
        {
            if (null == stHeroBuyReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stHeroBuyReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1053 == selector)
        {
            if (null == stPlayerUpgradeReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stPlayerUpgradeReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1055 == selector)
        {
            if (null == stBuyMountReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stBuyMountReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // Selector 1091 writes stWeaponBuyReq. Like every branch, it returns right after the
        // member's pack, so one call never writes more than one field.
        if (1091 == selector)
        {
            if (null == stWeaponBuyReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stWeaponBuyReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1097 == selector)
        {
            if (null == stChestOpenReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stChestOpenReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1117 == selector)
        {
            if (null == stLotteryShopBuyReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stLotteryShopBuyReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1119 == selector)
        {
            if (null == stDirLoginReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stDirLoginReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1121 == selector)
        {
            if (null == stRevivalReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stRevivalReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1123 == selector)
        {
            if (null == stAddFrasForDebug) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stAddFrasForDebug.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1126 == selector)
        {
            if (null == stTaskGetReward) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stTaskGetReward.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1130 == selector)
        {
            if (null == stItemSellReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stItemSellReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1132 == selector)
        {
            if (null == stGetMailAllReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stGetMailAllReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1134 == selector)
        {
            if (null == stAddMailReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stAddMailReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1136 == selector)
        {
            if (null == stFetchMailReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stFetchMailReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1140 == selector)
        {
            if (null == stDailySignReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stDailySignReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1145 == selector)
        {
            if (null == stBuyMonthlyDiamondReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stBuyMonthlyDiamondReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1147 == selector)
        {
            if (null == stGetMonthlyDiamondReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stGetMonthlyDiamondReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1149 == selector)
        {
            if (null == stFetchAllMailReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stFetchAllMailReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1152 == selector)
        {
            if (null == stTaskListReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stTaskListReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // Selectors 1152 and 1153 choose different fields. An off-by-one selector here packs
        // stTaskCheckReq instead of stTaskListReq, or returns TDR_ERR_ARG_IS_NULL if that field is
        // unset.
        if (1153 == selector)
        {
            if (null == stTaskCheckReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stTaskCheckReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1157 == selector)
        {
            if (null == stTutorialFinishedReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stTutorialFinishedReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1158 == selector)
        {
            if (null == stTutorialCheckReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stTutorialCheckReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1160 == selector)
        {
            if (null == stEquipComposeReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stEquipComposeReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1162 == selector)
        {
            if (null == stBillShowReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stBillShowReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1164 == selector)
        {
            if (null == stUpOrderReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stUpOrderReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1166 == selector)
        {
            if (null == stUpgradeReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stUpgradeReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1168 == selector)
        {
            if (null == stSelectItemReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stSelectItemReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1170 == selector)
        {
            if (null == stMapDeLockReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stMapDeLockReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1172 == selector)
        {
            if (null == stSetHpSwitchReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stSetHpSwitchReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1174 == selector)
        {
            if (null == stGetWeekPrizeReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stGetWeekPrizeReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1176 == selector)
        {
            if (null == stChapterStartReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stChapterStartReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1178 == selector)
        {
            if (null == stBagExpandReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stBagExpandReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1180 == selector)
        {
            if (null == stChapterVerifyReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stChapterVerifyReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1182 == selector)
        {
            if (null == stSysUnlockReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stSysUnlockReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1184 == selector)
        {
            if (null == stTutorialReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stTutorialReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1189 == selector)
        {
            if (null == stPetUpgradeReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stPetUpgradeReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1191 == selector)
        {
            if (null == stLogReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stLogReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1194 == selector)
        {
            if (null == stChapterLogReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stChapterLogReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1197 == selector)
        {
            if (null == stAddExpReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stAddExpReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1199 == selector)
        {
            if (null == stStarupReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stStarupReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1201 == selector)
        {
            if (null == stColorupReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stColorupReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1204 == selector)
        {
            if (null == stEquipUpgradeReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stEquipUpgradeReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1206 == selector)
        {
            if (null == stEquipTakeApartReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stEquipTakeApartReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1208 == selector)
        {
            if (null == stMarketShopBuyReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stMarketShopBuyReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // stItemSellReqNew (1212) and stItemSellReq (1130) are packed by different selectors.
        // Using the wrong one either writes the other object or fails on null.
        if (1212 == selector)
        {
            if (null == stItemSellReqNew) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stItemSellReqNew.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1216 == selector)
        {
            if (null == stTaskActivityUpdateReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stTaskActivityUpdateReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1218 == selector)
        {
            if (null == stMysteryInfoReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stMysteryInfoReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1220 == selector)
        {
            if (null == stTimeMysteryBuyReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stTimeMysteryBuyReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1222 == selector)
        {
            if (null == stTimeMysteryFreshReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stTimeMysteryFreshReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1224 == selector)
        {
            if (null == stCntMysteryBuyReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stCntMysteryBuyReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1226 == selector)
        {
            if (null == stMarketShopMultiBuyReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stMarketShopMultiBuyReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1228 == selector)
        {
            if (null == stHeroLvlUpReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stHeroLvlUpReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1231 == selector)
        {
            if (null == stEquipEatReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stEquipEatReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1233 == selector)
        {
            if (null == stGetEndlessRankReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stGetEndlessRankReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1235 == selector)
        {
            if (null == stGetAwardListReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stGetAwardListReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1237 == selector)
        {
            if (null == stRouletteReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stRouletteReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1239 == selector)
        {
            if (null == stRoulettePickReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stRoulettePickReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // Selector 1241 writes stPvpGetInfoReq, and the neighbouring odd numbers up to 1249 cover
        // the other stPvp fields and stRouletteInfoReq. Each one must be set before it is packed.
        if (1241 == selector)
        {
            if (null == stPvpGetInfoReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stPvpGetInfoReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1243 == selector)
        {
            if (null == stPvpStartMatchReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stPvpStartMatchReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1245 == selector)
        {
            if (null == stPvpEndGameReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stPvpEndGameReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1247 == selector)
        {
            if (null == stPvpLogoutReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stPvpLogoutReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1249 == selector)
        {
            if (null == stRouletteInfoReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stRouletteInfoReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1253 == selector)
        {
            if (null == stAccBindReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stAccBindReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1255 == selector)
        {
            if (null == stSetNickReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stSetNickReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1257 == selector)
        {
            if (null == stPvpUsePropReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stPvpUsePropReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1259 == selector)
        {
            if (null == stSyncDiamondReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stSyncDiamondReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1261 == selector)
        {
            if (null == stPayVerifyReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stPayVerifyReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1263 == selector)
        {
            if (null == stDiamondGetReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stDiamondGetReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // Last branch. Selectors above 1266, or between the listed values, end at the return
        // below.
        if (1266 == selector)
        {
            if (null == stRefreshWxTokenReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = stRefreshWxTokenReq.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // Unmatched selector: destBuf is left untouched and TDR_NO_ERROR is returned, so the
        // result alone does not tell the caller that nothing was encoded.
        return ret;
    }

    /// <summary>
    /// Decodes bytes from the caller's array into the field chosen by selector. It checks the array
    /// as pack does, wraps it in a TdrReadBuf with size, runs the buffer-based unpack, and always
    /// copies the read buffer's used size into usedSize, whether or not decoding succeeded. buffer
    /// itself is never reassigned here, even though it is passed by ref.
    /// </summary>
    public TdrError.ErrorType unpack(Int64 selector, 
        ref byte[] buffer, 
        int size, ref int usedSize, uint cutVer)
    {
        // Same guard as pack. An empty array, or a size beyond the array's length, returns
        // TDR_ERR_INVALID_BUFFER_PARAMETER before anything is read, and usedSize is left as passed
        // in.
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        
        // The read buffer is local to this call, and only its used size is copied out. Its read
        // position is lost once this method returns.
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        // cutVer clamping, field creation and selector matching all happen in the TdrReadBuf
        // overload.
        TdrError.ErrorType ret = unpack(selector, ref srcBuf, cutVer);
        // Set even when ret is an error. After a failed decode, usedSize is whatever the read
        // buffer reports as used at that point, not a complete message length, so check ret before
        // relying on it.
        usedSize = srcBuf.getUsedSize();

        return ret;
    }
    /// <summary>
    /// Reads one message from srcBuf into the field for selector, creating the field when it is
    /// null. Unlike pack, a missing field is never an error here. An existing field object is
    /// reused, so any reference to it held elsewhere sees whatever the member's unpack writes into
    /// it. An unmatched selector reads nothing and returns TDR_NO_ERROR.
    /// </summary>
    public TdrError.ErrorType unpack(Int64 selector, ref TdrReadBuf srcBuf, uint cutVer)
    {
        // Same clamp as pack: 0, or any value above CURRVERSION, becomes CURRVERSION. A cutVer of
        // 0 therefore decodes at version 1.
        if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
        // Version errors return before any field is created, so a failed check leaves every field
        // as it was.
        if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        // Nothing in this method compares the bytes with the selector. The selector alone decides
        // which type decodes them, so it must match the selector used when the bytes were packed.
        if (900 == selector)
        {
            // Lazy creation lets unpack work on a fresh CSPkgBody without calling construct first.
            // The new object is not passed through construct before its unpack runs.
            if (null == stGmReq) stGmReq = new CS_PKG_GM_REQ();
            // srcBuf is passed by ref, so the member's unpack moves the shared read position
            // forward. The array overload later reports that position as usedSize.
            ret = stGmReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1001 == selector)
        {
            // Selector 1001 decodes into stAccountLoginReq. Decoding these bytes with any other
            // listed selector hands them to a different field type instead.
            if (null == stAccountLoginReq) stAccountLoginReq = new CS_PKG_ACCOUNT_LOGIN_REQ();
            ret = stAccountLoginReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1003 == selector)
        {
            if (null == stHeartBeat) stHeartBeat = new CS_PKG_HEARTBEAT();
            ret = stHeartBeat.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1005 == selector)
        {
            // Selector 1005 creates and decodes a COMMON_PKG_ROLE_LOGIN_REQ, the one field type
            // here without the CS_PKG_ prefix.
            if (null == stRoleLoginReq) stRoleLoginReq = new COMMON_PKG_ROLE_LOGIN_REQ();
            ret = stRoleLoginReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1007 == selector)
        {
            if (null == stRoleInfoReq) stRoleInfoReq = new CS_PKG_ROLE_INFO_REQ();
            ret = stRoleInfoReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1009 == selector)
        {
            if (null == stReconnectReq) stReconnectReq = new CS_PKG_RECONNECT_REQ();
            ret = stReconnectReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1011 == selector)
        {
            if (null == stLogoutReq) stLogoutReq = new CS_PKG_LOGOUT_REQ();
            ret = stLogoutReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1013 == selector)
        {
            if (null == stSettleAcountReq) stSettleAcountReq = new CS_PKG_SETTLE_ACOUNT_REQ();
            ret = stSettleAcountReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1015 == selector)
        {
            if (null == stHPQueryReq) stHPQueryReq = new CS_PKG_HP_QUERY_REQ();
            ret = stHPQueryReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1017 == selector)
        {
            if (null == stHPDelReq) stHPDelReq = new CS_PKG_HP_DEL_REQ();
            ret = stHPDelReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1019 == selector)
        {
            if (null == stGetFriendInfoReq) stGetFriendInfoReq = new CS_PKG_GET_FRIEND_LIST_REQ();
            ret = stGetFriendInfoReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1022 == selector)
        {
            if (null == stAddFriendReq) stAddFriendReq = new CS_PKG_ADD_FRIEND_REQ();
            ret = stAddFriendReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1026 == selector)
        {
            if (null == stGoldPurchaseReq) stGoldPurchaseReq = new CS_PKG_GOLD_PURCHASE_REQ();
            ret = stGoldPurchaseReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1028 == selector)
        {
            if (null == stPurchaseDiamondReq) stPurchaseDiamondReq = new CS_PKG_PURCHASE_DIAMOND_REQ();
            ret = stPurchaseDiamondReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1030 == selector)
        {
            if (null == stItemBuyReq) stItemBuyReq = new CS_PKG_ITEM_BUY_REQ();
            ret = stItemBuyReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // Selector 1039 decodes into stBuyHPReq and returns right after. At most one field changes
        // per call, and the others keep whatever they held.
        if (1039 == selector)
        {
            if (null == stBuyHPReq) stBuyHPReq = new CS_PKG_BUY_HP_REQ();
            ret = stBuyHPReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1049 == selector)
        {
            if (null == stHeroBuyReq) stHeroBuyReq = new CS_PKG_HERO_BUY_REQ();
            ret = stHeroBuyReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1053 == selector)
        {
            if (null == stPlayerUpgradeReq) stPlayerUpgradeReq = new CS_PKG_PLAYER_UP_GRADE_REQ();
            ret = stPlayerUpgradeReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1055 == selector)
        {
            if (null == stBuyMountReq) stBuyMountReq = new CS_PKG_BUY_MOUNT_REQ();
            ret = stBuyMountReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1091 == selector)
        {
            if (null == stWeaponBuyReq) stWeaponBuyReq = new CS_PKG_WEAPON_BUY_REQ();
            ret = stWeaponBuyReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1097 == selector)
        {
            if (null == stChestOpenReq) stChestOpenReq = new CS_PKG_CHEST_OPEN_REQ();
            ret = stChestOpenReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1117 == selector)
        {
            if (null == stLotteryShopBuyReq) stLotteryShopBuyReq = new CS_PKG_LOTTERY_SHOP_BUY_REQ();
            ret = stLotteryShopBuyReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1119 == selector)
        {
            if (null == stDirLoginReq) stDirLoginReq = new CS_PKG_DIR_LOGIN_REQ();
            ret = stDirLoginReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1121 == selector)
        {
            if (null == stRevivalReq) stRevivalReq = new CS_PKG_REVIVAL_REQ();
            ret = stRevivalReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1123 == selector)
        {
            if (null == stAddFrasForDebug) stAddFrasForDebug = new CS_PKG_ADD_FRAS_FOR_DEBUG_REQ();
            ret = stAddFrasForDebug.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1126 == selector)
        {
            if (null == stTaskGetReward) stTaskGetReward = new CS_PKG_TASK_GET_REWARD_REQ();
            ret = stTaskGetReward.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1130 == selector)
        {
            if (null == stItemSellReq) stItemSellReq = new CS_PKG_ITEM_SELL_REQ();
            ret = stItemSellReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1132 == selector)
        {
            if (null == stGetMailAllReq) stGetMailAllReq = new CS_PKG_GET_MAIL_ALL_REQ();
            ret = stGetMailAllReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1134 == selector)
        {
            if (null == stAddMailReq) stAddMailReq = new CS_PKG_ADD_MAIL_REQ();
            ret = stAddMailReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1136 == selector)
        {
            if (null == stFetchMailReq) stFetchMailReq = new CS_PKG_FETCH_MAIL_REQ();
            ret = stFetchMailReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1140 == selector)
        {
            if (null == stDailySignReq) stDailySignReq = new CS_PKG_DAILY_SIGN_REQ();
            ret = stDailySignReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1145 == selector)
        {
            if (null == stBuyMonthlyDiamondReq) stBuyMonthlyDiamondReq = new CS_PKG_BUY_MONTHLY_DIAMOND_REQ();
            ret = stBuyMonthlyDiamondReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1147 == selector)
        {
            if (null == stGetMonthlyDiamondReq) stGetMonthlyDiamondReq = new CS_PKG_GET_MONTHLY_DIAMOND_REQ();
            ret = stGetMonthlyDiamondReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1149 == selector)
        {
            if (null == stFetchAllMailReq) stFetchAllMailReq = new CS_PKG_FETCH_ALL_MAIL_REQ();
            ret = stFetchAllMailReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // Selectors 1152 and 1153 are adjacent here too. Decoding 1153 bytes as 1152 would hand
        // them to stTaskListReq instead.
        if (1152 == selector)
        {
            if (null == stTaskListReq) stTaskListReq = new CS_PKG_TASK_LIST_REQ();
            ret = stTaskListReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1153 == selector)
        {
            if (null == stTaskCheckReq) stTaskCheckReq = new CS_PKG_TASK_CHECK_REQ();
            ret = stTaskCheckReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1157 == selector)
        {
            if (null == stTutorialFinishedReq) stTutorialFinishedReq = new CS_PKG_TUTORIAL_FINISHED_REQ();
            ret = stTutorialFinishedReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1158 == selector)
        {
            if (null == stTutorialCheckReq) stTutorialCheckReq = new CS_PKG_TUTORIAL_CHECK_REQ();
            ret = stTutorialCheckReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1160 == selector)
        {
            if (null == stEquipComposeReq) stEquipComposeReq = new CS_PKG_EQUIP_COMPOSE_REQ();
            ret = stEquipComposeReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1162 == selector)
        {
            if (null == stBillShowReq) stBillShowReq = new CS_PKG_BILL_SHOW_REQ();
            ret = stBillShowReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1164 == selector)
        {
            if (null == stUpOrderReq) stUpOrderReq = new CS_PKG_UP_ORDER_REQ();
            ret = stUpOrderReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1166 == selector)
        {
            if (null == stUpgradeReq) stUpgradeReq = new CS_PKG_UPGRADE_REQ();
            ret = stUpgradeReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1168 == selector)
        {
            if (null == stSelectItemReq) stSelectItemReq = new CS_PKG_SELECT_ITEM_REQ();
            ret = stSelectItemReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1170 == selector)
        {
            if (null == stMapDeLockReq) stMapDeLockReq = new CS_PKG_MAP_DELOCK_REQ();
            ret = stMapDeLockReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1172 == selector)
        {
            if (null == stSetHpSwitchReq) stSetHpSwitchReq = new CS_PKG_SET_HPSWITCH_REQ();
            ret = stSetHpSwitchReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1174 == selector)
        {
            if (null == stGetWeekPrizeReq) stGetWeekPrizeReq = new CS_PKG_GET_WEEKPRIZE_REQ();
            ret = stGetWeekPrizeReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1176 == selector)
        {
            if (null == stChapterStartReq) stChapterStartReq = new CS_PKG_CHAPTER_START_REQ();
            ret = stChapterStartReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1178 == selector)
        {
            if (null == stBagExpandReq) stBagExpandReq = new CS_PKG_BAG_EXPAND_REQ();
            ret = stBagExpandReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1180 == selector)
        {
            if (null == stChapterVerifyReq) stChapterVerifyReq = new CS_PKG_CHAPTER_VERIFY_REQ();
            ret = stChapterVerifyReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1182 == selector)
        {
            if (null == stSysUnlockReq) stSysUnlockReq = new CS_PKG_SYS_UNLOCK_REQ();
            ret = stSysUnlockReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1184 == selector)
        {
            if (null == stTutorialReq) stTutorialReq = new CS_PKG_TUTORIAL_REQ();
            ret = stTutorialReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1189 == selector)
        {
            if (null == stPetUpgradeReq) stPetUpgradeReq = new CS_PKG_PET_UPGRADE_REQ();
            ret = stPetUpgradeReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1191 == selector)
        {
            if (null == stLogReq) stLogReq = new CS_PKG_LOG_REQ();
            ret = stLogReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1194 == selector)
        {
            if (null == stChapterLogReq) stChapterLogReq = new CS_PKG_CHAPTER_LOG_REQ();
            ret = stChapterLogReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1197 == selector)
        {
            if (null == stAddExpReq) stAddExpReq = new CS_PKG_HERO_ADD_EXP_REQ();
            ret = stAddExpReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1199 == selector)
        {
            if (null == stStarupReq) stStarupReq = new CS_PKG_HERO_STARUP_REQ();
            ret = stStarupReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1201 == selector)
        {
            if (null == stColorupReq) stColorupReq = new CS_PKG_HERO_COLORUP_REQ();
            ret = stColorupReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1204 == selector)
        {
            if (null == stEquipUpgradeReq) stEquipUpgradeReq = new CS_PKG_EQUIP_UPGRADE_REQ();
            ret = stEquipUpgradeReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1206 == selector)
        {
            if (null == stEquipTakeApartReq) stEquipTakeApartReq = new CS_PKG_EQUIP_TAKEAPART_REQ();
            ret = stEquipTakeApartReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1208 == selector)
        {
            if (null == stMarketShopBuyReq) stMarketShopBuyReq = new CS_PKG_MARKET_SHOP_BUY_REQ();
            ret = stMarketShopBuyReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // Selector 1212 decodes into stItemSellReqNew and leaves stItemSellReq, used by 1130,
        // unchanged.
        if (1212 == selector)
        {
            if (null == stItemSellReqNew) stItemSellReqNew = new CS_PKG_ITEM_SELL_NEW_REQ();
            ret = stItemSellReqNew.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1216 == selector)
        {
            if (null == stTaskActivityUpdateReq) stTaskActivityUpdateReq = new CS_PKG_TASK_ACTIVITY_UPDATE_REQ();
            ret = stTaskActivityUpdateReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1218 == selector)
        {
            if (null == stMysteryInfoReq) stMysteryInfoReq = new CS_PKG_MYSTERY_INFO_REQ();
            ret = stMysteryInfoReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1220 == selector)
        {
            if (null == stTimeMysteryBuyReq) stTimeMysteryBuyReq = new CS_PKG_TIME_MYSTERY_BUY_REQ();
            ret = stTimeMysteryBuyReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1222 == selector)
        {
            if (null == stTimeMysteryFreshReq) stTimeMysteryFreshReq = new CS_PKG_TIME_MYSTERY_FRESH_REQ();
            ret = stTimeMysteryFreshReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1224 == selector)
        {
            if (null == stCntMysteryBuyReq) stCntMysteryBuyReq = new CS_PKG_CNT_MYSTERY_BUY_REQ();
            ret = stCntMysteryBuyReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1226 == selector)
        {
            if (null == stMarketShopMultiBuyReq) stMarketShopMultiBuyReq = new CS_PKG_MARKET_SHOP_MULTIBUY_REQ();
            ret = stMarketShopMultiBuyReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1228 == selector)
        {
            if (null == stHeroLvlUpReq) stHeroLvlUpReq = new CS_PKG_HERO_LVLUP_REQ();
            ret = stHeroLvlUpReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1231 == selector)
        {
            if (null == stEquipEatReq) stEquipEatReq = new CS_PKG_EQUIP_EAT_REQ();
            ret = stEquipEatReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1233 == selector)
        {
            if (null == stGetEndlessRankReq) stGetEndlessRankReq = new CS_PKG_GET_ENDLESS_RANK_REQ();
            ret = stGetEndlessRankReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1235 == selector)
        {
            if (null == stGetAwardListReq) stGetAwardListReq = new CS_PKG_GET_AWARD_LIST_REQ();
            ret = stGetAwardListReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1237 == selector)
        {
            if (null == stRouletteReq) stRouletteReq = new CS_PKG_ROULETTE_REQ();
            ret = stRouletteReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1239 == selector)
        {
            if (null == stRoulettePickReq) stRoulettePickReq = new CS_PKG_PICK_AWARD_REQ();
            ret = stRoulettePickReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1241 == selector)
        {
            if (null == stPvpGetInfoReq) stPvpGetInfoReq = new CS_PKG_PVP_GET_INFO_REQ();
            ret = stPvpGetInfoReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1243 == selector)
        {
            if (null == stPvpStartMatchReq) stPvpStartMatchReq = new CS_PKG_PVP_START_MATCH_REQ();
            ret = stPvpStartMatchReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1245 == selector)
        {
            if (null == stPvpEndGameReq) stPvpEndGameReq = new CS_PKG_PVP_ENDGAME_REQ();
            ret = stPvpEndGameReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1247 == selector)
        {
            if (null == stPvpLogoutReq) stPvpLogoutReq = new CS_PKG_PVP_LOGOUT_REQ();
            ret = stPvpLogoutReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1249 == selector)
        {
            if (null == stRouletteInfoReq) stRouletteInfoReq = new CS_PKG_GET_ROULETTE_INFO_REQ();
            ret = stRouletteInfoReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1253 == selector)
        {
            if (null == stAccBindReq) stAccBindReq = new CS_PKG_ACCOUNT_BIND_REQ();
            ret = stAccBindReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1255 == selector)
        {
            if (null == stSetNickReq) stSetNickReq = new CS_PKG_SET_NICK_REQ();
            ret = stSetNickReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1257 == selector)
        {
            if (null == stPvpUsePropReq) stPvpUsePropReq = new CS_PKG_PVP_USEPROP_REQ();
            ret = stPvpUsePropReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1259 == selector)
        {
            if (null == stSyncDiamondReq) stSyncDiamondReq = new CS_PKG_SYNC_DIAMOND_REQ();
            ret = stSyncDiamondReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1261 == selector)
        {
            if (null == stPayVerifyReq) stPayVerifyReq = new CS_PKG_PAY_VERIFY_REQ();
            ret = stPayVerifyReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1263 == selector)
        {
            if (null == stDiamondGetReq) stDiamondGetReq = new CS_PKG_DIAMOND_GET_REQ();
            ret = stDiamondGetReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // Last branch, for 1266. Higher or unlisted selectors reach the return below without
        // touching srcBuf.
        if (1266 == selector)
        {
            if (null == stRefreshWxTokenReq) stRefreshWxTokenReq = new CS_PKG_REFRESH_WXTOKEN_REQ();
            ret = stRefreshWxTokenReq.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // Unmatched selector: no field is created, srcBuf is not advanced, and TDR_NO_ERROR is
        // returned.
        return ret;
    }
    /// <summary>
    /// Mirrors the unpack array overload but runs load instead. It checks the array and size, wraps
    /// them in a TdrReadBuf, runs the buffer-based load, and copies the used size out whether or
    /// not load succeeded.
    /// </summary>
    public TdrError.ErrorType load(Int64 selector, 
        ref byte[] buffer, 
        int size, ref int usedSize, uint cutVer)
    {
        // Same checks as unpack and pack: an empty array, or a size above the array length,
        // returns TDR_ERR_INVALID_BUFFER_PARAMETER and leaves usedSize untouched.
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        
        // A new read buffer is built per call, so the disableEndian call made by the inner load
        // applies to this local buffer only.
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType ret = load(selector, ref srcBuf, cutVer);
        // Copied even on failure, as in the unpack overload, so ret must be checked before
        // usedSize is treated as a message length.
        usedSize = srcBuf.getUsedSize();

        return ret;
    }
    /// <summary>
    /// Reads into the selected field as unpack does and creates it when null. It first calls
    /// disableEndian on srcBuf, then calls each member's load rather than unpack. srcBuf is passed
    /// by ref, so disableEndian acts on the caller's read buffer. An unmatched selector returns
    /// TDR_NO_ERROR after that call, having read nothing.
    /// </summary>
    public TdrError.ErrorType load(Int64 selector, ref TdrReadBuf srcBuf, uint cutVer)
    {
        // Runs before the version check, so disableEndian has been applied to srcBuf even when
        // this method then returns TDR_ERR_CUTVER_TOO_SMALL.
        srcBuf.disableEndian();      
        // Same clamp as pack and unpack: with CURRVERSION at 1, any cutVer of 0 or above 1 becomes
        // 1.
        if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
        // Checked before any field is created, so a version failure leaves all fields as they
        // were.
        if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (900 == selector)
        {
            // Like unpack, load creates a missing stGmReq, so it also works on a freshly
            // constructed body.
            if (null == stGmReq) stGmReq = new CS_PKG_GM_REQ();
            // The member's load is called, not its unpack. The byte layout it reads is decided by
            // that member type, together with the disableEndian call above.
            ret = stGmReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1001 == selector)
        {
            if (null == stAccountLoginReq) stAccountLoginReq = new CS_PKG_ACCOUNT_LOGIN_REQ();
            ret = stAccountLoginReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1003 == selector)
        {
            if (null == stHeartBeat) stHeartBeat = new CS_PKG_HEARTBEAT();
            ret = stHeartBeat.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // Selector 1005 loads into the COMMON_PKG_ROLE_LOGIN_REQ field, matching what unpack uses
        // for the same selector.
        if (1005 == selector)
        {
            if (null == stRoleLoginReq) stRoleLoginReq = new COMMON_PKG_ROLE_LOGIN_REQ();
            ret = stRoleLoginReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1007 == selector)
        {
            if (null == stRoleInfoReq) stRoleInfoReq = new CS_PKG_ROLE_INFO_REQ();
            ret = stRoleInfoReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1009 == selector)
        {
            if (null == stReconnectReq) stReconnectReq = new CS_PKG_RECONNECT_REQ();
            ret = stReconnectReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1011 == selector)
        {
            if (null == stLogoutReq) stLogoutReq = new CS_PKG_LOGOUT_REQ();
            ret = stLogoutReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1013 == selector)
        {
            if (null == stSettleAcountReq) stSettleAcountReq = new CS_PKG_SETTLE_ACOUNT_REQ();
            ret = stSettleAcountReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1015 == selector)
        {
            if (null == stHPQueryReq) stHPQueryReq = new CS_PKG_HP_QUERY_REQ();
            ret = stHPQueryReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1017 == selector)
        {
            if (null == stHPDelReq) stHPDelReq = new CS_PKG_HP_DEL_REQ();
            ret = stHPDelReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1019 == selector)
        {
            // Selector 1019 creates stGetFriendInfoReq as a CS_PKG_GET_FRIEND_LIST_REQ, the same
            // type construct and unpack use for 1019.
            if (null == stGetFriendInfoReq) stGetFriendInfoReq = new CS_PKG_GET_FRIEND_LIST_REQ();
            ret = stGetFriendInfoReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1022 == selector)
        {
            if (null == stAddFriendReq) stAddFriendReq = new CS_PKG_ADD_FRIEND_REQ();
            ret = stAddFriendReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1026 == selector)
        {
            if (null == stGoldPurchaseReq) stGoldPurchaseReq = new CS_PKG_GOLD_PURCHASE_REQ();
            ret = stGoldPurchaseReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1028 == selector)
        {
            if (null == stPurchaseDiamondReq) stPurchaseDiamondReq = new CS_PKG_PURCHASE_DIAMOND_REQ();
            ret = stPurchaseDiamondReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1030 == selector)
        {
            if (null == stItemBuyReq) stItemBuyReq = new CS_PKG_ITEM_BUY_REQ();
            ret = stItemBuyReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // Selector 1039 loads stBuyHPReq. Every branch returns right after its member's load, so
        // no two fields are read in one call.
        if (1039 == selector)
        {
            if (null == stBuyHPReq) stBuyHPReq = new CS_PKG_BUY_HP_REQ();
            ret = stBuyHPReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1049 == selector)
        {
            if (null == stHeroBuyReq) stHeroBuyReq = new CS_PKG_HERO_BUY_REQ();
            ret = stHeroBuyReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1053 == selector)
        {
            if (null == stPlayerUpgradeReq) stPlayerUpgradeReq = new CS_PKG_PLAYER_UP_GRADE_REQ();
            ret = stPlayerUpgradeReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1055 == selector)
        {
            if (null == stBuyMountReq) stBuyMountReq = new CS_PKG_BUY_MOUNT_REQ();
            ret = stBuyMountReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1091 == selector)
        {
            if (null == stWeaponBuyReq) stWeaponBuyReq = new CS_PKG_WEAPON_BUY_REQ();
            ret = stWeaponBuyReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1097 == selector)
        {
            if (null == stChestOpenReq) stChestOpenReq = new CS_PKG_CHEST_OPEN_REQ();
            ret = stChestOpenReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1117 == selector)
        {
            if (null == stLotteryShopBuyReq) stLotteryShopBuyReq = new CS_PKG_LOTTERY_SHOP_BUY_REQ();
            ret = stLotteryShopBuyReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1119 == selector)
        {
            if (null == stDirLoginReq) stDirLoginReq = new CS_PKG_DIR_LOGIN_REQ();
            ret = stDirLoginReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1121 == selector)
        {
            if (null == stRevivalReq) stRevivalReq = new CS_PKG_REVIVAL_REQ();
            ret = stRevivalReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1123 == selector)
        {
            if (null == stAddFrasForDebug) stAddFrasForDebug = new CS_PKG_ADD_FRAS_FOR_DEBUG_REQ();
            ret = stAddFrasForDebug.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1126 == selector)
        {
            if (null == stTaskGetReward) stTaskGetReward = new CS_PKG_TASK_GET_REWARD_REQ();
            ret = stTaskGetReward.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1130 == selector)
        {
            if (null == stItemSellReq) stItemSellReq = new CS_PKG_ITEM_SELL_REQ();
            ret = stItemSellReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1132 == selector)
        {
            if (null == stGetMailAllReq) stGetMailAllReq = new CS_PKG_GET_MAIL_ALL_REQ();
            ret = stGetMailAllReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1134 == selector)
        {
            if (null == stAddMailReq) stAddMailReq = new CS_PKG_ADD_MAIL_REQ();
            ret = stAddMailReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1136 == selector)
        {
            if (null == stFetchMailReq) stFetchMailReq = new CS_PKG_FETCH_MAIL_REQ();
            ret = stFetchMailReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1140 == selector)
        {
            if (null == stDailySignReq) stDailySignReq = new CS_PKG_DAILY_SIGN_REQ();
            ret = stDailySignReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1145 == selector)
        {
            if (null == stBuyMonthlyDiamondReq) stBuyMonthlyDiamondReq = new CS_PKG_BUY_MONTHLY_DIAMOND_REQ();
            ret = stBuyMonthlyDiamondReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1147 == selector)
        {
            if (null == stGetMonthlyDiamondReq) stGetMonthlyDiamondReq = new CS_PKG_GET_MONTHLY_DIAMOND_REQ();
            ret = stGetMonthlyDiamondReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1149 == selector)
        {
            if (null == stFetchAllMailReq) stFetchAllMailReq = new CS_PKG_FETCH_ALL_MAIL_REQ();
            ret = stFetchAllMailReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1152 == selector)
        {
            if (null == stTaskListReq) stTaskListReq = new CS_PKG_TASK_LIST_REQ();
            ret = stTaskListReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1153 == selector)
        {
            if (null == stTaskCheckReq) stTaskCheckReq = new CS_PKG_TASK_CHECK_REQ();
            ret = stTaskCheckReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1157 == selector)
        {
            if (null == stTutorialFinishedReq) stTutorialFinishedReq = new CS_PKG_TUTORIAL_FINISHED_REQ();
            ret = stTutorialFinishedReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1158 == selector)
        {
            if (null == stTutorialCheckReq) stTutorialCheckReq = new CS_PKG_TUTORIAL_CHECK_REQ();
            ret = stTutorialCheckReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1160 == selector)
        {
            if (null == stEquipComposeReq) stEquipComposeReq = new CS_PKG_EQUIP_COMPOSE_REQ();
            ret = stEquipComposeReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1162 == selector)
        {
            if (null == stBillShowReq) stBillShowReq = new CS_PKG_BILL_SHOW_REQ();
            ret = stBillShowReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1164 == selector)
        {
            if (null == stUpOrderReq) stUpOrderReq = new CS_PKG_UP_ORDER_REQ();
            ret = stUpOrderReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1166 == selector)
        {
            if (null == stUpgradeReq) stUpgradeReq = new CS_PKG_UPGRADE_REQ();
            ret = stUpgradeReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1168 == selector)
        {
            if (null == stSelectItemReq) stSelectItemReq = new CS_PKG_SELECT_ITEM_REQ();
            ret = stSelectItemReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1170 == selector)
        {
            if (null == stMapDeLockReq) stMapDeLockReq = new CS_PKG_MAP_DELOCK_REQ();
            ret = stMapDeLockReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1172 == selector)
        {
            if (null == stSetHpSwitchReq) stSetHpSwitchReq = new CS_PKG_SET_HPSWITCH_REQ();
            ret = stSetHpSwitchReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1174 == selector)
        {
            if (null == stGetWeekPrizeReq) stGetWeekPrizeReq = new CS_PKG_GET_WEEKPRIZE_REQ();
            ret = stGetWeekPrizeReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1176 == selector)
        {
            if (null == stChapterStartReq) stChapterStartReq = new CS_PKG_CHAPTER_START_REQ();
            ret = stChapterStartReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1178 == selector)
        {
            if (null == stBagExpandReq) stBagExpandReq = new CS_PKG_BAG_EXPAND_REQ();
            ret = stBagExpandReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1180 == selector)
        {
            if (null == stChapterVerifyReq) stChapterVerifyReq = new CS_PKG_CHAPTER_VERIFY_REQ();
            ret = stChapterVerifyReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1182 == selector)
        {
            if (null == stSysUnlockReq) stSysUnlockReq = new CS_PKG_SYS_UNLOCK_REQ();
            ret = stSysUnlockReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1184 == selector)
        {
            if (null == stTutorialReq) stTutorialReq = new CS_PKG_TUTORIAL_REQ();
            ret = stTutorialReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1189 == selector)
        {
            if (null == stPetUpgradeReq) stPetUpgradeReq = new CS_PKG_PET_UPGRADE_REQ();
            ret = stPetUpgradeReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1191 == selector)
        {
            if (null == stLogReq) stLogReq = new CS_PKG_LOG_REQ();
            ret = stLogReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1194 == selector)
        {
            if (null == stChapterLogReq) stChapterLogReq = new CS_PKG_CHAPTER_LOG_REQ();
            ret = stChapterLogReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1197 == selector)
        {
            if (null == stAddExpReq) stAddExpReq = new CS_PKG_HERO_ADD_EXP_REQ();
            ret = stAddExpReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1199 == selector)
        {
            if (null == stStarupReq) stStarupReq = new CS_PKG_HERO_STARUP_REQ();
            ret = stStarupReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1201 == selector)
        {
            if (null == stColorupReq) stColorupReq = new CS_PKG_HERO_COLORUP_REQ();
            ret = stColorupReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1204 == selector)
        {
            if (null == stEquipUpgradeReq) stEquipUpgradeReq = new CS_PKG_EQUIP_UPGRADE_REQ();
            ret = stEquipUpgradeReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1206 == selector)
        {
            if (null == stEquipTakeApartReq) stEquipTakeApartReq = new CS_PKG_EQUIP_TAKEAPART_REQ();
            ret = stEquipTakeApartReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1208 == selector)
        {
            if (null == stMarketShopBuyReq) stMarketShopBuyReq = new CS_PKG_MARKET_SHOP_BUY_REQ();
            ret = stMarketShopBuyReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1212 == selector)
        {
            // Selector 1212 loads stItemSellReqNew, and 1130 loads stItemSellReq. The two are
            // never filled by the same call.
            if (null == stItemSellReqNew) stItemSellReqNew = new CS_PKG_ITEM_SELL_NEW_REQ();
            ret = stItemSellReqNew.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1216 == selector)
        {
            if (null == stTaskActivityUpdateReq) stTaskActivityUpdateReq = new CS_PKG_TASK_ACTIVITY_UPDATE_REQ();
            ret = stTaskActivityUpdateReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1218 == selector)
        {
            if (null == stMysteryInfoReq) stMysteryInfoReq = new CS_PKG_MYSTERY_INFO_REQ();
            ret = stMysteryInfoReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1220 == selector)
        {
            if (null == stTimeMysteryBuyReq) stTimeMysteryBuyReq = new CS_PKG_TIME_MYSTERY_BUY_REQ();
            ret = stTimeMysteryBuyReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1222 == selector)
        {
            if (null == stTimeMysteryFreshReq) stTimeMysteryFreshReq = new CS_PKG_TIME_MYSTERY_FRESH_REQ();
            ret = stTimeMysteryFreshReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1224 == selector)
        {
            if (null == stCntMysteryBuyReq) stCntMysteryBuyReq = new CS_PKG_CNT_MYSTERY_BUY_REQ();
            ret = stCntMysteryBuyReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1226 == selector)
        {
            if (null == stMarketShopMultiBuyReq) stMarketShopMultiBuyReq = new CS_PKG_MARKET_SHOP_MULTIBUY_REQ();
            ret = stMarketShopMultiBuyReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1228 == selector)
        {
            if (null == stHeroLvlUpReq) stHeroLvlUpReq = new CS_PKG_HERO_LVLUP_REQ();
            ret = stHeroLvlUpReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1231 == selector)
        {
            if (null == stEquipEatReq) stEquipEatReq = new CS_PKG_EQUIP_EAT_REQ();
            ret = stEquipEatReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1233 == selector)
        {
            if (null == stGetEndlessRankReq) stGetEndlessRankReq = new CS_PKG_GET_ENDLESS_RANK_REQ();
            ret = stGetEndlessRankReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1235 == selector)
        {
            if (null == stGetAwardListReq) stGetAwardListReq = new CS_PKG_GET_AWARD_LIST_REQ();
            ret = stGetAwardListReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1237 == selector)
        {
            if (null == stRouletteReq) stRouletteReq = new CS_PKG_ROULETTE_REQ();
            ret = stRouletteReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1239 == selector)
        {
            if (null == stRoulettePickReq) stRoulettePickReq = new CS_PKG_PICK_AWARD_REQ();
            ret = stRoulettePickReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1241 == selector)
        {
            if (null == stPvpGetInfoReq) stPvpGetInfoReq = new CS_PKG_PVP_GET_INFO_REQ();
            ret = stPvpGetInfoReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1243 == selector)
        {
            if (null == stPvpStartMatchReq) stPvpStartMatchReq = new CS_PKG_PVP_START_MATCH_REQ();
            ret = stPvpStartMatchReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1245 == selector)
        {
            if (null == stPvpEndGameReq) stPvpEndGameReq = new CS_PKG_PVP_ENDGAME_REQ();
            ret = stPvpEndGameReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1247 == selector)
        {
            if (null == stPvpLogoutReq) stPvpLogoutReq = new CS_PKG_PVP_LOGOUT_REQ();
            ret = stPvpLogoutReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1249 == selector)
        {
            if (null == stRouletteInfoReq) stRouletteInfoReq = new CS_PKG_GET_ROULETTE_INFO_REQ();
            ret = stRouletteInfoReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1253 == selector)
        {
            if (null == stAccBindReq) stAccBindReq = new CS_PKG_ACCOUNT_BIND_REQ();
            ret = stAccBindReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1255 == selector)
        {
            if (null == stSetNickReq) stSetNickReq = new CS_PKG_SET_NICK_REQ();
            ret = stSetNickReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1257 == selector)
        {
            if (null == stPvpUsePropReq) stPvpUsePropReq = new CS_PKG_PVP_USEPROP_REQ();
            ret = stPvpUsePropReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1259 == selector)
        {
            if (null == stSyncDiamondReq) stSyncDiamondReq = new CS_PKG_SYNC_DIAMOND_REQ();
            ret = stSyncDiamondReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1261 == selector)
        {
            if (null == stPayVerifyReq) stPayVerifyReq = new CS_PKG_PAY_VERIFY_REQ();
            ret = stPayVerifyReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        if (1263 == selector)
        {
            if (null == stDiamondGetReq) stDiamondGetReq = new CS_PKG_DIAMOND_GET_REQ();
            ret = stDiamondGetReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // Final branch, for selector 1266. Anything not matched by now falls through.
        if (1266 == selector)
        {
            if (null == stRefreshWxTokenReq) stRefreshWxTokenReq = new CS_PKG_REFRESH_WXTOKEN_REQ();
            ret = stRefreshWxTokenReq.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            return ret;
        }
        // Unmatched selector: srcBuf was only changed by disableEndian, no field was created, and
        // TDR_NO_ERROR is returned.
        return ret;
    }

    /// <summary>
    /// Private helper that renders into a fresh TdrVisualBuf and returns its text through buffer.
    /// buffer is assigned even when the buffer-based visualize fails. It may then hold partial
    /// output, such as only the bracketed field name, next to an error code.
    /// </summary>
    private TdrError.ErrorType visualize(Int64 selector, ref string buffer, int indent, char separator)
    {
        // A new visual buffer is used per call, so the text handed back holds only this body's
        // output.
        TdrVisualBuf destBuf = new TdrVisualBuf();
        // A negative indent passes through unchanged, per the childIndent rule in the overload
        // below.
        TdrError.ErrorType ret = visualize(selector, ref destBuf, indent, separator);
        // Runs whatever ret is. The caller gets the text produced so far, along with the error
        // code.
        buffer = destBuf.getVisualBuf();

        return ret;
    }

    /// <summary>
    /// Writes a text view of the selected field. First comes a header holding the field name in
    /// brackets at indent, then the field's own visualize at childIndent. A null field returns
    /// TDR_ERR_ARG_IS_NULL before anything is printed. An unmatched selector prints nothing and
    /// returns TDR_NO_ERROR. No cut version is involved here.
    /// </summary>
    public TdrError.ErrorType visualize(Int64 selector, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        // Stays TDR_NO_ERROR when no branch matches, so an unknown selector produces empty output
        // with a success code.
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        // A negative indent is passed down unchanged. Otherwise the child goes one level deeper:
        // indent 2 prints the header at 2 and the member at 3, while indent -1 gives -1 to both.
        int childIndent = (0 > indent) ? indent : indent + 1;
        if (900 == selector)
        {
            // Unlike unpack and load, visualize does not create the field, so it cannot show a
            // body whose field for this selector was never filled.
            if (null == stGmReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            // The header text is the field name in brackets, such as [stGmReq] for selector 900,
            // printed before the member so the output shows which branch was taken.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGmReq]", true);
            // If the header cannot be written, the member is skipped and the header's error is
            // returned.
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            // The member's result is returned directly. The header has already been written, even
            // if this call fails.
            ret = stGmReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1001 == selector)
        {
            if (null == stAccountLoginReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAccountLoginReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stAccountLoginReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1003 == selector)
        {
            if (null == stHeartBeat) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stHeartBeat]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stHeartBeat.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        // Selector 1005 labels its output [stRoleLoginReq]. The label uses the field name, not the
        // COMMON_PKG_ROLE_LOGIN_REQ type name.
        if (1005 == selector)
        {
            if (null == stRoleLoginReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRoleLoginReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stRoleLoginReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1007 == selector)
        {
            if (null == stRoleInfoReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRoleInfoReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stRoleInfoReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1009 == selector)
        {
            if (null == stReconnectReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stReconnectReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stReconnectReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1011 == selector)
        {
            if (null == stLogoutReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stLogoutReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stLogoutReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1013 == selector)
        {
            if (null == stSettleAcountReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSettleAcountReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stSettleAcountReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1015 == selector)
        {
            if (null == stHPQueryReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stHPQueryReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stHPQueryReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1017 == selector)
        {
            if (null == stHPDelReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stHPDelReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stHPDelReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        // Selector 1019 prints the header [stGetFriendInfoReq], the field name, while the object
        // below it is a CS_PKG_GET_FRIEND_LIST_REQ.
        if (1019 == selector)
        {
            if (null == stGetFriendInfoReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGetFriendInfoReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stGetFriendInfoReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1022 == selector)
        {
            if (null == stAddFriendReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAddFriendReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stAddFriendReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1026 == selector)
        {
            if (null == stGoldPurchaseReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGoldPurchaseReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stGoldPurchaseReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1028 == selector)
        {
            if (null == stPurchaseDiamondReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPurchaseDiamondReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stPurchaseDiamondReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1030 == selector)
        {
            if (null == stItemBuyReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stItemBuyReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stItemBuyReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        // Selector 1039 prints [stBuyHPReq] followed by that object. As in every branch, the null
        // check comes first, so an unset field produces no header.
        if (1039 == selector)
        {
            if (null == stBuyHPReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBuyHPReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stBuyHPReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1049 == selector)
        {
            if (null == stHeroBuyReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stHeroBuyReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stHeroBuyReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1053 == selector)
        {
            if (null == stPlayerUpgradeReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPlayerUpgradeReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stPlayerUpgradeReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1055 == selector)
        {
            if (null == stBuyMountReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBuyMountReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stBuyMountReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1091 == selector)
        {
            if (null == stWeaponBuyReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWeaponBuyReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stWeaponBuyReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1097 == selector)
        {
            if (null == stChestOpenReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stChestOpenReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stChestOpenReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1117 == selector)
        {
            if (null == stLotteryShopBuyReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stLotteryShopBuyReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stLotteryShopBuyReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1119 == selector)
        {
            if (null == stDirLoginReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDirLoginReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stDirLoginReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1121 == selector)
        {
            if (null == stRevivalReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRevivalReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stRevivalReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1123 == selector)
        {
            if (null == stAddFrasForDebug) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAddFrasForDebug]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stAddFrasForDebug.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1126 == selector)
        {
            if (null == stTaskGetReward) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTaskGetReward]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stTaskGetReward.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1130 == selector)
        {
            if (null == stItemSellReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stItemSellReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stItemSellReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1132 == selector)
        {
            if (null == stGetMailAllReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGetMailAllReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stGetMailAllReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1134 == selector)
        {
            if (null == stAddMailReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAddMailReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stAddMailReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1136 == selector)
        {
            if (null == stFetchMailReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFetchMailReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stFetchMailReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1140 == selector)
        {
            if (null == stDailySignReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDailySignReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stDailySignReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1145 == selector)
        {
            if (null == stBuyMonthlyDiamondReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBuyMonthlyDiamondReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stBuyMonthlyDiamondReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1147 == selector)
        {
            if (null == stGetMonthlyDiamondReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGetMonthlyDiamondReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stGetMonthlyDiamondReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1149 == selector)
        {
            if (null == stFetchAllMailReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFetchAllMailReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stFetchAllMailReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1152 == selector)
        {
            if (null == stTaskListReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTaskListReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stTaskListReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1153 == selector)
        {
            if (null == stTaskCheckReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTaskCheckReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stTaskCheckReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1157 == selector)
        {
            if (null == stTutorialFinishedReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTutorialFinishedReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stTutorialFinishedReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1158 == selector)
        {
            if (null == stTutorialCheckReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTutorialCheckReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stTutorialCheckReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1160 == selector)
        {
            if (null == stEquipComposeReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stEquipComposeReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stEquipComposeReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1162 == selector)
        {
            if (null == stBillShowReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBillShowReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stBillShowReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1164 == selector)
        {
            if (null == stUpOrderReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stUpOrderReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stUpOrderReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1166 == selector)
        {
            if (null == stUpgradeReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stUpgradeReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stUpgradeReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1168 == selector)
        {
            if (null == stSelectItemReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSelectItemReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stSelectItemReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1170 == selector)
        {
            if (null == stMapDeLockReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMapDeLockReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stMapDeLockReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1172 == selector)
        {
            if (null == stSetHpSwitchReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSetHpSwitchReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stSetHpSwitchReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1174 == selector)
        {
            if (null == stGetWeekPrizeReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGetWeekPrizeReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stGetWeekPrizeReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1176 == selector)
        {
            if (null == stChapterStartReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stChapterStartReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stChapterStartReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1178 == selector)
        {
            if (null == stBagExpandReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBagExpandReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stBagExpandReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1180 == selector)
        {
            if (null == stChapterVerifyReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stChapterVerifyReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stChapterVerifyReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1182 == selector)
        {
            if (null == stSysUnlockReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSysUnlockReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stSysUnlockReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1184 == selector)
        {
            if (null == stTutorialReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTutorialReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stTutorialReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1189 == selector)
        {
            if (null == stPetUpgradeReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPetUpgradeReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stPetUpgradeReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1191 == selector)
        {
            if (null == stLogReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stLogReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stLogReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1194 == selector)
        {
            if (null == stChapterLogReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stChapterLogReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stChapterLogReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1197 == selector)
        {
            if (null == stAddExpReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAddExpReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stAddExpReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1199 == selector)
        {
            if (null == stStarupReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stStarupReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stStarupReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1201 == selector)
        {
            if (null == stColorupReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stColorupReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stColorupReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1204 == selector)
        {
            if (null == stEquipUpgradeReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stEquipUpgradeReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stEquipUpgradeReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1206 == selector)
        {
            if (null == stEquipTakeApartReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stEquipTakeApartReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stEquipTakeApartReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1208 == selector)
        {
            if (null == stMarketShopBuyReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMarketShopBuyReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stMarketShopBuyReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        // Selector 1212 labels its output [stItemSellReqNew], which keeps it distinct from
        // [stItemSellReq] printed for 1130.
        if (1212 == selector)
        {
            if (null == stItemSellReqNew) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stItemSellReqNew]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stItemSellReqNew.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1216 == selector)
        {
            if (null == stTaskActivityUpdateReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTaskActivityUpdateReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stTaskActivityUpdateReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1218 == selector)
        {
            if (null == stMysteryInfoReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMysteryInfoReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stMysteryInfoReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1220 == selector)
        {
            if (null == stTimeMysteryBuyReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTimeMysteryBuyReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stTimeMysteryBuyReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1222 == selector)
        {
            if (null == stTimeMysteryFreshReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTimeMysteryFreshReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stTimeMysteryFreshReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1224 == selector)
        {
            if (null == stCntMysteryBuyReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCntMysteryBuyReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stCntMysteryBuyReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1226 == selector)
        {
            if (null == stMarketShopMultiBuyReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMarketShopMultiBuyReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stMarketShopMultiBuyReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1228 == selector)
        {
            if (null == stHeroLvlUpReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stHeroLvlUpReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stHeroLvlUpReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1231 == selector)
        {
            if (null == stEquipEatReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stEquipEatReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stEquipEatReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1233 == selector)
        {
            if (null == stGetEndlessRankReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGetEndlessRankReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stGetEndlessRankReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1235 == selector)
        {
            if (null == stGetAwardListReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGetAwardListReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stGetAwardListReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1237 == selector)
        {
            if (null == stRouletteReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRouletteReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stRouletteReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        // Selector 1239 prints [stRoulettePickReq]. The member underneath is a
        // CS_PKG_PICK_AWARD_REQ.
        if (1239 == selector)
        {
            if (null == stRoulettePickReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRoulettePickReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stRoulettePickReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1241 == selector)
        {
            if (null == stPvpGetInfoReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPvpGetInfoReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stPvpGetInfoReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1243 == selector)
        {
            if (null == stPvpStartMatchReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPvpStartMatchReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stPvpStartMatchReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1245 == selector)
        {
            if (null == stPvpEndGameReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPvpEndGameReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stPvpEndGameReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1247 == selector)
        {
            if (null == stPvpLogoutReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPvpLogoutReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stPvpLogoutReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1249 == selector)
        {
            if (null == stRouletteInfoReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRouletteInfoReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stRouletteInfoReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1253 == selector)
        {
            if (null == stAccBindReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAccBindReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stAccBindReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1255 == selector)
        {
            if (null == stSetNickReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSetNickReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stSetNickReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1257 == selector)
        {
            if (null == stPvpUsePropReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPvpUsePropReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stPvpUsePropReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1259 == selector)
        {
            if (null == stSyncDiamondReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSyncDiamondReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stSyncDiamondReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1261 == selector)
        {
            if (null == stPayVerifyReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPayVerifyReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stPayVerifyReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        if (1263 == selector)
        {
            if (null == stDiamondGetReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDiamondGetReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stDiamondGetReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        // Last branch. Selector 1266 prints [stRefreshWxTokenReq] and then that object.
        if (1266 == selector)
        {
            if (null == stRefreshWxTokenReq) return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRefreshWxTokenReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)    return ret;
            ret = stRefreshWxTokenReq.visualize(ref destBuf, childIndent, separator);
            return ret;
        }
        // Unmatched selector: nothing was written to destBuf, and TDR_NO_ERROR is returned.
        return ret;
    }
    /// <summary>
    /// One public field per selector, listed in the same order as the dispatch chains. Each is null
    /// until construct, unpack or load creates it, or a caller assigns it. No method after the
    /// constructor sets any of them back to null.
    /// </summary>
    public CS_PKG_GM_REQ stGmReq;        
    public CS_PKG_ACCOUNT_LOGIN_REQ stAccountLoginReq;        
    public CS_PKG_HEARTBEAT stHeartBeat;        
    /// <summary>
    /// Field for selector 1005. Its type is the only one here with the COMMON_PKG_ prefix.
    /// </summary>
    public COMMON_PKG_ROLE_LOGIN_REQ stRoleLoginReq;        
    public CS_PKG_ROLE_INFO_REQ stRoleInfoReq;        
    public CS_PKG_RECONNECT_REQ stReconnectReq;        
    public CS_PKG_LOGOUT_REQ stLogoutReq;        
    public CS_PKG_SETTLE_ACOUNT_REQ stSettleAcountReq;        
    public CS_PKG_HP_QUERY_REQ stHPQueryReq;        
    public CS_PKG_HP_DEL_REQ stHPDelReq;        
    /// <summary>
    /// Field for selector 1019. Its name says FriendInfo while its type is
    /// CS_PKG_GET_FRIEND_LIST_REQ.
    /// </summary>
    public CS_PKG_GET_FRIEND_LIST_REQ stGetFriendInfoReq;        
    public CS_PKG_ADD_FRIEND_REQ stAddFriendReq;        
    public CS_PKG_GOLD_PURCHASE_REQ stGoldPurchaseReq;        
    public CS_PKG_PURCHASE_DIAMOND_REQ stPurchaseDiamondReq;        
    public CS_PKG_ITEM_BUY_REQ stItemBuyReq;        
    public CS_PKG_BUY_HP_REQ stBuyHPReq;        
    public CS_PKG_HERO_BUY_REQ stHeroBuyReq;        
    public CS_PKG_PLAYER_UP_GRADE_REQ stPlayerUpgradeReq;        
    public CS_PKG_BUY_MOUNT_REQ stBuyMountReq;        
    public CS_PKG_WEAPON_BUY_REQ stWeaponBuyReq;        
    public CS_PKG_CHEST_OPEN_REQ stChestOpenReq;        
    public CS_PKG_LOTTERY_SHOP_BUY_REQ stLotteryShopBuyReq;        
    public CS_PKG_DIR_LOGIN_REQ stDirLoginReq;        
    public CS_PKG_REVIVAL_REQ stRevivalReq;        
    /// <summary>
    /// Field for selector 1123. Its name does not end in Req, unlike most fields here.
    /// </summary>
    public CS_PKG_ADD_FRAS_FOR_DEBUG_REQ stAddFrasForDebug;        
    public CS_PKG_TASK_GET_REWARD_REQ stTaskGetReward;        
    /// <summary>
    /// Field for selector 1130. It is separate from stItemSellReqNew, which selector 1212 uses.
    /// </summary>
    public CS_PKG_ITEM_SELL_REQ stItemSellReq;        
    public CS_PKG_GET_MAIL_ALL_REQ stGetMailAllReq;        
    public CS_PKG_ADD_MAIL_REQ stAddMailReq;        
    public CS_PKG_FETCH_MAIL_REQ stFetchMailReq;        
    public CS_PKG_DAILY_SIGN_REQ stDailySignReq;        
    public CS_PKG_BUY_MONTHLY_DIAMOND_REQ stBuyMonthlyDiamondReq;        
    public CS_PKG_GET_MONTHLY_DIAMOND_REQ stGetMonthlyDiamondReq;        
    public CS_PKG_FETCH_ALL_MAIL_REQ stFetchAllMailReq;        
    public CS_PKG_TASK_LIST_REQ stTaskListReq;        
    public CS_PKG_TASK_CHECK_REQ stTaskCheckReq;        
    public CS_PKG_TUTORIAL_FINISHED_REQ stTutorialFinishedReq;        
    public CS_PKG_TUTORIAL_CHECK_REQ stTutorialCheckReq;        
    public CS_PKG_EQUIP_COMPOSE_REQ stEquipComposeReq;        
    public CS_PKG_BILL_SHOW_REQ stBillShowReq;        
    public CS_PKG_UP_ORDER_REQ stUpOrderReq;        
    public CS_PKG_UPGRADE_REQ stUpgradeReq;        
    public CS_PKG_SELECT_ITEM_REQ stSelectItemReq;        
    public CS_PKG_MAP_DELOCK_REQ stMapDeLockReq;        
    public CS_PKG_SET_HPSWITCH_REQ stSetHpSwitchReq;        
    public CS_PKG_GET_WEEKPRIZE_REQ stGetWeekPrizeReq;        
    public CS_PKG_CHAPTER_START_REQ stChapterStartReq;        
    public CS_PKG_BAG_EXPAND_REQ stBagExpandReq;        
    public CS_PKG_CHAPTER_VERIFY_REQ stChapterVerifyReq;        
    public CS_PKG_SYS_UNLOCK_REQ stSysUnlockReq;        
    public CS_PKG_TUTORIAL_REQ stTutorialReq;        
    public CS_PKG_PET_UPGRADE_REQ stPetUpgradeReq;        
    public CS_PKG_LOG_REQ stLogReq;        
    public CS_PKG_CHAPTER_LOG_REQ stChapterLogReq;        
    public CS_PKG_HERO_ADD_EXP_REQ stAddExpReq;        
    public CS_PKG_HERO_STARUP_REQ stStarupReq;        
    public CS_PKG_HERO_COLORUP_REQ stColorupReq;        
    public CS_PKG_EQUIP_UPGRADE_REQ stEquipUpgradeReq;        
    public CS_PKG_EQUIP_TAKEAPART_REQ stEquipTakeApartReq;        
    public CS_PKG_MARKET_SHOP_BUY_REQ stMarketShopBuyReq;        
    /// <summary>
    /// Field for selector 1212. It has its own type, CS_PKG_ITEM_SELL_NEW_REQ, and is never filled
    /// by selector 1130.
    /// </summary>
    public CS_PKG_ITEM_SELL_NEW_REQ stItemSellReqNew;        
    public CS_PKG_TASK_ACTIVITY_UPDATE_REQ stTaskActivityUpdateReq;        
    public CS_PKG_MYSTERY_INFO_REQ stMysteryInfoReq;        
    public CS_PKG_TIME_MYSTERY_BUY_REQ stTimeMysteryBuyReq;        
    public CS_PKG_TIME_MYSTERY_FRESH_REQ stTimeMysteryFreshReq;        
    public CS_PKG_CNT_MYSTERY_BUY_REQ stCntMysteryBuyReq;        
    public CS_PKG_MARKET_SHOP_MULTIBUY_REQ stMarketShopMultiBuyReq;        
    public CS_PKG_HERO_LVLUP_REQ stHeroLvlUpReq;        
    public CS_PKG_EQUIP_EAT_REQ stEquipEatReq;        
    public CS_PKG_GET_ENDLESS_RANK_REQ stGetEndlessRankReq;        
    public CS_PKG_GET_AWARD_LIST_REQ stGetAwardListReq;        
    public CS_PKG_ROULETTE_REQ stRouletteReq;        
    /// <summary>
    /// Field for selector 1239. Its type is CS_PKG_PICK_AWARD_REQ, named differently from the
    /// field.
    /// </summary>
    public CS_PKG_PICK_AWARD_REQ stRoulettePickReq;        
    public CS_PKG_PVP_GET_INFO_REQ stPvpGetInfoReq;        
    public CS_PKG_PVP_START_MATCH_REQ stPvpStartMatchReq;        
    public CS_PKG_PVP_ENDGAME_REQ stPvpEndGameReq;        
    public CS_PKG_PVP_LOGOUT_REQ stPvpLogoutReq;        
    /// <summary>
    /// Field for selector 1249. Its type is CS_PKG_GET_ROULETTE_INFO_REQ.
    /// </summary>
    public CS_PKG_GET_ROULETTE_INFO_REQ stRouletteInfoReq;        
    public CS_PKG_ACCOUNT_BIND_REQ stAccBindReq;        
    public CS_PKG_SET_NICK_REQ stSetNickReq;        
    public CS_PKG_PVP_USEPROP_REQ stPvpUsePropReq;        
    public CS_PKG_SYNC_DIAMOND_REQ stSyncDiamondReq;        
    public CS_PKG_PAY_VERIFY_REQ stPayVerifyReq;        
    public CS_PKG_DIAMOND_GET_REQ stDiamondGetReq;        
    /// <summary>
    /// Field for selector 1266, the highest selector and the last branch in every chain.
    /// </summary>
    public CS_PKG_REFRESH_WXTOKEN_REQ stRefreshWxTokenReq;        
}
}
