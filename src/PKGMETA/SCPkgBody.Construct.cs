/*
 * Prepares and serializes whichever single member of SCPkgBody a numeric selector picks. construct
 * walks an ascending chain of selector tests and stops at the first match. It creates the matching
 * member field with new only when that field is null, and returns whatever that member's own
 * construct reports. A selector that matches no test changes nothing and reports TDR_NO_ERROR. The
 * byte-array pack overload checks the caller's array and wraps it in a TdrWriteBuf. It hands the
 * selector and cutVer to the TdrWriteBuf overload of pack, and copies the buffer reference and
 * used size back only on success.
 */
using tsf4g_tdr_csharp;

namespace PKGMETA {
    public partial class SCPkgBody {
        /// <summary>
        /// Picks exactly one member by selector, or none. For a match, the member field is created
        /// with new if it is null; otherwise the existing instance is reused. Its construct is then
        /// called, and that call's error code is the result. Example: selector 1001 matches no
        /// test, so no field is touched and TDR_NO_ERROR comes back. A negative selector also
        /// matches nothing. construct never clears any field, so members created by earlier calls
        /// with other selectors stay allocated.
        /// </summary>
        public TdrError.ErrorType construct (  long selector ) {
            // Starts as success so that an unmatched selector, which skips every branch, returns
            // TDR_NO_ERROR from the final return.
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // The tests run in ascending selector order and stop at the first match, so at most
            // one branch runs per call. For selector 902 this test fails and the next one matches.
            if (selector == 901) {
                // The null check means only the first call for this selector allocates. Later
                // calls reuse the same SC_PKG_GM_RSP instance, because the field is never
                // reassigned once set, so any reference already taken to stGmRsp still points at
                // the member being constructed.
                if (this.stGmRsp == null) {
                    this.stGmRsp = new PKGMETA.SC_PKG_GM_RSP();
                }
                // The member's own construct decides the outcome. Its error code is stored in ret
                // and becomes this method's result.
                ret = this.stGmRsp.construct();
                // On failure the member stays allocated and the error is returned at once. On
                // success control falls through to the final return, which yields the same
                // TDR_NO_ERROR, so either path reports the member's result.
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 902) {
                // The field named stGmNotify holds an SC_PKG_GM_NOTIFY_RSP, so the field name and
                // the type name do not match one to one. Go by the type when tracing which
                // construct runs.
                if (this.stGmNotify == null) {
                    this.stGmNotify = new PKGMETA.SC_PKG_GM_NOTIFY_RSP();
                }
                ret = this.stGmNotify.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1000) {
                // Selector 1000 comes straight after 902 in the chain, so selectors 903 through
                // 999 reach no branch and leave every member as it was.
                if (this.stSetEncryptKey == null) {
                    this.stSetEncryptKey = new PKGMETA.SC_PKG_SET_KEY();
                }
                ret = this.stSetEncryptKey.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1002) {
                // Selector 1001 falls in the gap between this test and the previous one, so it
                // matches nothing and returns TDR_NO_ERROR without creating anything.
                if (this.stAccountLoginRsp == null) {
                    this.stAccountLoginRsp = new PKGMETA.SC_PKG_ACCOUNT_LOGIN_RSP();
                }
                ret = this.stAccountLoginRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1004) {
                // The field is spelled stErrMSg and holds an SC_PKG_NTF_ERRMSG. Any code that sets
                // or reads this member must use that exact spelling.
                if (this.stErrMSg == null) {
                    this.stErrMSg = new PKGMETA.SC_PKG_NTF_ERRMSG();
                }
                ret = this.stErrMSg.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1006) {
                // Unlike most members here, stRoleLoginRsp is typed COMMON_PKG_ROLE_LOGIN_RSP
                // rather than an SC_PKG_ type, so edits to COMMON_PKG_ROLE_LOGIN_RSP change what
                // this branch constructs.
                if (this.stRoleLoginRsp == null) {
                    this.stRoleLoginRsp = new PKGMETA.COMMON_PKG_ROLE_LOGIN_RSP();
                }
                ret = this.stRoleLoginRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1008) {
                // Every even selector from 1002 to 1018 has a branch, while the odd values in that
                // span match nothing. Selector 1009, for example, returns TDR_NO_ERROR with no
                // member touched.
                if (this.stRoleInfoRsp == null) {
                    this.stRoleInfoRsp = new PKGMETA.SC_PKG_ROLE_INFO_RSP();
                }
                ret = this.stRoleInfoRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1010) {
                if (this.stReconnectRsp == null) {
                    this.stReconnectRsp = new PKGMETA.SC_PKG_RECONNECT_RSP();
                }
                ret = this.stReconnectRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1012) {
                if (this.stReplaceDupAccNtf == null) {
                    this.stReplaceDupAccNtf = new PKGMETA.SC_PKG_REPLACE_DUP_ACC_NTF();
                }
                ret = this.stReplaceDupAccNtf.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1014) {
                // Both the field stSettleAcountRSP and its type SC_PKG_SETTLE_ACOUNT_RSP keep the
                // spelling Acount, and both must be written that way when this member is
                // referenced.
                if (this.stSettleAcountRSP == null) {
                    this.stSettleAcountRSP = new PKGMETA.SC_PKG_SETTLE_ACOUNT_RSP();
                }
                ret = this.stSettleAcountRSP.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1016) {
                // stHPQueryRSP at 1016, stHPDelRsp at 1018 and stBuyHPRsp at 1040 are three
                // separate fields of separate types. Constructing one leaves the other two as they
                // were.
                if (this.stHPQueryRSP == null) {
                    this.stHPQueryRSP = new PKGMETA.SC_PKG_HP_QUERY_RSP();
                }
                ret = this.stHPQueryRSP.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1018) {
                if (this.stHPDelRsp == null) {
                    this.stHPDelRsp = new PKGMETA.SC_PKG_HP_DEL_RSP();
                }
                ret = this.stHPDelRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1020) {
                // stGetFriendInfoRsq holds an SC_PKG_GET_FRIEND_LIST_RSP, so the type, not the
                // field name, shows which structure's construct runs here.
                if (this.stGetFriendInfoRsq == null) {
                    this.stGetFriendInfoRsq = new PKGMETA.SC_PKG_GET_FRIEND_LIST_RSP();
                }
                ret = this.stGetFriendInfoRsq.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1021) {
                // Consecutive selectors 1020 and 1021 pick different members. For 1021 the
                // previous test fails and this one matches.
                if (this.stPlayerShareData == null) {
                    this.stPlayerShareData = new PKGMETA.SC_PKG_PLAYER_SHARE_DATA_SYNC();
                }
                ret = this.stPlayerShareData.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1023) {
                if (this.stAddFriendRsp == null) {
                    this.stAddFriendRsp = new PKGMETA.SC_PKG_ADD_FRIEND_RSP();
                }
                ret = this.stAddFriendRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1027) {
                // Selectors 1024 to 1026 lie between the previous test and this one and match
                // nothing.
                if (this.stGoldPurchaseRsp == null) {
                    this.stGoldPurchaseRsp = new PKGMETA.SC_PKG_GOLD_PURCHASE_RSP();
                }
                ret = this.stGoldPurchaseRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1029) {
                // stPurchaseDiamondRsp is independent of stSyncDiamondRsp at 1260 and
                // stDiamondGetRsp at 1264. Each is created only by its own selector.
                if (this.stPurchaseDiamondRsp == null) {
                    this.stPurchaseDiamondRsp = new PKGMETA.SC_PKG_PURCHASE_DIAMOND_RSP();
                }
                ret = this.stPurchaseDiamondRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1031) {
                if (this.stItemBuyRsp == null) {
                    this.stItemBuyRsp = new PKGMETA.SC_PKG_ITEM_BUY_RSP();
                }
                ret = this.stItemBuyRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1040) {
                if (this.stBuyHPRsp == null) {
                    this.stBuyHPRsp = new PKGMETA.SC_PKG_BUY_HP_RSP();
                }
                ret = this.stBuyHPRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1050) {
                // stHeroBuyRsp here and stHeroBuyNewRsp under selector 1196 are separate fields of
                // separate types. Constructing one leaves the other as it was.
                if (this.stHeroBuyRsp == null) {
                    this.stHeroBuyRsp = new PKGMETA.SC_PKG_HERO_BUY_RSP();
                }
                ret = this.stHeroBuyRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1054) {
                if (this.stPlayerUpgradeRsp == null) {
                    this.stPlayerUpgradeRsp = new PKGMETA.SC_PKG_PLAYER_UP_GRADE_RSP();
                }
                ret = this.stPlayerUpgradeRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1056) {
                if (this.stBuyMountRsp == null) {
                    this.stBuyMountRsp = new PKGMETA.SC_PKG_BUY_MOUNT_RSP();
                }
                ret = this.stBuyMountRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1092) {
                // The jump from 1056 to 1092 leaves selectors 1057 to 1091 with no member, so any
                // of them returns TDR_NO_ERROR.
                if (this.stWeaponBuyRsp == null) {
                    this.stWeaponBuyRsp = new PKGMETA.SC_PKG_WEAPON_BUY_RSP();
                }
                ret = this.stWeaponBuyRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1098) {
                // stChestOpenRsp here and stChestOpenNewRsp under selector 1203 are independent
                // members. Which one is built depends only on the selector passed in.
                if (this.stChestOpenRsp == null) {
                    this.stChestOpenRsp = new PKGMETA.SC_PKG_CHEST_OPEN_RSP();
                }
                ret = this.stChestOpenRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1118) {
                if (this.stLotteryShopBuyRsp == null) {
                    this.stLotteryShopBuyRsp = new PKGMETA.SC_PKG_LOTTERY_SHOP_BUY_RSP();
                }
                ret = this.stLotteryShopBuyRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1120) {
                // A match here reuses stDirLoginRsp if an earlier call created it, so repeated
                // construct calls with 1120 act on one instance.
                if (this.stDirLoginRsp == null) {
                    this.stDirLoginRsp = new PKGMETA.SC_PKG_DIR_LOGIN_RSP();
                }
                ret = this.stDirLoginRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1122) {
                if (this.stRevivalRsp == null) {
                    this.stRevivalRsp = new PKGMETA.SC_PKG_REVIVAL_RSP();
                }
                ret = this.stRevivalRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1125) {
                // stTaskListNotify at 1125 and stTaskListAllNotify at 1230 are distinct members.
                // The second one's type ends in _NOTIFY_RSP, while this one's does not.
                if (this.stTaskListNotify == null) {
                    this.stTaskListNotify = new PKGMETA.SC_PKG_TASK_LIST_NOTIFY();
                }
                ret = this.stTaskListNotify.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1127) {
                // stTaskGetReward here and stTaskGetRewardNew under 1210 are separate members,
                // each created only by its own selector.
                if (this.stTaskGetReward == null) {
                    this.stTaskGetReward = new PKGMETA.SC_PKG_TASK_GET_REWARD_RSP();
                }
                ret = this.stTaskGetReward.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1131) {
                // stItemSellRsp here and stItemSellRspNew under 1213 are independent, so passing
                // 1131 never creates or constructs the other one.
                if (this.stItemSellRsp == null) {
                    this.stItemSellRsp = new PKGMETA.SC_PKG_ITEM_SELL_RSP();
                }
                ret = this.stItemSellRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1133) {
                if (this.stGetMailAllRsp == null) {
                    this.stGetMailAllRsp = new PKGMETA.SC_PKG_GET_MAIL_ALL_RSP();
                }
                ret = this.stGetMailAllRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1135) {
                // stAddMailRsp at 1135 and stAddMailNotify at 1138 hold different types even
                // though their names are close.
                if (this.stAddMailRsp == null) {
                    this.stAddMailRsp = new PKGMETA.SC_PKG_ADD_MAIL_RSP();
                }
                ret = this.stAddMailRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1137) {
                if (this.stFetchMailRsp == null) {
                    this.stFetchMailRsp = new PKGMETA.SC_PKG_FETCH_MAIL_RSP();
                }
                ret = this.stFetchMailRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1138) {
                if (this.stAddMailNotify == null) {
                    this.stAddMailNotify = new PKGMETA.SC_PKG_ADD_MAIL_NOTIFY();
                }
                ret = this.stAddMailNotify.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1139) {
                if (this.stDailySignNotify == null) {
                    this.stDailySignNotify = new PKGMETA.SC_PKG_DAILY_SIGN_NTF();
                }
                ret = this.stDailySignNotify.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1141) {
                if (this.stDailySignRsp == null) {
                    this.stDailySignRsp = new PKGMETA.SC_PKG_DAILY_SIGN_RSP();
                }
                ret = this.stDailySignRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1144) {
                // The field stGetMontlyDiamondNft is spelled differently from its type
                // SC_PKG_GET_MONTHLY_DIAMOND_NTF. The members at 1144, 1146 and 1148 have similar
                // names but are three distinct types.
                if (this.stGetMontlyDiamondNft == null) {
                    this.stGetMontlyDiamondNft = new PKGMETA.SC_PKG_GET_MONTHLY_DIAMOND_NTF();
                }
                ret = this.stGetMontlyDiamondNft.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1146) {
                if (this.stBuyMonthlyDiamondRsp == null) {
                    this.stBuyMonthlyDiamondRsp = new PKGMETA.SC_PKG_BUY_MONTHLY_DIAMOND_RSP();
                }
                ret = this.stBuyMonthlyDiamondRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1148) {
                if (this.stGetMonthlyDiamondRsp == null) {
                    this.stGetMonthlyDiamondRsp = new PKGMETA.SC_PKG_GET_MONTHLY_DIAMOND_RSP();
                }
                ret = this.stGetMonthlyDiamondRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1150) {
                // stFetchAllMailRsp at 1150 and stFetchMailRsp at 1137 are separate members.
                if (this.stFetchAllMailRsp == null) {
                    this.stFetchAllMailRsp = new PKGMETA.SC_PKG_FETCH_ALL_MAIL_RSP();
                }
                ret = this.stFetchAllMailRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1151) {
                if (this.stRoleLevelupNotify == null) {
                    this.stRoleLevelupNotify = new PKGMETA.SC_PKG_ROLE_LEVELUP_NTF();
                }
                ret = this.stRoleLevelupNotify.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1154) {
                if (this.stTaskCheckRsp == null) {
                    this.stTaskCheckRsp = new PKGMETA.SC_PKG_TASK_CHECK_RSP();
                }
                ret = this.stTaskCheckRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1155) {
                if (this.stRoleExpNotify == null) {
                    this.stRoleExpNotify = new PKGMETA.SC_PKG_ROLE_EXP_NTF();
                }
                ret = this.stRoleExpNotify.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1156) {
                if (this.stRoleTitleNotify == null) {
                    this.stRoleTitleNotify = new PKGMETA.SC_PKG_ROLE_TITLE_NTF();
                }
                ret = this.stRoleTitleNotify.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1159) {
                // stTutorialCheckRsp here and stTutorialNotify at 1185 are separate fields.
                if (this.stTutorialCheckRsp == null) {
                    this.stTutorialCheckRsp = new PKGMETA.SC_PKG_TUTORIAL_CHECK_RSP();
                }
                ret = this.stTutorialCheckRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1161) {
                if (this.stEquipComposeRsp == null) {
                    this.stEquipComposeRsp = new PKGMETA.SC_PKG_EQUIP_COMPOSE_RSP();
                }
                ret = this.stEquipComposeRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1163) {
                if (this.stBillShowRsp == null) {
                    this.stBillShowRsp = new PKGMETA.SC_PKG_BILL_SHOW_RSP();
                }
                ret = this.stBillShowRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1165) {
                if (this.stUpOrderRsp == null) {
                    this.stUpOrderRsp = new PKGMETA.SC_PKG_UP_ORDER_RSP();
                }
                ret = this.stUpOrderRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1167) {
                if (this.stUpgradeRsp == null) {
                    this.stUpgradeRsp = new PKGMETA.SC_PKG_UPGRADE_RSP();
                }
                ret = this.stUpgradeRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1169) {
                // stSelectItemRsp here and stSelectItemRspNew under 1211 hold different types, and
                // the selector alone decides which one is constructed.
                if (this.stSelectItemRsp == null) {
                    this.stSelectItemRsp = new PKGMETA.SC_PKG_SELECT_ITEM_RSP();
                }
                ret = this.stSelectItemRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1171) {
                if (this.stMapDeLockRsp == null) {
                    this.stMapDeLockRsp = new PKGMETA.SC_PKG_MAP_DELOCK_RSP();
                }
                ret = this.stMapDeLockRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1173) {
                if (this.stSetHpSwitchRsp == null) {
                    this.stSetHpSwitchRsp = new PKGMETA.SC_PKG_SET_HPSWITCH_RSP();
                }
                ret = this.stSetHpSwitchRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1175) {
                // stGetWeekPrizeRsp at 1175 and stHasWeekPrizeRsp at 1188 are distinct members
                // with distinct types.
                if (this.stGetWeekPrizeRsp == null) {
                    this.stGetWeekPrizeRsp = new PKGMETA.SC_PKG_GET_WEEKPRIZE_RSP();
                }
                ret = this.stGetWeekPrizeRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1177) {
                if (this.stChapterStartRsp == null) {
                    this.stChapterStartRsp = new PKGMETA.SC_PKG_CHAPTER_START_RSP();
                }
                ret = this.stChapterStartRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1179) {
                if (this.stBagExpandRsp == null) {
                    this.stBagExpandRsp = new PKGMETA.SC_PKG_BAG_EXPAND_RSP();
                }
                ret = this.stBagExpandRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1181) {
                if (this.stChapterVerifyRsp == null) {
                    this.stChapterVerifyRsp = new PKGMETA.SC_PKG_CHAPTER_VERIFY_RSP();
                }
                ret = this.stChapterVerifyRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1183) {
                if (this.stSysUnlockRsp == null) {
                    this.stSysUnlockRsp = new PKGMETA.SC_PKG_SYS_UNLOCK_RSP();
                }
                ret = this.stSysUnlockRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1185) {
                if (this.stTutorialNotify == null) {
                    this.stTutorialNotify = new PKGMETA.SC_PKG_TUTORIAL_NOTIFY();
                }
                ret = this.stTutorialNotify.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1188) {
                if (this.stHasWeekPrizeRsp == null) {
                    this.stHasWeekPrizeRsp = new PKGMETA.SC_PKG_HAS_WEEK_PRIZE_RSP();
                }
                ret = this.stHasWeekPrizeRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1190) {
                // stPetUpgradeRsp here and stPetUpgradeRspNew under 1215 are independent members.
                if (this.stPetUpgradeRsp == null) {
                    this.stPetUpgradeRsp = new PKGMETA.SC_PKG_PET_UPGRADE_RSP();
                }
                ret = this.stPetUpgradeRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1192) {
                // stLogRsp at 1192 and stChapterLogRsp at 1195 are separate. Selector 1194,
                // between them, matches nothing.
                if (this.stLogRsp == null) {
                    this.stLogRsp = new PKGMETA.SC_PKG_LOG_RSP();
                }
                ret = this.stLogRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1193) {
                // stLogoutNotify at 1193 is a different member from stPvpLogoutRsp at 1248.
                if (this.stLogoutNotify == null) {
                    this.stLogoutNotify = new PKGMETA.SC_PKG_LOGOUT_NOTIFY();
                }
                ret = this.stLogoutNotify.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1195) {
                if (this.stChapterLogRsp == null) {
                    this.stChapterLogRsp = new PKGMETA.SC_PKG_CHAPTER_LOG_RSP();
                }
                ret = this.stChapterLogRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1196) {
                if (this.stHeroBuyNewRsp == null) {
                    this.stHeroBuyNewRsp = new PKGMETA.SC_PKG_HERO_BUY_NEW_RSP();
                }
                ret = this.stHeroBuyNewRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1198) {
                // stAddExpRsp holds an SC_PKG_HERO_ADD_EXP_RSP, and the field name leaves out the
                // HERO part of the type name. It is distinct from stHeroLvlUpRsp at 1229.
                if (this.stAddExpRsp == null) {
                    this.stAddExpRsp = new PKGMETA.SC_PKG_HERO_ADD_EXP_RSP();
                }
                ret = this.stAddExpRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1200) {
                // The fields stStarupRsp and stColorupRsp below hold SC_PKG_HERO_STARUP_RSP and
                // SC_PKG_HERO_COLORUP_RSP. Their field names drop the HERO part of the type names.
                if (this.stStarupRsp == null) {
                    this.stStarupRsp = new PKGMETA.SC_PKG_HERO_STARUP_RSP();
                }
                ret = this.stStarupRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1202) {
                if (this.stColorupRsp == null) {
                    this.stColorupRsp = new PKGMETA.SC_PKG_HERO_COLORUP_RSP();
                }
                ret = this.stColorupRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1203) {
                if (this.stChestOpenNewRsp == null) {
                    this.stChestOpenNewRsp = new PKGMETA.SC_PKG_CHEST_OPEN_NEW_RSP();
                }
                ret = this.stChestOpenNewRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1205) {
                if (this.stEquipUpgradeRsp == null) {
                    this.stEquipUpgradeRsp = new PKGMETA.SC_PKG_EQUIP_UPGRADE_RSP();
                }
                ret = this.stEquipUpgradeRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1207) {
                if (this.stEquipTakeApartRsp == null) {
                    this.stEquipTakeApartRsp = new PKGMETA.SC_PKG_EQUIP_TAKEAPART_RSP();
                }
                ret = this.stEquipTakeApartRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1209) {
                // stMarketShopBuyRsp at 1209, stMarketShopBuyRspNew at 1214 and
                // stMarketMultiBuyRsp at 1227 are three independent members.
                if (this.stMarketShopBuyRsp == null) {
                    this.stMarketShopBuyRsp = new PKGMETA.SC_PKG_MARKET_SHOP_BUY_RSP();
                }
                ret = this.stMarketShopBuyRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1210) {
                // Selectors 1209, 1210 and 1211 are consecutive and each selects a different
                // member. Selector 1212 matches nothing.
                if (this.stTaskGetRewardNew == null) {
                    this.stTaskGetRewardNew = new PKGMETA.SC_PKG_TASK_GET_REWARD_NEW_RSP();
                }
                ret = this.stTaskGetRewardNew.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1211) {
                if (this.stSelectItemRspNew == null) {
                    this.stSelectItemRspNew = new PKGMETA.SC_PKG_SELECT_ITEM_NEW_RSP();
                }
                ret = this.stSelectItemRspNew.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1213) {
                if (this.stItemSellRspNew == null) {
                    this.stItemSellRspNew = new PKGMETA.SC_PKG_ITEM_SELL_NEW_RSP();
                }
                ret = this.stItemSellRspNew.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1214) {
                if (this.stMarketShopBuyRspNew == null) {
                    this.stMarketShopBuyRspNew = new PKGMETA.SC_PKG_MARKET_SHOP_BUY_NEW_RSP();
                }
                ret = this.stMarketShopBuyRspNew.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1215) {
                if (this.stPetUpgradeRspNew == null) {
                    this.stPetUpgradeRspNew = new PKGMETA.SC_PKG_PET_UPGRADE_NEW_RSP();
                }
                ret = this.stPetUpgradeRspNew.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1217) {
                if (this.stTaskActivityUpdateRsp == null) {
                    this.stTaskActivityUpdateRsp = new PKGMETA.SC_PKG_TASK_ACTIVITY_UPDATE_RSP();
                }
                ret = this.stTaskActivityUpdateRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1219) {
                if (this.stMysteryInfoRsp == null) {
                    this.stMysteryInfoRsp = new PKGMETA.SC_PKG_MYSTERY_INFO_RSP();
                }
                ret = this.stMysteryInfoRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1221) {
                if (this.stTimeMysteryBuyRsp == null) {
                    this.stTimeMysteryBuyRsp = new PKGMETA.SC_PKG_TIME_MYSTERY_BUY_RSP();
                }
                ret = this.stTimeMysteryBuyRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1223) {
                if (this.stTimeMysteryFreshRsp == null) {
                    this.stTimeMysteryFreshRsp = new PKGMETA.SC_PKG_TIME_MYSTERY_FRESH_RSP();
                }
                ret = this.stTimeMysteryFreshRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1225) {
                if (this.stCntMysteryBuyRsp == null) {
                    this.stCntMysteryBuyRsp = new PKGMETA.SC_PKG_CNT_MYSTERY_BUY_RSP();
                }
                ret = this.stCntMysteryBuyRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1227) {
                // stMarketMultiBuyRsp holds an SC_PKG_MARKET_SHOP_MULTIBUY_RSP. Use the type name
                // when searching for its construct.
                if (this.stMarketMultiBuyRsp == null) {
                    this.stMarketMultiBuyRsp = new PKGMETA.SC_PKG_MARKET_SHOP_MULTIBUY_RSP();
                }
                ret = this.stMarketMultiBuyRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1229) {
                if (this.stHeroLvlUpRsp == null) {
                    this.stHeroLvlUpRsp = new PKGMETA.SC_PKG_HERO_LVLUP_RSP();
                }
                ret = this.stHeroLvlUpRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1230) {
                // stTaskListAllNotify holds an SC_PKG_TASK_LIST_ALL_NOTIFY_RSP and is separate
                // from stTaskListNotify at 1125.
                if (this.stTaskListAllNotify == null) {
                    this.stTaskListAllNotify = new PKGMETA.SC_PKG_TASK_LIST_ALL_NOTIFY_RSP();
                }
                ret = this.stTaskListAllNotify.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1232) {
                if (this.stEquipEatRsp == null) {
                    this.stEquipEatRsp = new PKGMETA.SC_PKG_EQUIP_EAT_RSP();
                }
                ret = this.stEquipEatRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1234) {
                if (this.stGetEndlessRankRsp == null) {
                    this.stGetEndlessRankRsp = new PKGMETA.SC_PKG_GET_ENDLESS_RANK_RSP();
                }
                ret = this.stGetEndlessRankRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1236) {
                if (this.stGetAwardListRsp == null) {
                    this.stGetAwardListRsp = new PKGMETA.SC_PKG_GET_AWARD_LIST_RSP();
                }
                ret = this.stGetAwardListRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1238) {
                if (this.stRouletteRsp == null) {
                    this.stRouletteRsp = new PKGMETA.SC_PKG_ROULETTE_RSP();
                }
                ret = this.stRouletteRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1240) {
                // stRoulettePickRsp holds an SC_PKG_PICK_AWARD_RSP. Its type name shares nothing
                // with the roulette part of the field name.
                if (this.stRoulettePickRsp == null) {
                    this.stRoulettePickRsp = new PKGMETA.SC_PKG_PICK_AWARD_RSP();
                }
                ret = this.stRoulettePickRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1242) {
                // The members at 1242, 1244, 1246, 1248 and 1258 all have names starting with Pvp.
                // Each has its own field and type and is built only by its own selector.
                if (this.stPvpGetInfoRsp == null) {
                    this.stPvpGetInfoRsp = new PKGMETA.SC_PKG_PVP_GET_INFO_RSP();
                }
                ret = this.stPvpGetInfoRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1244) {
                if (this.stPvpStartMatchRsp == null) {
                    this.stPvpStartMatchRsp = new PKGMETA.SC_PKG_PVP_START_MATCH_RSP();
                }
                ret = this.stPvpStartMatchRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1246) {
                if (this.stPvpEndGameRsp == null) {
                    this.stPvpEndGameRsp = new PKGMETA.SC_PKG_PVP_ENDGAME_RSP();
                }
                ret = this.stPvpEndGameRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1248) {
                if (this.stPvpLogoutRsp == null) {
                    this.stPvpLogoutRsp = new PKGMETA.SC_PKG_PVP_LOGOUT_RSP();
                }
                ret = this.stPvpLogoutRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1250) {
                // stRouletteInfoRsp holds an SC_PKG_GET_ROULETTE_INFO_RSP, separate from
                // stRouletteRsp at 1238.
                if (this.stRouletteInfoRsp == null) {
                    this.stRouletteInfoRsp = new PKGMETA.SC_PKG_GET_ROULETTE_INFO_RSP();
                }
                ret = this.stRouletteInfoRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1254) {
                // Selectors 1251 to 1253 fall between the previous test and this one and match
                // nothing. stAccBindRsp holds an SC_PKG_ACCOUNT_BIND_RSP.
                if (this.stAccBindRsp == null) {
                    this.stAccBindRsp = new PKGMETA.SC_PKG_ACCOUNT_BIND_RSP();
                }
                ret = this.stAccBindRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1256) {
                if (this.stSetNickRsp == null) {
                    this.stSetNickRsp = new PKGMETA.SC_PKG_SET_NICK_RSP();
                }
                ret = this.stSetNickRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1258) {
                if (this.stPvpUsePropRsp == null) {
                    this.stPvpUsePropRsp = new PKGMETA.SC_PKG_PVP_USEPROP_RSP();
                }
                ret = this.stPvpUsePropRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1260) {
                if (this.stSyncDiamondRsp == null) {
                    this.stSyncDiamondRsp = new PKGMETA.SC_PKG_SYNC_DIAMOND_RSP();
                }
                ret = this.stSyncDiamondRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1262) {
                if (this.stPayVerifyRsp == null) {
                    this.stPayVerifyRsp = new PKGMETA.SC_PKG_PAY_VERIFY_RSP();
                }
                ret = this.stPayVerifyRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1264) {
                if (this.stDiamondGetRsp == null) {
                    this.stDiamondGetRsp = new PKGMETA.SC_PKG_DIAMOND_GET_RSP();
                }
                ret = this.stDiamondGetRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1265) {
                // Selector 1265 directly follows 1264, so this test is reached only when the 1264
                // test fails.
                if (this.stHeartBeat == null) {
                    this.stHeartBeat = new PKGMETA.SC_PKG_HEARTBEAT();
                }
                ret = this.stHeartBeat.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            else if (selector == 1267) {
                // This is the last test in the chain. Selector 1267 is checked only after the 101
                // earlier tests fail, and any selector above 1267 falls through every branch.
                if (this.stRefreshWxTokenRsp == null) {
                    this.stRefreshWxTokenRsp = new PKGMETA.SC_PKG_REFRESH_WXTOKEN_RSP();
                }
                ret = this.stRefreshWxTokenRsp.construct();
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                    return ret;
                }
            }
            // Control reaches here after a member's construct succeeds or when no test matched,
            // and in both cases ret is TDR_NO_ERROR.
            return ret;
        }
        /// <summary>
        /// Byte-array entry point for packing the member picked by selector. size is how many bytes
        /// of buffer the call may use, cutVer is passed on unchanged, and usedSize receives the
        /// byte count that the write buffer reports. Both ref arguments are written only when
        /// packing succeeds, so after a failure the caller's buffer reference and usedSize keep
        /// their earlier values.
        /// </summary>
        public TdrError.ErrorType pack (  long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer ) {
            // Rejects an empty array and a size larger than the array. Example: a 64-byte buffer
            // with size 80 returns TDR_ERR_INVALID_BUFFER_PARAMETER before any write, while size
            // 64 or 32 passes. A null buffer is not tested here and throws a
            // NullReferenceException from GetLength.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // The write buffer is created from the caller's array and size. The TdrWriteBuf
            // overload of pack works on this object rather than on the raw array.
            TdrWriteBuf hostBuffer = new TdrWriteBuf(ref buffer, size);
            // Hands off to the pack overload that takes a TdrWriteBuf, with the same selector and
            // cutVer. Its error code becomes this method's result.
            TdrError.ErrorType ret = this.pack(selector, ref hostBuffer, cutVer);
            // Only a successful pack copies state back, so a failed call leaves buffer and
            // usedSize as the caller passed them.
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) {
                // buffer is reassigned from getBeginPtr, so afterwards the caller's variable
                // refers to whatever array the write buffer reports.
                buffer = hostBuffer.getBeginPtr();
                // usedSize is set from getUsedSize rather than from size, so it reflects what the
                // write buffer reports after packing.
                usedSize = hostBuffer.getUsedSize();
            }
            // The result is either the parameter error from the early check or the nested pack's
            // error code.
            return ret;
        }
    } // SCPkgBody
} // PKGMETA
