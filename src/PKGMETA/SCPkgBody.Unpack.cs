/*
 * Decodes one server-to-client package body: the caller passes a selector naming the package id, a
 * read buffer and a version limit, and unpack fills only the member whose case matches that id.
 * The version limit is first clamped to CURRVERSION and checked against BASEVERSION. It is then
 * passed unchanged to the chosen member's own unpack, together with the same buffer by reference.
 * Each member is created on first use and reused on later calls, so the body acts as a union whose
 * other members keep whatever they held before. A non-success code from the member's unpack is
 * returned at once, and a selector with no case returns TDR_NO_ERROR without reading anything.
 */
using System;

namespace PKGMETA
{
    public partial class SCPkgBody
    {
        /// <summary>
        /// Reads one package body from srcBuf into the member chosen by selector and returns a
        /// TdrError code. srcBuf is ref, so whatever the member's unpack does to it, including
        /// reassigning it, reaches the caller. cutVer acts as a version ceiling rather than an
        /// exact version, and it is normalised before any read.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
            Int64 selector,
            ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
            UInt32 cutVer
        )
        {

            // A cutVer of 0 means no limit, and anything above CURRVERSION is capped. If
            // CURRVERSION were 10, both 0 and 12 would become 10 while 7 stayed 7, so members
            // never receive a version newer than CURRVERSION.
            if ((0 == cutVer) || (SCPkgBody.CURRVERSION < cutVer))
                cutVer = SCPkgBody.CURRVERSION;

            // This runs after clamping, so 0 is tested as CURRVERSION. A cutVer below BASEVERSION
            // fails here before any member is allocated or any byte of srcBuf is read.
            if (SCPkgBody.BASEVERSION > cutVer)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            // ret starts as success, so a selector that matches no case falls out of the switch
            // and returns TDR_NO_ERROR with every member unchanged and no member unpack called.
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Each case label is a PKG_ID value cast to Int64 to match selector. C# rejects
            // duplicate case values, so each id maps to exactly one branch, and an unlisted value
            // skips the whole switch.
            switch (selector)
            {
                // Every case below follows the same steps: create the member if null, let its own
                // unpack read srcBuf with the clamped cutVer, return on failure, and otherwise
                // break to the final return.
                case (Int64)(PKG.PKG_ID.PKG_GM_RSP):
                    {
                        // The null test must come before the unpack call, because calling unpack
                        // through a null member would throw. An instance left from an earlier call
                        // is kept and handed to unpack again rather than replaced.
                        if (null == this.stGmRsp)
                            this.stGmRsp = new SC_PKG_GM_RSP();

                        // srcBuf goes down by ref, and cutVer already lies between BASEVERSION and
                        // CURRVERSION, so the member receives a normalised version and the
                        // caller's buffer variable.
                        ret = this.stGmRsp.unpack(ref srcBuf, cutVer);

                        // Any code other than TDR_NO_ERROR stops decoding. The member stays
                        // assigned to this body even when its unpack reports failure.
                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        // The break is required because C# forbids falling into the next case. On
                        // this path ret holds TDR_NO_ERROR, which the final return passes back.
                        break;
                    }
                // PKG_GM_NOTIFY_RSP fills stGmNotify, a member separate from stGmRsp, so decoding
                // one never alters the other.
                case (Int64)(PKG.PKG_ID.PKG_GM_NOTIFY_RSP):
                    {
                        if (null == this.stGmNotify)
                            this.stGmNotify = new SC_PKG_GM_NOTIFY_RSP();

                        ret = this.stGmNotify.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_SET_ENCRYPT_KEY decodes into stSetEncryptKey, whose type is SC_PKG_SET_KEY.
                // As in every branch, a repeated package of this id decodes into the same
                // instance.
                case (Int64)(PKG.PKG_ID.PKG_SET_ENCRYPT_KEY):
                    {
                        if (null == this.stSetEncryptKey)
                            this.stSetEncryptKey = new SC_PKG_SET_KEY();

                        ret = this.stSetEncryptKey.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_ACCOUNT_LOGIN_RSP uses stAccountLoginRsp. An error from its unpack is
                // returned directly, and no other member is touched.
                case (Int64)(PKG.PKG_ID.PKG_ACCOUNT_LOGIN_RSP):
                    {
                        if (null == this.stAccountLoginRsp)
                            this.stAccountLoginRsp = new SC_PKG_ACCOUNT_LOGIN_RSP();

                        ret = this.stAccountLoginRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_NTF_ERRMSG maps to stErrMSg, spelled as it stands. The field name differs
                // from the id, but the type SC_PKG_NTF_ERRMSG matches it.
                case (Int64)(PKG.PKG_ID.PKG_NTF_ERRMSG):
                    {
                        if (null == this.stErrMSg)
                            this.stErrMSg = new SC_PKG_NTF_ERRMSG();

                        ret = this.stErrMSg.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_ROLE_LOGIN_RSP is the one branch whose member type carries the COMMON_
                // prefix instead of SC_. COMMON_PKG_ROLE_LOGIN_RSP must therefore offer the same
                // unpack(ref TdrReadBuf, UInt32) call as the others.
                case (Int64)(PKG.PKG_ID.PKG_ROLE_LOGIN_RSP):
                    {
                        if (null == this.stRoleLoginRsp)
                            this.stRoleLoginRsp = new COMMON_PKG_ROLE_LOGIN_RSP();

                        ret = this.stRoleLoginRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_ROLE_INFO_RSP fills stRoleInfoRsp. Whatever earlier calls left in other
                // members, such as stRoleLoginRsp, stays there, so callers should read the member
                // that matches the selector they passed.
                case (Int64)(PKG.PKG_ID.PKG_ROLE_INFO_RSP):
                    {
                        if (null == this.stRoleInfoRsp)
                            this.stRoleInfoRsp = new SC_PKG_ROLE_INFO_RSP();

                        ret = this.stRoleInfoRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_RECONNECT_RSP decodes into stReconnectRsp with the clamped cutVer, so a
                // caller passing 0 has this member decoded at CURRVERSION.
                case (Int64)(PKG.PKG_ID.PKG_RECONNECT_RSP):
                    {
                        if (null == this.stReconnectRsp)
                            this.stReconnectRsp = new SC_PKG_RECONNECT_RSP();

                        ret = this.stReconnectRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_REPLACE_DUP_ACC_NTF fills stReplaceDupAccNtf. The body only routes the
                // buffer to the member and does not look at the member's contents.
                case (Int64)(PKG.PKG_ID.PKG_REPLACE_DUP_ACC_NTF):
                    {
                        if (null == this.stReplaceDupAccNtf)
                            this.stReplaceDupAccNtf = new SC_PKG_REPLACE_DUP_ACC_NTF();

                        ret = this.stReplaceDupAccNtf.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_SETTLE_ACOUNT_RSP maps to stSettleAcountRSP, with the id's spelling kept in
                // both the field name and the type.
                case (Int64)(PKG.PKG_ID.PKG_SETTLE_ACOUNT_RSP):
                    {
                        if (null == this.stSettleAcountRSP)
                            this.stSettleAcountRSP = new SC_PKG_SETTLE_ACOUNT_RSP();

                        ret = this.stSettleAcountRSP.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_HP_QUERY_RSP fills stHPQueryRSP. The member is allocated before its unpack
                // runs, so after a failed read the field is no longer null.
                case (Int64)(PKG.PKG_ID.PKG_HP_QUERY_RSP):
                    {
                        if (null == this.stHPQueryRSP)
                            this.stHPQueryRSP = new SC_PKG_HP_QUERY_RSP();

                        ret = this.stHPQueryRSP.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_HP_DEL_RSP goes to stHPDelRsp. Because the member is only created when null,
                // the same instance serves every later package of this id.
                case (Int64)(PKG.PKG_ID.PKG_HP_DEL_RSP):
                    {
                        if (null == this.stHPDelRsp)
                            this.stHPDelRsp = new SC_PKG_HP_DEL_RSP();

                        ret = this.stHPDelRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_GET_FRIEND_INFO_RSQ is read into stGetFriendInfoRsq, whose type is
                // SC_PKG_GET_FRIEND_LIST_RSP, so that type's unpack reads the bytes for this id.
                case (Int64)(PKG.PKG_ID.PKG_GET_FRIEND_INFO_RSQ):
                    {
                        if (null == this.stGetFriendInfoRsq)
                            this.stGetFriendInfoRsq = new SC_PKG_GET_FRIEND_LIST_RSP();

                        ret = this.stGetFriendInfoRsq.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_PLAYER_SHARE_DATA_SYNC fills stPlayerShareData. A sync id is routed exactly
                // like a response, through the same create-then-unpack steps.
                case (Int64)(PKG.PKG_ID.PKG_PLAYER_SHARE_DATA_SYNC):
                    {
                        if (null == this.stPlayerShareData)
                            this.stPlayerShareData = new SC_PKG_PLAYER_SHARE_DATA_SYNC();

                        ret = this.stPlayerShareData.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_ADD_FRIEND_RSP maps to stAddFriendRsp, and the friend-list member above is
                // not touched by this branch.
                case (Int64)(PKG.PKG_ID.PKG_ADD_FRIEND_RSP):
                    {
                        if (null == this.stAddFriendRsp)
                            this.stAddFriendRsp = new SC_PKG_ADD_FRIEND_RSP();

                        ret = this.stAddFriendRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_GOLD_PURCHASE_RSP fills stGoldPurchaseRsp, with cutVer already at or below
                // CURRVERSION.
                case (Int64)(PKG.PKG_ID.PKG_GOLD_PURCHASE_RSP):
                    {
                        if (null == this.stGoldPurchaseRsp)
                            this.stGoldPurchaseRsp = new SC_PKG_GOLD_PURCHASE_RSP();

                        ret = this.stGoldPurchaseRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_PURCHASE_DIAMOND_RSP uses stPurchaseDiamondRsp. A failure returns straight
                // away, so no later code in this method runs for it.
                case (Int64)(PKG.PKG_ID.PKG_PURCHASE_DIAMOND_RSP):
                    {
                        if (null == this.stPurchaseDiamondRsp)
                            this.stPurchaseDiamondRsp = new SC_PKG_PURCHASE_DIAMOND_RSP();

                        ret = this.stPurchaseDiamondRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_ITEM_BUY_RSP decodes into stItemBuyRsp, while the later PKG_ITEM_SELL ids
                // use their own members.
                case (Int64)(PKG.PKG_ID.PKG_ITEM_BUY_RSP):
                    {
                        if (null == this.stItemBuyRsp)
                            this.stItemBuyRsp = new SC_PKG_ITEM_BUY_RSP();

                        ret = this.stItemBuyRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_BUY_HP_RSP maps to stBuyHPRsp, separate from the HP query and delete
                // members, since each id owns one field.
                case (Int64)(PKG.PKG_ID.PKG_BUY_HP_RSP):
                    {
                        if (null == this.stBuyHPRsp)
                            this.stBuyHPRsp = new SC_PKG_BUY_HP_RSP();

                        ret = this.stBuyHPRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_HERO_BUY_RSP fills stHeroBuyRsp. PKG_HERO_BUY_NEW_RSP further down has its
                // own member, so the two never share an instance.
                case (Int64)(PKG.PKG_ID.PKG_HERO_BUY_RSP):
                    {
                        if (null == this.stHeroBuyRsp)
                            this.stHeroBuyRsp = new SC_PKG_HERO_BUY_RSP();

                        ret = this.stHeroBuyRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_PLAYER_UP_GRADE_RSP goes to stPlayerUpgradeRsp, which is distinct from
                // stUpgradeRsp used by PKG_UPGRADE_RSP.
                case (Int64)(PKG.PKG_ID.PKG_PLAYER_UP_GRADE_RSP):
                    {
                        if (null == this.stPlayerUpgradeRsp)
                            this.stPlayerUpgradeRsp = new SC_PKG_PLAYER_UP_GRADE_RSP();

                        ret = this.stPlayerUpgradeRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_BUY_MOUNT_RSP decodes into stBuyMountRsp. Ids and fields pair one to one in
                // this switch, with no field written by two cases.
                case (Int64)(PKG.PKG_ID.PKG_BUY_MOUNT_RSP):
                    {
                        if (null == this.stBuyMountRsp)
                            this.stBuyMountRsp = new SC_PKG_BUY_MOUNT_RSP();

                        ret = this.stBuyMountRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_WEAPON_BUY_RSP fills stWeaponBuyRsp. Its unpack gets the buffer by ref, so
                // the caller's srcBuf reflects whatever that read does.
                case (Int64)(PKG.PKG_ID.PKG_WEAPON_BUY_RSP):
                    {
                        if (null == this.stWeaponBuyRsp)
                            this.stWeaponBuyRsp = new SC_PKG_WEAPON_BUY_RSP();

                        ret = this.stWeaponBuyRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_CHEST_OPEN_RSP maps to stChestOpenRsp, which is kept apart from
                // stChestOpenNewRsp used by PKG_CHEST_OPEN_NEW_RSP.
                case (Int64)(PKG.PKG_ID.PKG_CHEST_OPEN_RSP):
                    {
                        if (null == this.stChestOpenRsp)
                            this.stChestOpenRsp = new SC_PKG_CHEST_OPEN_RSP();

                        ret = this.stChestOpenRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_LOTTERY_SHOP_BUY_RSP decodes into stLotteryShopBuyRsp. A non-success code
                // from it ends the method with that same code.
                case (Int64)(PKG.PKG_ID.PKG_LOTTERY_SHOP_BUY_RSP):
                    {
                        if (null == this.stLotteryShopBuyRsp)
                            this.stLotteryShopBuyRsp = new SC_PKG_LOTTERY_SHOP_BUY_RSP();

                        ret = this.stLotteryShopBuyRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_DIR_LOGIN_RSP fills stDirLoginRsp. It is one of three login-related members,
                // along with stAccountLoginRsp and stRoleLoginRsp, and each is chosen only by its
                // own id.
                case (Int64)(PKG.PKG_ID.PKG_DIR_LOGIN_RSP):
                    {
                        if (null == this.stDirLoginRsp)
                            this.stDirLoginRsp = new SC_PKG_DIR_LOGIN_RSP();

                        ret = this.stDirLoginRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_REVIVAL_RSP goes to stRevivalRsp. Reaching this branch already means cutVer
                // passed the BASEVERSION check.
                case (Int64)(PKG.PKG_ID.PKG_REVIVAL_RSP):
                    {
                        if (null == this.stRevivalRsp)
                            this.stRevivalRsp = new SC_PKG_REVIVAL_RSP();

                        ret = this.stRevivalRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_TASK_LIST_NOTIFY fills stTaskListNotify. PKG_TASK_LIST_ALL_NOTIFY near the
                // end has a separate member of type SC_PKG_TASK_LIST_ALL_NOTIFY_RSP.
                case (Int64)(PKG.PKG_ID.PKG_TASK_LIST_NOTIFY):
                    {
                        if (null == this.stTaskListNotify)
                            this.stTaskListNotify = new SC_PKG_TASK_LIST_NOTIFY();

                        ret = this.stTaskListNotify.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_TASK_GET_REWARD_RSP maps to stTaskGetReward, which is distinct from
                // stTaskGetRewardNew for the _NEW_ id.
                case (Int64)(PKG.PKG_ID.PKG_TASK_GET_REWARD_RSP):
                    {
                        if (null == this.stTaskGetReward)
                            this.stTaskGetReward = new SC_PKG_TASK_GET_REWARD_RSP();

                        ret = this.stTaskGetReward.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_ITEM_SELL_RSP decodes into stItemSellRsp. The member is created lazily, so a
                // body that never sees this id never allocates it.
                case (Int64)(PKG.PKG_ID.PKG_ITEM_SELL_RSP):
                    {
                        if (null == this.stItemSellRsp)
                            this.stItemSellRsp = new SC_PKG_ITEM_SELL_RSP();

                        ret = this.stItemSellRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_GET_MAIL_ALL_RSP fills stGetMailAllRsp, and the mail ids that follow each
                // keep their own member.
                case (Int64)(PKG.PKG_ID.PKG_GET_MAIL_ALL_RSP):
                    {
                        if (null == this.stGetMailAllRsp)
                            this.stGetMailAllRsp = new SC_PKG_GET_MAIL_ALL_RSP();

                        ret = this.stGetMailAllRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_ADD_MAIL_RSP uses stAddMailRsp, while PKG_ADD_MAIL_NOTIFY a few cases on
                // uses stAddMailNotify, so a response and a notify never overwrite each other.
                case (Int64)(PKG.PKG_ID.PKG_ADD_MAIL_RSP):
                    {
                        if (null == this.stAddMailRsp)
                            this.stAddMailRsp = new SC_PKG_ADD_MAIL_RSP();

                        ret = this.stAddMailRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_FETCH_MAIL_RSP fills stFetchMailRsp. Its failure code is passed back
                // unchanged rather than mapped to a body-level code.
                case (Int64)(PKG.PKG_ID.PKG_FETCH_MAIL_RSP):
                    {
                        if (null == this.stFetchMailRsp)
                            this.stFetchMailRsp = new SC_PKG_FETCH_MAIL_RSP();

                        ret = this.stFetchMailRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_ADD_MAIL_NOTIFY is a notify id but follows the same steps as the responses,
                // so this method treats pushes and replies alike.
                case (Int64)(PKG.PKG_ID.PKG_ADD_MAIL_NOTIFY):
                    {
                        if (null == this.stAddMailNotify)
                            this.stAddMailNotify = new SC_PKG_ADD_MAIL_NOTIFY();

                        ret = this.stAddMailNotify.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_DAILY_SIGN_NTF maps to stDailySignNotify, and PKG_DAILY_SIGN_RSP right after
                // maps to stDailySignRsp.
                case (Int64)(PKG.PKG_ID.PKG_DAILY_SIGN_NTF):
                    {
                        if (null == this.stDailySignNotify)
                            this.stDailySignNotify = new SC_PKG_DAILY_SIGN_NTF();

                        ret = this.stDailySignNotify.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_DAILY_SIGN_RSP fills stDailySignRsp. Alternating between the two sign ids
                // across calls leaves both members allocated.
                case (Int64)(PKG.PKG_ID.PKG_DAILY_SIGN_RSP):
                    {
                        if (null == this.stDailySignRsp)
                            this.stDailySignRsp = new SC_PKG_DAILY_SIGN_RSP();

                        ret = this.stDailySignRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_GET_MONTHLY_DIAMOND_NTY is read into stGetMontlyDiamondNft, whose type is
                // SC_PKG_GET_MONTHLY_DIAMOND_NTF. The id ends in NTY while the type ends in NTF,
                // and the names stand as written.
                case (Int64)(PKG.PKG_ID.PKG_GET_MONTHLY_DIAMOND_NTY):
                    {
                        if (null == this.stGetMontlyDiamondNft)
                            this.stGetMontlyDiamondNft = new SC_PKG_GET_MONTHLY_DIAMOND_NTF();

                        ret = this.stGetMontlyDiamondNft.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_BUY_MONTHLY_DIAMOND_RSP decodes into stBuyMonthlyDiamondRsp, one of three
                // monthly-diamond members keyed by separate ids.
                case (Int64)(PKG.PKG_ID.PKG_BUY_MONTHLY_DIAMOND_RSP):
                    {
                        if (null == this.stBuyMonthlyDiamondRsp)
                            this.stBuyMonthlyDiamondRsp = new SC_PKG_BUY_MONTHLY_DIAMOND_RSP();

                        ret = this.stBuyMonthlyDiamondRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_GET_MONTHLY_DIAMOND_RSP goes to stGetMonthlyDiamondRsp, which is separate
                // from stGetMontlyDiamondNft despite the similar names.
                case (Int64)(PKG.PKG_ID.PKG_GET_MONTHLY_DIAMOND_RSP):
                    {
                        if (null == this.stGetMonthlyDiamondRsp)
                            this.stGetMonthlyDiamondRsp = new SC_PKG_GET_MONTHLY_DIAMOND_RSP();

                        ret = this.stGetMonthlyDiamondRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_FETCH_ALL_MAIL_RSP fills stFetchAllMailRsp rather than reusing
                // stFetchMailRsp, so single and bulk fetch results coexist.
                case (Int64)(PKG.PKG_ID.PKG_FETCH_ALL_MAIL_RSP):
                    {
                        if (null == this.stFetchAllMailRsp)
                            this.stFetchAllMailRsp = new SC_PKG_FETCH_ALL_MAIL_RSP();

                        ret = this.stFetchAllMailRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_ROLE_LEVEL_NTF maps to stRoleLevelupNotify, whose type is
                // SC_PKG_ROLE_LEVELUP_NTF. The id lacks the UP that the type carries.
                case (Int64)(PKG.PKG_ID.PKG_ROLE_LEVEL_NTF):
                    {
                        if (null == this.stRoleLevelupNotify)
                            this.stRoleLevelupNotify = new SC_PKG_ROLE_LEVELUP_NTF();

                        ret = this.stRoleLevelupNotify.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_TASK_CHECK_RSP fills stTaskCheckRsp, and the result of its unpack becomes
                // this method's result, whether error or success.
                case (Int64)(PKG.PKG_ID.PKG_TASK_CHECK_RSP):
                    {
                        if (null == this.stTaskCheckRsp)
                            this.stTaskCheckRsp = new SC_PKG_TASK_CHECK_RSP();

                        ret = this.stTaskCheckRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_ROLE_EXP_NTF decodes into stRoleExpNotify, which sits alongside the level
                // and title notify members nearby.
                case (Int64)(PKG.PKG_ID.PKG_ROLE_EXP_NTF):
                    {
                        if (null == this.stRoleExpNotify)
                            this.stRoleExpNotify = new SC_PKG_ROLE_EXP_NTF();

                        ret = this.stRoleExpNotify.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_ROLE_TITLE_NTF uses stRoleTitleNotify. Only the matching case runs, so
                // neither the exp nor the level member changes here.
                case (Int64)(PKG.PKG_ID.PKG_ROLE_TITLE_NTF):
                    {
                        if (null == this.stRoleTitleNotify)
                            this.stRoleTitleNotify = new SC_PKG_ROLE_TITLE_NTF();

                        ret = this.stRoleTitleNotify.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_TUTORIAL_CHECK_RSP fills stTutorialCheckRsp, which is separate from
                // stTutorialNotify used by PKG_TUTORIAL_NOTIFY.
                case (Int64)(PKG.PKG_ID.PKG_TUTORIAL_CHECK_RSP):
                    {
                        if (null == this.stTutorialCheckRsp)
                            this.stTutorialCheckRsp = new SC_PKG_TUTORIAL_CHECK_RSP();

                        ret = this.stTutorialCheckRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_EQUIP_COMPOSE_RSP maps to stEquipComposeRsp. The equipment upgrade,
                // take-apart and eat responses further down each have their own members.
                case (Int64)(PKG.PKG_ID.PKG_EQUIP_COMPOSE_RSP):
                    {
                        if (null == this.stEquipComposeRsp)
                            this.stEquipComposeRsp = new SC_PKG_EQUIP_COMPOSE_RSP();

                        ret = this.stEquipComposeRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_BILL_SHOW_RSP decodes into stBillShowRsp with the normalised cutVer.
                case (Int64)(PKG.PKG_ID.PKG_BILL_SHOW_RSP):
                    {
                        if (null == this.stBillShowRsp)
                            this.stBillShowRsp = new SC_PKG_BILL_SHOW_RSP();

                        ret = this.stBillShowRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_UP_ORDER_RSP fills stUpOrderRsp. A failed read still leaves the newly
                // allocated instance in place for the next call to reuse.
                case (Int64)(PKG.PKG_ID.PKG_UP_ORDER_RSP):
                    {
                        if (null == this.stUpOrderRsp)
                            this.stUpOrderRsp = new SC_PKG_UP_ORDER_RSP();

                        ret = this.stUpOrderRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_UPGRADE_RSP uses stUpgradeRsp, not the pet, equipment or player upgrade
                // members, which have ids of their own.
                case (Int64)(PKG.PKG_ID.PKG_UPGRADE_RSP):
                    {
                        if (null == this.stUpgradeRsp)
                            this.stUpgradeRsp = new SC_PKG_UPGRADE_RSP();

                        ret = this.stUpgradeRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_SELECT_ITEM_RSP fills stSelectItemRsp, while PKG_SELECT_ITEM_NEW_RSP uses
                // stSelectItemRspNew, so the old and new forms decode into different types.
                case (Int64)(PKG.PKG_ID.PKG_SELECT_ITEM_RSP):
                    {
                        if (null == this.stSelectItemRsp)
                            this.stSelectItemRsp = new SC_PKG_SELECT_ITEM_RSP();

                        ret = this.stSelectItemRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_MAP_DELOCK_RSP maps to stMapDeLockRsp. The order of cases does not affect
                // matching, since case values are constants compared for equality.
                case (Int64)(PKG.PKG_ID.PKG_MAP_DELOCK_RSP):
                    {
                        if (null == this.stMapDeLockRsp)
                            this.stMapDeLockRsp = new SC_PKG_MAP_DELOCK_RSP();

                        ret = this.stMapDeLockRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_SET_HPSWITCH_RSP decodes into stSetHpSwitchRsp, the fourth HP-related
                // member, again keyed by its own id.
                case (Int64)(PKG.PKG_ID.PKG_SET_HPSWITCH_RSP):
                    {
                        if (null == this.stSetHpSwitchRsp)
                            this.stSetHpSwitchRsp = new SC_PKG_SET_HPSWITCH_RSP();

                        ret = this.stSetHpSwitchRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_GET_WEEKPRIZE_RSP fills stGetWeekPrizeRsp, while PKG_HAS_WEEK_PRIZE_RSP
                // later fills stHasWeekPrizeRsp.
                case (Int64)(PKG.PKG_ID.PKG_GET_WEEKPRIZE_RSP):
                    {
                        if (null == this.stGetWeekPrizeRsp)
                            this.stGetWeekPrizeRsp = new SC_PKG_GET_WEEKPRIZE_RSP();

                        ret = this.stGetWeekPrizeRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_CHAPTER_START_RSP uses stChapterStartRsp, and the chapter verify and chapter
                // log ids have separate members further on.
                case (Int64)(PKG.PKG_ID.PKG_CHAPTER_START_RSP):
                    {
                        if (null == this.stChapterStartRsp)
                            this.stChapterStartRsp = new SC_PKG_CHAPTER_START_RSP();

                        ret = this.stChapterStartRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_BAGEXPAND_RSP is read into stBagExpandRsp of type SC_PKG_BAG_EXPAND_RSP. The
                // type name splits BAG and EXPAND where the id does not.
                case (Int64)(PKG.PKG_ID.PKG_BAGEXPAND_RSP):
                    {
                        if (null == this.stBagExpandRsp)
                            this.stBagExpandRsp = new SC_PKG_BAG_EXPAND_RSP();

                        ret = this.stBagExpandRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_CHAPTER_VERIFY_RSP fills stChapterVerifyRsp, and only a TDR_NO_ERROR from it
                // lets the method reach its final return.
                case (Int64)(PKG.PKG_ID.PKG_CHAPTER_VERIFY_RSP):
                    {
                        if (null == this.stChapterVerifyRsp)
                            this.stChapterVerifyRsp = new SC_PKG_CHAPTER_VERIFY_RSP();

                        ret = this.stChapterVerifyRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_SYS_UNLOCK_RSP maps to stSysUnlockRsp, with cutVer already bounded by
                // BASEVERSION below and CURRVERSION above.
                case (Int64)(PKG.PKG_ID.PKG_SYS_UNLOCK_RSP):
                    {
                        if (null == this.stSysUnlockRsp)
                            this.stSysUnlockRsp = new SC_PKG_SYS_UNLOCK_RSP();

                        ret = this.stSysUnlockRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_TUTORIAL_NOTIFY decodes into stTutorialNotify, which is created on the first
                // notify and reused for later ones.
                case (Int64)(PKG.PKG_ID.PKG_TUTORIAL_NOTIFY):
                    {
                        if (null == this.stTutorialNotify)
                            this.stTutorialNotify = new SC_PKG_TUTORIAL_NOTIFY();

                        ret = this.stTutorialNotify.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_HAS_WEEK_PRIZE_RSP fills stHasWeekPrizeRsp, and decoding it leaves
                // stGetWeekPrizeRsp as it was.
                case (Int64)(PKG.PKG_ID.PKG_HAS_WEEK_PRIZE_RSP):
                    {
                        if (null == this.stHasWeekPrizeRsp)
                            this.stHasWeekPrizeRsp = new SC_PKG_HAS_WEEK_PRIZE_RSP();

                        ret = this.stHasWeekPrizeRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_PET_UPGRADE_RSP uses stPetUpgradeRsp and PKG_PET_UPGRADE_NEW_RSP uses
                // stPetUpgradeRspNew, so both forms can be held at once.
                case (Int64)(PKG.PKG_ID.PKG_PET_UPGRADE_RSP):
                    {
                        if (null == this.stPetUpgradeRsp)
                            this.stPetUpgradeRsp = new SC_PKG_PET_UPGRADE_RSP();

                        ret = this.stPetUpgradeRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_LOG_RSP fills stLogRsp. PKG_CHAPTER_LOG_RSP has its own member, so a chapter
                // log never lands here.
                case (Int64)(PKG.PKG_ID.PKG_LOG_RSP):
                    {
                        if (null == this.stLogRsp)
                            this.stLogRsp = new SC_PKG_LOG_RSP();

                        ret = this.stLogRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_LOGOUT_NOTIFY maps to stLogoutNotify, which is distinct from stPvpLogoutRsp
                // used by PKG_PVP_LOGOUT_RSP.
                case (Int64)(PKG.PKG_ID.PKG_LOGOUT_NOTIFY):
                    {
                        if (null == this.stLogoutNotify)
                            this.stLogoutNotify = new SC_PKG_LOGOUT_NOTIFY();

                        ret = this.stLogoutNotify.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_CHAPTER_LOG_RSP decodes into stChapterLogRsp, and its error code, if any, is
                // returned as is.
                case (Int64)(PKG.PKG_ID.PKG_CHAPTER_LOG_RSP):
                    {
                        if (null == this.stChapterLogRsp)
                            this.stChapterLogRsp = new SC_PKG_CHAPTER_LOG_RSP();

                        ret = this.stChapterLogRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_HERO_BUY_NEW_RSP fills stHeroBuyNewRsp, which has its own type, so switching
                // between the old and new hero-buy ids leaves both instances allocated.
                case (Int64)(PKG.PKG_ID.PKG_HERO_BUY_NEW_RSP):
                    {
                        if (null == this.stHeroBuyNewRsp)
                            this.stHeroBuyNewRsp = new SC_PKG_HERO_BUY_NEW_RSP();

                        ret = this.stHeroBuyNewRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_ADDEXP_RSP is read into stAddExpRsp of type SC_PKG_HERO_ADD_EXP_RSP, so that
                // hero-prefixed type decides how the bytes are read.
                case (Int64)(PKG.PKG_ID.PKG_ADDEXP_RSP):
                    {
                        if (null == this.stAddExpRsp)
                            this.stAddExpRsp = new SC_PKG_HERO_ADD_EXP_RSP();

                        ret = this.stAddExpRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_STARUP_RSP maps to stStarupRsp of type SC_PKG_HERO_STARUP_RSP, another id
                // whose type adds a HERO prefix.
                case (Int64)(PKG.PKG_ID.PKG_STARUP_RSP):
                    {
                        if (null == this.stStarupRsp)
                            this.stStarupRsp = new SC_PKG_HERO_STARUP_RSP();

                        ret = this.stStarupRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_COLORUP_RSP uses stColorupRsp of type SC_PKG_HERO_COLORUP_RSP. Like its
                // neighbours, it passes the clamped cutVer on unchanged.
                case (Int64)(PKG.PKG_ID.PKG_COLORUP_RSP):
                    {
                        if (null == this.stColorupRsp)
                            this.stColorupRsp = new SC_PKG_HERO_COLORUP_RSP();

                        ret = this.stColorupRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_CHEST_OPEN_NEW_RSP fills stChestOpenNewRsp and leaves stChestOpenRsp from
                // the older id unchanged.
                case (Int64)(PKG.PKG_ID.PKG_CHEST_OPEN_NEW_RSP):
                    {
                        if (null == this.stChestOpenNewRsp)
                            this.stChestOpenNewRsp = new SC_PKG_CHEST_OPEN_NEW_RSP();

                        ret = this.stChestOpenNewRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_EQUIP_UPGRADE_RSP decodes into stEquipUpgradeRsp. A failure here returns
                // before the break, so ret is never reset to success.
                case (Int64)(PKG.PKG_ID.PKG_EQUIP_UPGRADE_RSP):
                    {
                        if (null == this.stEquipUpgradeRsp)
                            this.stEquipUpgradeRsp = new SC_PKG_EQUIP_UPGRADE_RSP();

                        ret = this.stEquipUpgradeRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_EQUIP_TAKEAPART_RSP maps to stEquipTakeApartRsp. Allocation happens before
                // the read, so even a first-time failure leaves the field set.
                case (Int64)(PKG.PKG_ID.PKG_EQUIP_TAKEAPART_RSP):
                    {
                        if (null == this.stEquipTakeApartRsp)
                            this.stEquipTakeApartRsp = new SC_PKG_EQUIP_TAKEAPART_RSP();

                        ret = this.stEquipTakeApartRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_MARKET_SHOP_BUY_RSP fills stMarketShopBuyRsp, while the _NEW_ and multi-buy
                // ids below each write a different member.
                case (Int64)(PKG.PKG_ID.PKG_MARKET_SHOP_BUY_RSP):
                    {
                        if (null == this.stMarketShopBuyRsp)
                            this.stMarketShopBuyRsp = new SC_PKG_MARKET_SHOP_BUY_RSP();

                        ret = this.stMarketShopBuyRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_TASK_GET_REWARD_NEW_RSP uses stTaskGetRewardNew of type
                // SC_PKG_TASK_GET_REWARD_NEW_RSP, which is independent of stTaskGetReward.
                case (Int64)(PKG.PKG_ID.PKG_TASK_GET_REWARD_NEW_RSP):
                    {
                        if (null == this.stTaskGetRewardNew)
                            this.stTaskGetRewardNew = new SC_PKG_TASK_GET_REWARD_NEW_RSP();

                        ret = this.stTaskGetRewardNew.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_SELECT_ITEM_NEW_RSP is read into stSelectItemRspNew. The New suffix sits at
                // the end of the field name but inside the type name.
                case (Int64)(PKG.PKG_ID.PKG_SELECT_ITEM_NEW_RSP):
                    {
                        if (null == this.stSelectItemRspNew)
                            this.stSelectItemRspNew = new SC_PKG_SELECT_ITEM_NEW_RSP();

                        ret = this.stSelectItemRspNew.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_ITEM_SELL_NEW_RSP fills stItemSellRspNew, an instance separate from
                // stItemSellRsp.
                case (Int64)(PKG.PKG_ID.PKG_ITEM_SELL_NEW_RSP):
                    {
                        if (null == this.stItemSellRspNew)
                            this.stItemSellRspNew = new SC_PKG_ITEM_SELL_NEW_RSP();

                        ret = this.stItemSellRspNew.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_MARKET_SHOP_BUY_NEW_RSP decodes into stMarketShopBuyRspNew. Its result is
                // returned here only if it is an error, and otherwise through the final return.
                case (Int64)(PKG.PKG_ID.PKG_MARKET_SHOP_BUY_NEW_RSP):
                    {
                        if (null == this.stMarketShopBuyRspNew)
                            this.stMarketShopBuyRspNew = new SC_PKG_MARKET_SHOP_BUY_NEW_RSP();

                        ret = this.stMarketShopBuyRspNew.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_PET_UPGRADE_NEW_RSP maps to stPetUpgradeRspNew, and srcBuf goes down by ref
                // as in every branch.
                case (Int64)(PKG.PKG_ID.PKG_PET_UPGRADE_NEW_RSP):
                    {
                        if (null == this.stPetUpgradeRspNew)
                            this.stPetUpgradeRspNew = new SC_PKG_PET_UPGRADE_NEW_RSP();

                        ret = this.stPetUpgradeRspNew.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_TASK_ACTIVITY_UPDATE_RSP fills stTaskActivityUpdateRsp, one of several task
                // members that are each bound to a single id.
                case (Int64)(PKG.PKG_ID.PKG_TASK_ACTIVITY_UPDATE_RSP):
                    {
                        if (null == this.stTaskActivityUpdateRsp)
                            this.stTaskActivityUpdateRsp = new SC_PKG_TASK_ACTIVITY_UPDATE_RSP();

                        ret = this.stTaskActivityUpdateRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_MYSTERY_INFO_RSP uses stMysteryInfoRsp, and the three mystery ids that
                // follow use their own members.
                case (Int64)(PKG.PKG_ID.PKG_MYSTERY_INFO_RSP):
                    {
                        if (null == this.stMysteryInfoRsp)
                            this.stMysteryInfoRsp = new SC_PKG_MYSTERY_INFO_RSP();

                        ret = this.stMysteryInfoRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_TIME_MYSTERY_BUY_RSP decodes into stTimeMysteryBuyRsp, which is distinct
                // from stCntMysteryBuyRsp.
                case (Int64)(PKG.PKG_ID.PKG_TIME_MYSTERY_BUY_RSP):
                    {
                        if (null == this.stTimeMysteryBuyRsp)
                            this.stTimeMysteryBuyRsp = new SC_PKG_TIME_MYSTERY_BUY_RSP();

                        ret = this.stTimeMysteryBuyRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_TIME_MYSTERY_FRESH_RSP fills stTimeMysteryFreshRsp, and the FRESH spelling
                // is kept in the id, the field and the type alike.
                case (Int64)(PKG.PKG_ID.PKG_TIME_MYSTERY_FRESH_RSP):
                    {
                        if (null == this.stTimeMysteryFreshRsp)
                            this.stTimeMysteryFreshRsp = new SC_PKG_TIME_MYSTERY_FRESH_RSP();

                        ret = this.stTimeMysteryFreshRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_CNT_MYSTERY_BUY_RSP maps to stCntMysteryBuyRsp. A repeated package of this
                // id reuses the instance rather than allocating another.
                case (Int64)(PKG.PKG_ID.PKG_CNT_MYSTERY_BUY_RSP):
                    {
                        if (null == this.stCntMysteryBuyRsp)
                            this.stCntMysteryBuyRsp = new SC_PKG_CNT_MYSTERY_BUY_RSP();

                        ret = this.stCntMysteryBuyRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_SHOP_MULTIBUY_RSP is read into stMarketMultiBuyRsp of type
                // SC_PKG_MARKET_SHOP_MULTIBUY_RSP. The field name drops SHOP, and the id drops
                // MARKET.
                case (Int64)(PKG.PKG_ID.PKG_SHOP_MULTIBUY_RSP):
                    {
                        if (null == this.stMarketMultiBuyRsp)
                            this.stMarketMultiBuyRsp = new SC_PKG_MARKET_SHOP_MULTIBUY_RSP();

                        ret = this.stMarketMultiBuyRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_HERO_LVLUP_RSP fills stHeroLvlUpRsp, which is separate from stAddExpRsp,
                // stStarupRsp and stColorupRsp.
                case (Int64)(PKG.PKG_ID.PKG_HERO_LVLUP_RSP):
                    {
                        if (null == this.stHeroLvlUpRsp)
                            this.stHeroLvlUpRsp = new SC_PKG_HERO_LVLUP_RSP();

                        ret = this.stHeroLvlUpRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_TASK_LIST_ALL_NOTIFY decodes into stTaskListAllNotify of type
                // SC_PKG_TASK_LIST_ALL_NOTIFY_RSP, whose name adds RSP to the id's name.
                case (Int64)(PKG.PKG_ID.PKG_TASK_LIST_ALL_NOTIFY):
                    {
                        if (null == this.stTaskListAllNotify)
                            this.stTaskListAllNotify = new SC_PKG_TASK_LIST_ALL_NOTIFY_RSP();

                        ret = this.stTaskListAllNotify.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_EQUIP_EAT_RSP maps to stEquipEatRsp, and no equipment member other than this
                // one is touched for this id.
                case (Int64)(PKG.PKG_ID.PKG_EQUIP_EAT_RSP):
                    {
                        if (null == this.stEquipEatRsp)
                            this.stEquipEatRsp = new SC_PKG_EQUIP_EAT_RSP();

                        ret = this.stEquipEatRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_GET_ENDLESS_RANK_RSP fills stGetEndlessRankRsp, using the normalised
                // version.
                case (Int64)(PKG.PKG_ID.PKG_GET_ENDLESS_RANK_RSP):
                    {
                        if (null == this.stGetEndlessRankRsp)
                            this.stGetEndlessRankRsp = new SC_PKG_GET_ENDLESS_RANK_RSP();

                        ret = this.stGetEndlessRankRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_GET_AWARD_LIST_RSP uses stGetAwardListRsp. The error check uses Equals,
                // which for an enum compares type and value, so only the exact TDR_NO_ERROR member
                // counts as success.
                case (Int64)(PKG.PKG_ID.PKG_GET_AWARD_LIST_RSP):
                    {
                        if (null == this.stGetAwardListRsp)
                            this.stGetAwardListRsp = new SC_PKG_GET_AWARD_LIST_RSP();

                        ret = this.stGetAwardListRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_ROULETTE_RSP decodes into stRouletteRsp, while the roulette pick and
                // roulette info ids use their own members.
                case (Int64)(PKG.PKG_ID.PKG_ROULETTE_RSP):
                    {
                        if (null == this.stRouletteRsp)
                            this.stRouletteRsp = new SC_PKG_ROULETTE_RSP();

                        ret = this.stRouletteRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_ROULETTE_PICK_RSP is read into stRoulettePickRsp of type
                // SC_PKG_PICK_AWARD_RSP, so that award-pick type, not a roulette-named one, reads
                // this id.
                case (Int64)(PKG.PKG_ID.PKG_ROULETTE_PICK_RSP):
                    {
                        if (null == this.stRoulettePickRsp)
                            this.stRoulettePickRsp = new SC_PKG_PICK_AWARD_RSP();

                        ret = this.stRoulettePickRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_PVP_GET_INFO_RSP fills stPvpGetInfoRsp, the first of five PVP members, each
                // chosen by its own id.
                case (Int64)(PKG.PKG_ID.PKG_PVP_GET_INFO_RSP):
                    {
                        if (null == this.stPvpGetInfoRsp)
                            this.stPvpGetInfoRsp = new SC_PKG_PVP_GET_INFO_RSP();

                        ret = this.stPvpGetInfoRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_PVP_START_MATCH_RSP maps to stPvpStartMatchRsp, and earlier PVP results
                // remain in their own members after this call.
                case (Int64)(PKG.PKG_ID.PKG_PVP_START_MATCH_RSP):
                    {
                        if (null == this.stPvpStartMatchRsp)
                            this.stPvpStartMatchRsp = new SC_PKG_PVP_START_MATCH_RSP();

                        ret = this.stPvpStartMatchRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_PVP_ENDGAME_RSP decodes into stPvpEndGameRsp. A failure returns its code and
                // leaves srcBuf in whatever state that read left it.
                case (Int64)(PKG.PKG_ID.PKG_PVP_ENDGAME_RSP):
                    {
                        if (null == this.stPvpEndGameRsp)
                            this.stPvpEndGameRsp = new SC_PKG_PVP_ENDGAME_RSP();

                        ret = this.stPvpEndGameRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_PVP_LOGOUT_RSP fills stPvpLogoutRsp, not stLogoutNotify, so the PVP and
                // general logout results never mix.
                case (Int64)(PKG.PKG_ID.PKG_PVP_LOGOUT_RSP):
                    {
                        if (null == this.stPvpLogoutRsp)
                            this.stPvpLogoutRsp = new SC_PKG_PVP_LOGOUT_RSP();

                        ret = this.stPvpLogoutRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_GET_ROULETTE_INFO_RSP uses stRouletteInfoRsp, which is distinct from
                // stRouletteRsp and stRoulettePickRsp.
                case (Int64)(PKG.PKG_ID.PKG_GET_ROULETTE_INFO_RSP):
                    {
                        if (null == this.stRouletteInfoRsp)
                            this.stRouletteInfoRsp = new SC_PKG_GET_ROULETTE_INFO_RSP();

                        ret = this.stRouletteInfoRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_ACCOUNT_BIND_RSP maps to stAccBindRsp, whose field name shortens the id's
                // ACCOUNT.
                case (Int64)(PKG.PKG_ID.PKG_ACCOUNT_BIND_RSP):
                    {
                        if (null == this.stAccBindRsp)
                            this.stAccBindRsp = new SC_PKG_ACCOUNT_BIND_RSP();

                        ret = this.stAccBindRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_SET_NICK_RSP fills stSetNickRsp, and only this member changes when the
                // selector names this id.
                case (Int64)(PKG.PKG_ID.PKG_SET_NICK_RSP):
                    {
                        if (null == this.stSetNickRsp)
                            this.stSetNickRsp = new SC_PKG_SET_NICK_RSP();

                        ret = this.stSetNickRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_PVP_USEPROP_RSP decodes into stPvpUsePropRsp, the last PVP id in the switch,
                // placed apart from the other four.
                case (Int64)(PKG.PKG_ID.PKG_PVP_USEPROP_RSP):
                    {
                        if (null == this.stPvpUsePropRsp)
                            this.stPvpUsePropRsp = new SC_PKG_PVP_USEPROP_RSP();

                        ret = this.stPvpUsePropRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_SYNC_DIAMOND_RSP uses stSyncDiamondRsp, and the diamond purchase, get and
                // monthly members are unaffected.
                case (Int64)(PKG.PKG_ID.PKG_SYNC_DIAMOND_RSP):
                    {
                        if (null == this.stSyncDiamondRsp)
                            this.stSyncDiamondRsp = new SC_PKG_SYNC_DIAMOND_RSP();

                        ret = this.stSyncDiamondRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_PAY_VERIFY_RSP fills stPayVerifyRsp, with cutVer already validated before
                // the switch.
                case (Int64)(PKG.PKG_ID.PKG_PAY_VERIFY_RSP):
                    {
                        if (null == this.stPayVerifyRsp)
                            this.stPayVerifyRsp = new SC_PKG_PAY_VERIFY_RSP();

                        ret = this.stPayVerifyRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_DIAMOND_GET_RSP maps to stDiamondGetRsp, which is separate from
                // stSyncDiamondRsp just above.
                case (Int64)(PKG.PKG_ID.PKG_DIAMOND_GET_RSP):
                    {
                        if (null == this.stDiamondGetRsp)
                            this.stDiamondGetRsp = new SC_PKG_DIAMOND_GET_RSP();

                        ret = this.stDiamondGetRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_HEARTBEAT decodes into stHeartBeat. Since the existing instance is reused,
                // repeated heartbeats allocate no new object after the first.
                case (Int64)(PKG.PKG_ID.PKG_HEARTBEAT):
                    {
                        if (null == this.stHeartBeat)
                            this.stHeartBeat = new SC_PKG_HEARTBEAT();

                        ret = this.stHeartBeat.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
                // PKG_REFRESH_WXTOKEN_RSP fills stRefreshWxTokenRsp and is the last case. Any
                // selector not listed in the switch falls through to the final return with ret
                // still TDR_NO_ERROR.
                case (Int64)(PKG.PKG_ID.PKG_REFRESH_WXTOKEN_RSP):
                    {
                        if (null == this.stRefreshWxTokenRsp)
                            this.stRefreshWxTokenRsp = new SC_PKG_REFRESH_WXTOKEN_RSP();

                        ret = this.stRefreshWxTokenRsp.unpack(ref srcBuf, cutVer);

                        if (!ret.Equals(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                            return ret;

                        break;
                    }
            }

            // This is reached after a successful branch or when no case matched. Both paths give
            // TDR_NO_ERROR, because every failure has already returned inside its own case.
            return ret;
        }
    }
}
