/*
 * Holds a set of public reference fields, one for each message type whose name begins with SC_PKG,
 * plus one COMMON_PKG type, and a constructor that leaves every one of them null. Callers build an
 * empty body and then assign whichever field they need. Nothing in this class reads the fields,
 * checks them or stops more than one from being set at once. Two static version numbers sit beside
 * the fields as class-level values that no instance can change.
 */
namespace PKGMETA
{
    public partial class SCPkgBody
    {
        /// <summary>
        /// Each field is a reference whose type is named after a message kind. Field names mostly
        /// echo their types, but not in every case, so search by type when looking for the field
        /// that holds a given message.
        /// </summary>
        public SC_PKG_GM_RSP stGmRsp;
        public SC_PKG_GM_NOTIFY_RSP stGmNotify;
        public SC_PKG_SET_KEY stSetEncryptKey;
        public SC_PKG_ACCOUNT_LOGIN_RSP stAccountLoginRsp;
        public SC_PKG_NTF_ERRMSG stErrMSg;
        /// <summary>
        /// stRoleLoginRsp is the one field typed with the COMMON_PKG prefix rather than SC_PKG. Its
        /// declared type, not its name, decides which objects can be stored here.
        /// </summary>
        public COMMON_PKG_ROLE_LOGIN_RSP stRoleLoginRsp;
        public SC_PKG_ROLE_INFO_RSP stRoleInfoRsp;
        public SC_PKG_RECONNECT_RSP stReconnectRsp;
        public SC_PKG_REPLACE_DUP_ACC_NTF stReplaceDupAccNtf;
        public SC_PKG_SETTLE_ACOUNT_RSP stSettleAcountRSP;
        public SC_PKG_HP_QUERY_RSP stHPQueryRSP;
        public SC_PKG_HP_DEL_RSP stHPDelRsp;
        /// <summary>
        /// The field name ends in Rsq and speaks of friend info, while its type is
        /// SC_PKG_GET_FRIEND_LIST_RSP. Any code that reads or writes it must use the name exactly
        /// as spelled.
        /// </summary>
        public SC_PKG_GET_FRIEND_LIST_RSP stGetFriendInfoRsq;
        public SC_PKG_PLAYER_SHARE_DATA_SYNC stPlayerShareData;
        public SC_PKG_ADD_FRIEND_RSP stAddFriendRsp;
        public SC_PKG_GOLD_PURCHASE_RSP stGoldPurchaseRsp;
        public SC_PKG_PURCHASE_DIAMOND_RSP stPurchaseDiamondRsp;
        public SC_PKG_ITEM_BUY_RSP stItemBuyRsp;
        public SC_PKG_BUY_HP_RSP stBuyHPRsp;
        public SC_PKG_HERO_BUY_RSP stHeroBuyRsp;
        public SC_PKG_PLAYER_UP_GRADE_RSP stPlayerUpgradeRsp;
        public SC_PKG_BUY_MOUNT_RSP stBuyMountRsp;
        public SC_PKG_WEAPON_BUY_RSP stWeaponBuyRsp;
        public SC_PKG_CHEST_OPEN_RSP stChestOpenRsp;
        public SC_PKG_LOTTERY_SHOP_BUY_RSP stLotteryShopBuyRsp;
        public SC_PKG_DIR_LOGIN_RSP stDirLoginRsp;
        public SC_PKG_REVIVAL_RSP stRevivalRsp;
        public SC_PKG_TASK_LIST_NOTIFY stTaskListNotify;
        /// <summary>
        /// stTaskGetReward holds SC_PKG_TASK_GET_REWARD_RSP, and further down stTaskGetRewardNew
        /// holds SC_PKG_TASK_GET_REWARD_NEW_RSP. They are separate fields, so setting one leaves
        /// the other untouched and still null.
        /// </summary>
        public SC_PKG_TASK_GET_REWARD_RSP stTaskGetReward;
        public SC_PKG_ITEM_SELL_RSP stItemSellRsp;
        public SC_PKG_GET_MAIL_ALL_RSP stGetMailAllRsp;
        public SC_PKG_ADD_MAIL_RSP stAddMailRsp;
        public SC_PKG_FETCH_MAIL_RSP stFetchMailRsp;
        public SC_PKG_ADD_MAIL_NOTIFY stAddMailNotify;
        public SC_PKG_DAILY_SIGN_NTF stDailySignNotify;
        public SC_PKG_DAILY_SIGN_RSP stDailySignRsp;
        /// <summary>
        /// The name is spelled with Montly and Nft and holds the SC_PKG_GET_MONTHLY_DIAMOND_NTF
        /// type. It sits next to two other monthly-diamond fields that hold different response
        /// types.
        /// </summary>
        public SC_PKG_GET_MONTHLY_DIAMOND_NTF stGetMontlyDiamondNft;
        public SC_PKG_BUY_MONTHLY_DIAMOND_RSP stBuyMonthlyDiamondRsp;
        public SC_PKG_GET_MONTHLY_DIAMOND_RSP stGetMonthlyDiamondRsp;
        public SC_PKG_FETCH_ALL_MAIL_RSP stFetchAllMailRsp;
        public SC_PKG_ROLE_LEVELUP_NTF stRoleLevelupNotify;
        public SC_PKG_TASK_CHECK_RSP stTaskCheckRsp;
        public SC_PKG_ROLE_EXP_NTF stRoleExpNotify;
        public SC_PKG_ROLE_TITLE_NTF stRoleTitleNotify;
        public SC_PKG_TUTORIAL_CHECK_RSP stTutorialCheckRsp;
        public SC_PKG_EQUIP_COMPOSE_RSP stEquipComposeRsp;
        public SC_PKG_BILL_SHOW_RSP stBillShowRsp;
        public SC_PKG_UP_ORDER_RSP stUpOrderRsp;
        public SC_PKG_UPGRADE_RSP stUpgradeRsp;
        public SC_PKG_SELECT_ITEM_RSP stSelectItemRsp;
        public SC_PKG_MAP_DELOCK_RSP stMapDeLockRsp;
        public SC_PKG_SET_HPSWITCH_RSP stSetHpSwitchRsp;
        public SC_PKG_GET_WEEKPRIZE_RSP stGetWeekPrizeRsp;
        public SC_PKG_CHAPTER_START_RSP stChapterStartRsp;
        public SC_PKG_BAG_EXPAND_RSP stBagExpandRsp;
        public SC_PKG_CHAPTER_VERIFY_RSP stChapterVerifyRsp;
        public SC_PKG_SYS_UNLOCK_RSP stSysUnlockRsp;
        public SC_PKG_TUTORIAL_NOTIFY stTutorialNotify;
        public SC_PKG_HAS_WEEK_PRIZE_RSP stHasWeekPrizeRsp;
        public SC_PKG_PET_UPGRADE_RSP stPetUpgradeRsp;
        public SC_PKG_LOG_RSP stLogRsp;
        public SC_PKG_LOGOUT_NOTIFY stLogoutNotify;
        public SC_PKG_CHAPTER_LOG_RSP stChapterLogRsp;
        /// <summary>
        /// From here several fields pair with earlier ones of a similar type that carry NEW in the
        /// name, for example stHeroBuyRsp and stHeroBuyNewRsp. Each pair is two independent slots
        /// with distinct types, and assigning one never changes the other.
        /// </summary>
        public SC_PKG_HERO_BUY_NEW_RSP stHeroBuyNewRsp;
        public SC_PKG_HERO_ADD_EXP_RSP stAddExpRsp;
        public SC_PKG_HERO_STARUP_RSP stStarupRsp;
        public SC_PKG_HERO_COLORUP_RSP stColorupRsp;
        public SC_PKG_CHEST_OPEN_NEW_RSP stChestOpenNewRsp;
        public SC_PKG_EQUIP_UPGRADE_RSP stEquipUpgradeRsp;
        public SC_PKG_EQUIP_TAKEAPART_RSP stEquipTakeApartRsp;
        public SC_PKG_MARKET_SHOP_BUY_RSP stMarketShopBuyRsp;
        public SC_PKG_TASK_GET_REWARD_NEW_RSP stTaskGetRewardNew;
        public SC_PKG_SELECT_ITEM_NEW_RSP stSelectItemRspNew;
        public SC_PKG_ITEM_SELL_NEW_RSP stItemSellRspNew;
        public SC_PKG_MARKET_SHOP_BUY_NEW_RSP stMarketShopBuyRspNew;
        public SC_PKG_PET_UPGRADE_NEW_RSP stPetUpgradeRspNew;
        public SC_PKG_TASK_ACTIVITY_UPDATE_RSP stTaskActivityUpdateRsp;
        public SC_PKG_MYSTERY_INFO_RSP stMysteryInfoRsp;
        public SC_PKG_TIME_MYSTERY_BUY_RSP stTimeMysteryBuyRsp;
        public SC_PKG_TIME_MYSTERY_FRESH_RSP stTimeMysteryFreshRsp;
        public SC_PKG_CNT_MYSTERY_BUY_RSP stCntMysteryBuyRsp;
        public SC_PKG_MARKET_SHOP_MULTIBUY_RSP stMarketMultiBuyRsp;
        public SC_PKG_HERO_LVLUP_RSP stHeroLvlUpRsp;
        public SC_PKG_TASK_LIST_ALL_NOTIFY_RSP stTaskListAllNotify;
        public SC_PKG_EQUIP_EAT_RSP stEquipEatRsp;
        public SC_PKG_GET_ENDLESS_RANK_RSP stGetEndlessRankRsp;
        public SC_PKG_GET_AWARD_LIST_RSP stGetAwardListRsp;
        public SC_PKG_ROULETTE_RSP stRouletteRsp;
        /// <summary>
        /// stRoulettePickRsp holds SC_PKG_PICK_AWARD_RSP, whose type name does not mention
        /// roulette. The roulette info response is kept further on in stRouletteInfoRsp.
        /// </summary>
        public SC_PKG_PICK_AWARD_RSP stRoulettePickRsp;
        public SC_PKG_PVP_GET_INFO_RSP stPvpGetInfoRsp;
        public SC_PKG_PVP_START_MATCH_RSP stPvpStartMatchRsp;
        public SC_PKG_PVP_ENDGAME_RSP stPvpEndGameRsp;
        public SC_PKG_PVP_LOGOUT_RSP stPvpLogoutRsp;
        public SC_PKG_GET_ROULETTE_INFO_RSP stRouletteInfoRsp;
        public SC_PKG_ACCOUNT_BIND_RSP stAccBindRsp;
        public SC_PKG_SET_NICK_RSP stSetNickRsp;
        public SC_PKG_PVP_USEPROP_RSP stPvpUsePropRsp;
        public SC_PKG_SYNC_DIAMOND_RSP stSyncDiamondRsp;
        public SC_PKG_PAY_VERIFY_RSP stPayVerifyRsp;
        public SC_PKG_DIAMOND_GET_RSP stDiamondGetRsp;
        /// <summary>
        /// stHeartBeat and stRefreshWxTokenRsp are the last two fields declared, and the
        /// constructor below clears them last, in the same order.
        /// </summary>
        public SC_PKG_HEARTBEAT stHeartBeat;
        public SC_PKG_REFRESH_WXTOKEN_RSP stRefreshWxTokenRsp;
        /// <summary>
        /// Assigns null to every field in declaration order. The assignments do not depend on each
        /// other, so their order has no effect. Reference fields already start as null when an
        /// object is created, so a field added above is null in a fresh body even without a
        /// matching line here. Keeping this list in step with the declarations still makes the full
        /// set easy to check.
        /// </summary>
        public SCPkgBody()
        {
            // After construction no field refers to any object, so code that reads a field must
            // handle null until a caller fills it.
            stGmRsp = null;
            stGmNotify = null;
            stSetEncryptKey = null;
            stAccountLoginRsp = null;
            stErrMSg = null;
            stRoleLoginRsp = null;
            stRoleInfoRsp = null;
            stReconnectRsp = null;
            stReplaceDupAccNtf = null;
            stSettleAcountRSP = null;
            stHPQueryRSP = null;
            stHPDelRsp = null;
            stGetFriendInfoRsq = null;
            stPlayerShareData = null;
            stAddFriendRsp = null;
            stGoldPurchaseRsp = null;
            stPurchaseDiamondRsp = null;
            stItemBuyRsp = null;
            stBuyHPRsp = null;
            stHeroBuyRsp = null;
            stPlayerUpgradeRsp = null;
            stBuyMountRsp = null;
            stWeaponBuyRsp = null;
            stChestOpenRsp = null;
            stLotteryShopBuyRsp = null;
            stDirLoginRsp = null;
            stRevivalRsp = null;
            stTaskListNotify = null;
            stTaskGetReward = null;
            stItemSellRsp = null;
            stGetMailAllRsp = null;
            stAddMailRsp = null;
            stFetchMailRsp = null;
            stAddMailNotify = null;
            stDailySignNotify = null;
            stDailySignRsp = null;
            stGetMontlyDiamondNft = null;
            stBuyMonthlyDiamondRsp = null;
            stGetMonthlyDiamondRsp = null;
            stFetchAllMailRsp = null;
            stRoleLevelupNotify = null;
            stTaskCheckRsp = null;
            stRoleExpNotify = null;
            stRoleTitleNotify = null;
            stTutorialCheckRsp = null;
            stEquipComposeRsp = null;
            stBillShowRsp = null;
            stUpOrderRsp = null;
            stUpgradeRsp = null;
            stSelectItemRsp = null;
            stMapDeLockRsp = null;
            stSetHpSwitchRsp = null;
            stGetWeekPrizeRsp = null;
            stChapterStartRsp = null;
            stBagExpandRsp = null;
            stChapterVerifyRsp = null;
            stSysUnlockRsp = null;
            stTutorialNotify = null;
            stHasWeekPrizeRsp = null;
            stPetUpgradeRsp = null;
            stLogRsp = null;
            stLogoutNotify = null;
            stChapterLogRsp = null;
            stHeroBuyNewRsp = null;
            stAddExpRsp = null;
            stStarupRsp = null;
            stColorupRsp = null;
            stChestOpenNewRsp = null;
            stEquipUpgradeRsp = null;
            stEquipTakeApartRsp = null;
            stMarketShopBuyRsp = null;
            stTaskGetRewardNew = null;
            stSelectItemRspNew = null;
            stItemSellRspNew = null;
            stMarketShopBuyRspNew = null;
            stPetUpgradeRspNew = null;
            stTaskActivityUpdateRsp = null;
            stMysteryInfoRsp = null;
            stTimeMysteryBuyRsp = null;
            stTimeMysteryFreshRsp = null;
            stCntMysteryBuyRsp = null;
            stMarketMultiBuyRsp = null;
            stHeroLvlUpRsp = null;
            stTaskListAllNotify = null;
            stEquipEatRsp = null;
            stGetEndlessRankRsp = null;
            stGetAwardListRsp = null;
            stRouletteRsp = null;
            stRoulettePickRsp = null;
            stPvpGetInfoRsp = null;
            stPvpStartMatchRsp = null;
            stPvpEndGameRsp = null;
            stPvpLogoutRsp = null;
            stRouletteInfoRsp = null;
            stAccBindRsp = null;
            stSetNickRsp = null;
            stPvpUsePropRsp = null;
            stSyncDiamondRsp = null;
            stPayVerifyRsp = null;
            stDiamondGetRsp = null;
            stHeartBeat = null;
            stRefreshWxTokenRsp = null;
        }
        /// <summary>
        /// Both version numbers are static readonly rather than const, so they are fixed when the
        /// class is initialised and read at run time instead of being copied into calling code at
        /// compile time. As uint values they cannot be negative.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// CURRVERSION is 3 and BASEVERSION is 1, so CURRVERSION is two higher. Nothing in this
        /// class compares them or uses either value.
        /// </summary>
        public static readonly uint CURRVERSION = 3;
    }
}
