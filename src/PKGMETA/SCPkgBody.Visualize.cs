/*
 * Renders one member of SCPkgBody as indented text into a TdrVisualBuf, and a numeric selector
 * picks the member. visualize tests selector against a fixed, ascending run of ids in an
 * if/else-if chain, so at most one branch runs. That branch rejects a null member, writes a
 * bracketed label with TdrBufUtil.printVariable, then passes the same buffer to the member's own
 * visualize, raising the indent by one unless it is negative. destBuf is passed by ref through
 * every call, so the label and the nested dump go into one buffer in that order. Any error code
 * from the label write or the nested call is returned at once, and a selector that no branch lists
 * writes nothing and reports success.
 */
using tsf4g_tdr_csharp;

namespace PKGMETA
{
    #region SCPkg

    /// <summary>
    /// TDR数据结构: SCPkgBody
    /// 
    /// 成员列表
    /// stGmRsp: Gm命令返回 901
    /// stGmNotify: GM推送 902
    /// stSetEncryptKey: 设置连接通信密钥 1000
    /// stAccountLoginRsp: 账户登陆请求返回 1002
    /// stErrMSg: 服务器性错误信息返回，如数据库操作错误，逻辑错误 1004
    /// stRoleLoginRsp: 角色登陆请求返回 1006
    /// stRoleInfoRsp: 获取角色信息返回 1008
    /// stReconnectRsp: 重连接返回 1010
    /// stReplaceDupAccNtf: 顶替返回 1012
    /// stSettleAcountRSP: 结算返回用 1014
    /// stHPQueryRSP: 查询体力返回 1016
    /// stHPDelRsp: 体力消耗返回 1018
    /// stGetFriendInfoRsq: 好友信息请求返回消息 1020
    /// stPlayerShareData: 玩家分享数据返回 1021
    /// stAddFriendRsp: 加好友请求返回 1023
    /// stGoldPurchaseRsp: 金币购买返回 1027
    /// stPurchaseDiamondRsp: 钻石购买返回 1029
    /// stItemBuyRsp: 商铺购买返回 1031
    /// stBuyHPRsp: 买体力返回 1040
    /// stHeroBuyRsp: 买英雄返回 1050
    /// stPlayerUpgradeRsp: 玩家升级返回 1054
    /// stBuyMountRsp: 购买坐骑返回 1056
    /// stWeaponBuyRsp: 购买武器返回 1092
    /// stChestOpenRsp: 开宝箱返回 1098
    /// stLotteryShopBuyRsp: 神秘商店购买返回 1118
    /// stDirLoginRsp: 直接登录返回 1120
    /// stRevivalRsp: 失败返回 1122
    /// stTaskListNotify: 任务列表变化通知 1125
    /// stTaskGetReward: 领取任务奖励 1127
    /// stItemSellRsp: 出售物品返回 1131
    /// stGetMailAllRsp: 获取邮件返回 1133
    /// stAddMailRsp: 添加邮件返回 1135
    /// stFetchMailRsp: 领取邮件返回 1137
    /// stAddMailNotify: 邮件推送 1138
    /// stDailySignNotify: 签到推送 1139
    /// stDailySignRsp: 签到返回 1141
    /// stGetMontlyDiamondNft: 月额度推送 1144
    /// stBuyMonthlyDiamondRsp: 购买月钻石 1146
    /// stGetMonthlyDiamondRsp: 获取月钻石 1148
    /// stFetchAllMailRsp: 提取所有邮件返回 1150
    /// stRoleLevelupNotify: 玩家升级 1151
    /// stTaskCheckRsp: 任务监察返回 1154
    /// stRoleExpNotify: 玩家exp升级 1155
    /// stRoleTitleNotify: 玩家称号升级 1156
    /// stTutorialCheckRsp: 新手引导返回 1159
    /// stEquipComposeRsp: 装备合成返回 1161
    /// stBillShowRsp: 增加教学账单返回 1163
    /// stUpOrderRsp: 媒体升级返回 1165
    /// stUpgradeRsp: 装备强化返回 1167
    /// stSelectItemRsp: 神秘抽奖返回 1169
    /// stMapDeLockRsp: 关卡解锁返回 1171
    /// stSetHpSwitchRsp: 生命回复设置返回 1173
    /// stGetWeekPrizeRsp: 领取周最高记录返回 1175
    /// stChapterStartRsp: 章节开始返回 1177
    /// stBagExpandRsp: 背包扩充返回 1179
    /// stChapterVerifyRsp: 关卡校验返回 1181
    /// stSysUnlockRsp: 功能解锁 1183
    /// stTutorialNotify: 教程相关通知 1185
    /// stHasWeekPrizeRsp: 是否有周挑战奖励返回 1188
    /// stPetUpgradeRsp: 宠物升级返回 1190
    /// stLogRsp: 记录日志返回 1192
    /// stLogoutNotify: 登出通知 1193
    /// stChapterLogRsp: 章节日志返回 1195
    /// stHeroBuyNewRsp: 英雄购买返回 1196
    /// stAddExpRsp: 增加角色经验返回 1198
    /// stStarupRsp: 英雄升星返回 1200
    /// stColorupRsp: 英雄升阶返回 1202
    /// stChestOpenNewRsp: 开宝箱(新)返回 1203
    /// stEquipUpgradeRsp: 装备升级返回 1205
    /// stEquipTakeApartRsp: 装备分解返回 1207
    /// stMarketShopBuyRsp: 购买商铺物品返回 1209
    /// stTaskGetRewardNew: 领取任务奖励返回(新) 1210
    /// stSelectItemRspNew: 神秘抽奖返回(新) 1211
    /// stItemSellRspNew: 出售物品返回(新) 1213
    /// stMarketShopBuyRspNew: 购买商铺物品返回(新) 1214
    /// stPetUpgradeRspNew: 宠物升级返回(新) 1215
    /// stTaskActivityUpdateRsp: 领取任务活跃度奖励返回 1217
    /// stMysteryInfoRsp: 时限神秘商铺信息查询返回 1219
    /// stTimeMysteryBuyRsp: 时限神秘商铺物品购买返回 1221
    /// stTimeMysteryFreshRsp: 时限神秘商铺刷新返回 1223
    /// stCntMysteryBuyRsp: 限量神秘商铺物品购买返回 1225
    /// stMarketMultiBuyRsp: 神秘商店购买返回 1227
    /// stHeroLvlUpRsp: 英雄升级返回 1229
    /// stTaskListAllNotify: 任务列表全量通知 1230
    /// stEquipEatRsp: 装备吞噬返回 1232
    /// stGetEndlessRankRsp: 查询无尽排行返回 1234
    /// stGetAwardListRsp: 查询豪华签到奖励列表返回 1236
    /// stRouletteRsp: 查询玩法返回 1238
    /// stRoulettePickRsp: 玩法抽取返回 1240
    /// stPvpGetInfoRsp: PVP查询返回 1242
    /// stPvpStartMatchRsp: PVP匹配返回 1244
    /// stPvpEndGameRsp: PVP结算返回 1246
    /// stPvpLogoutRsp: PVP登出返回 1248
    /// stRouletteInfoRsp: 玩法属性变化通知 1250
    /// stAccBindRsp: 账户绑定返回 1254
    /// stSetNickRsp: 设置昵称返回 1256
    /// stPvpUsePropRsp: pvp道具使用返回 1258
    /// stSyncDiamondRsp: 同步钻石数量 1260
    /// stPayVerifyRsp: 充值校验返回 1262
    /// stDiamondGetRsp: 获取钻石返回 1264
    /// stHeartBeat: 心跳协议 1265
    /// stRefreshWxTokenRsp: 刷新AccessToken返回 1267
    /// </summary>
    public partial class SCPkgBody
    {
        /// <summary>
        /// selector picks the single member to dump and must equal one of the ids tested below for
        /// anything to be written. indent is the caller's nesting depth; a negative value is passed
        /// to the nested call unchanged. separator goes untouched to both printVariable and the
        /// nested visualize. The result is TDR_NO_ERROR on success or the first error code met.
        /// destBuf is by ref, so every change made during the recursive walk, including replacing
        /// the buffer, is visible to the caller.
        /// </summary>
        public TdrError.ErrorType visualize(long selector, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            // Starting as success lets a selector that matches no branch fall straight to the
            // final return with TDR_NO_ERROR and an untouched destBuf. For example, selector 903
            // or 1001 lies between listed ids, writes nothing and still reports success.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Ids are compared as long literals, so an int id from a caller widens without loss.
            // The chain runs from 901 upward and stops at the first equal id. No id appears twice
            // in the chain, so that is the only match.
            if (selector == 901L) 
            {
                // The null check comes first, so a selected but unset stGmRsp yields
                // TDR_ERR_ARG_IS_NULL and nothing is written. Without it, the dereference below
                // would throw NullReferenceException instead of returning a code.
                if (null == stGmRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                // The label is printed at the caller's own indent, before the member's fields, so
                // the dump reads as a name line followed by its contents one level deeper. Every
                // branch below repeats this order: null check, label, nested dump, error check.
                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stGmRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                // Worked indent for selector 901: if the caller passes 2, stGmRsp gets 3, and if
                // the caller passes 0, it gets 1. If the caller passes -1, the test 0 > -1 holds
                // and stGmRsp also receives -1, so a negative indent reaches the nested call
                // unchanged.
                if( 0 > indent)
                    iRet = (stGmRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stGmRsp).visualize(ref (destBuf), (indent) + 1, separator);

                // An error from the nested dump ends the method here. destBuf already holds the
                // [stGmRsp] label, because no branch removes text it has written, so after a
                // failure the buffer can hold a label without its full contents.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 902L) 
            {
                // Selector 902 is the only other id below 1000, so values 903 to 999 match
                // nothing. When 902 is chosen and stGmNotify is null, the method returns
                // TDR_ERR_ARG_IS_NULL and prints neither a label nor fields.
                if (null == stGmNotify) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stGmNotify]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stGmNotify).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stGmNotify).visualize(ref (destBuf), (indent) + 1, separator);

                // For selector 902, the method returns whatever code stGmNotify's dump produced,
                // provided the label was written without error. Success and failure leave through
                // different returns but carry that same value.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1000L) 
            {
                if (null == stSetEncryptKey) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                // For selector 1000, the label [stSetEncryptKey] is written first. If
                // printVariable reports any error, the method returns that code and
                // stSetEncryptKey's own visualize never runs, so no fields follow the label.
                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stSetEncryptKey]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stSetEncryptKey).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stSetEncryptKey).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1002L) 
            {
                if (null == stAccountLoginRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stAccountLoginRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                // With selector 1002 and a caller indent of 0, the label is written at 0 and
                // stAccountLoginRsp is dumped at 1. With an indent of -1, both the label and the
                // member's dump receive -1.
                if( 0 > indent)
                    iRet = (stAccountLoginRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stAccountLoginRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1004L) 
            {
                if (null == stErrMSg) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stErrMSg]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stErrMSg).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stErrMSg).visualize(ref (destBuf), (indent) + 1, separator);

                // If stErrMSg's dump returns an error, that code is returned unchanged. The caller
                // gets one code for the whole call, so a failure writing the label and a failure
                // inside the nested dump both come back the same way.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1006L) 
            {
                // Selector 1005 lies between the 1004 and 1006 tests and matches neither, so it
                // ends as a silent success. Only the exact value 1006 reaches this null check on
                // stRoleLoginRsp.
                if (null == stRoleLoginRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stRoleLoginRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stRoleLoginRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stRoleLoginRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1008L) 
            {
                if (null == stRoleInfoRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                // The label is the fixed literal "[stRoleInfoRsp]", written into destBuf as is and
                // not derived from the member. Renaming the field therefore leaves the dump label
                // unchanged unless this string is edited as well.
                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stRoleInfoRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stRoleInfoRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stRoleInfoRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1010L) 
            {
                if (null == stReconnectRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stReconnectRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                // If the caller passes indent 5, stReconnectRsp is dumped at 6. The increment is
                // the only change made to indent, and separator reaches the nested call exactly as
                // received.
                if( 0 > indent)
                    iRet = (stReconnectRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stReconnectRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1012L) 
            {
                if (null == stReplaceDupAccNtf) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stReplaceDupAccNtf]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stReplaceDupAccNtf).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stReplaceDupAccNtf).visualize(ref (destBuf), (indent) + 1, separator);

                // A non-success code from stReplaceDupAccNtf's dump is returned here. When the
                // dump succeeds, iRet holds TDR_NO_ERROR, and control skips the rest of the chain
                // and reaches the final return.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1014L) 
            {
                // This branch checks, labels and dumps the same field, stSettleAcountRSP. A change
                // to one of the three places has to be matched in the other two, or the label
                // would name a different member from the one checked or printed.
                if (null == stSettleAcountRSP) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stSettleAcountRSP]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stSettleAcountRSP).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stSettleAcountRSP).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1016L) 
            {
                if (null == stHPQueryRSP) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                // For selector 1016, destBuf receives the label [stHPQueryRSP] and then the
                // member's fields. Swapping this call with the nested dump below would print the
                // fields above their name.
                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stHPQueryRSP]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stHPQueryRSP).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stHPQueryRSP).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1018L) 
            {
                if (null == stHPDelRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stHPDelRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                // For selector 1018 at indent 1, stHPDelRsp is dumped at indent 2, and at indent 0
                // it is dumped at 1. A negative indent such as -4 is forwarded as -4, not raised
                // to zero.
                if( 0 > indent)
                    iRet = (stHPDelRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stHPDelRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1020L) 
            {
                if (null == stGetFriendInfoRsq) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stGetFriendInfoRsq]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stGetFriendInfoRsq).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stGetFriendInfoRsq).visualize(ref (destBuf), (indent) + 1, separator);

                // The member stGetFriendInfoRsq is used under the same name in the check, the
                // label and the call. An error from its nested dump is returned as is, not wrapped
                // or translated into another code.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1021L) 
            {
                // Ids 1020 and 1021 are adjacent, so selector 1021 reaches this branch only after
                // the 1020 comparison fails. A null stPlayerShareData returns TDR_ERR_ARG_IS_NULL,
                // and this call leaves destBuf unchanged.
                if (null == stPlayerShareData) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stPlayerShareData]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stPlayerShareData).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stPlayerShareData).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1023L) 
            {
                if (null == stAddFriendRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                // Selector 1022 matches nothing, while 1023 writes [stAddFriendRsp] here. destBuf
                // is passed by ref, so any change printVariable makes to it, including replacing
                // it, is what the nested call receives next.
                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stAddFriendRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stAddFriendRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stAddFriendRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1027L) 
            {
                if (null == stGoldPurchaseRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stGoldPurchaseRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                // Selectors 1024 to 1026 pass every test without a match. For 1027,
                // stGoldPurchaseRsp gets indent+1 when indent is 0 or more (for example, 3 becomes
                // 4) and the same value when indent is below 0.
                if( 0 > indent)
                    iRet = (stGoldPurchaseRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stGoldPurchaseRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1029L) 
            {
                if (null == stPurchaseDiamondRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stPurchaseDiamondRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stPurchaseDiamondRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stPurchaseDiamondRsp).visualize(ref (destBuf), (indent) + 1, separator);

                // If stPurchaseDiamondRsp's dump fails, its code is returned and no later test is
                // evaluated. Only one branch can match a selector, so no other member would have
                // been printed anyway.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1031L) 
            {
                // For selector 1031 with stItemBuyRsp null, the method stops before any output.
                // This check covers only the selected member, so other members of the body being
                // null has no effect on this selector's result.
                if (null == stItemBuyRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stItemBuyRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stItemBuyRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stItemBuyRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1040L) 
            {
                if (null == stBuyHPRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                // Ids jump from 1031 to 1040, so selectors 1032 to 1039 write nothing and return
                // success. For 1040, a failure writing [stBuyHPRsp] returns before stBuyHPRsp is
                // visited.
                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stBuyHPRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stBuyHPRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stBuyHPRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1050L) 
            {
                if (null == stHeroBuyRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stHeroBuyRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                // For selector 1050, stHeroBuyRsp receives indent+1 only when indent is zero or
                // positive. At indent 0, the label sits at 0 and its contents start at 1.
                if( 0 > indent)
                    iRet = (stHeroBuyRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stHeroBuyRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1054L) 
            {
                if (null == stPlayerUpgradeRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stPlayerUpgradeRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stPlayerUpgradeRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stPlayerUpgradeRsp).visualize(ref (destBuf), (indent) + 1, separator);

                // For selector 1054, the method returns the code from stPlayerUpgradeRsp's dump,
                // whether it is success or an error, as long as the label step succeeded.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1056L) 
            {
                // Selector 1055 matches nothing. At 1056, a null stBuyMountRsp gives
                // TDR_ERR_ARG_IS_NULL, the code every branch returns for its own null member, so
                // the selector passed in is what shows which member was missing.
                if (null == stBuyMountRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stBuyMountRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stBuyMountRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stBuyMountRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1092L) 
            {
                if (null == stWeaponBuyRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                // Ids skip from 1056 to 1092, which leaves 1057 to 1091 as silent successes. At
                // 1092, the name [stWeaponBuyRsp] is written at the caller's indent, while the
                // member's fields go one level deeper.
                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stWeaponBuyRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stWeaponBuyRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stWeaponBuyRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1098L) 
            {
                if (null == stChestOpenRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stChestOpenRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                // Indent walk for selector 1098: an indent of 1 here means stChestOpenRsp is
                // called with 2. This method adds at most one level for each nesting step it
                // performs.
                if( 0 > indent)
                    iRet = (stChestOpenRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stChestOpenRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1118L) 
            {
                if (null == stLotteryShopBuyRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stLotteryShopBuyRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stLotteryShopBuyRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stLotteryShopBuyRsp).visualize(ref (destBuf), (indent) + 1, separator);

                // For selector 1118, once the label is written, the method's result is the code
                // from stLotteryShopBuyRsp's dump. An error is returned here, and success comes
                // back through the final return.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1120L) 
            {
                // Selectors 1099 to 1117 and 1119 match none of the tests. At 1120, a null
                // stDirLoginRsp ends the call with TDR_ERR_ARG_IS_NULL before the label is
                // printed.
                if (null == stDirLoginRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stDirLoginRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stDirLoginRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stDirLoginRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1122L) 
            {
                if (null == stRevivalRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                // For selector 1122, printVariable writes [stRevivalRsp] with the caller's indent
                // and separator as they are. The nested dump gets the same separator, so the label
                // and the fields share one separator character.
                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stRevivalRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stRevivalRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stRevivalRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1125L) 
            {
                if (null == stTaskListNotify) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stTaskListNotify]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                // With indent 0, the stTaskListNotify fields are dumped at 1, and with indent 7 at
                // 8. The test 0 > indent is false for 0 itself, so zero takes the incrementing
                // path.
                if( 0 > indent)
                    iRet = (stTaskListNotify).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stTaskListNotify).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1127L) 
            {
                if (null == stTaskGetReward) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stTaskGetReward]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stTaskGetReward).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stTaskGetReward).visualize(ref (destBuf), (indent) + 1, separator);

                // An error from stTaskGetReward's dump ends the call for selector 1127. The
                // [stTaskGetReward] label written just before stays in destBuf.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1131L) 
            {
                // Selector 1131 needs stItemSellRsp to be set. When it is null, the method returns
                // before touching destBuf, so this call leaves no label in the buffer.
                if (null == stItemSellRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stItemSellRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stItemSellRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stItemSellRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1133L) 
            {
                if (null == stGetMailAllRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                // For selector 1133, the label [stGetMailAllRsp] is written. On a printVariable
                // failure, the code is returned and the member's visualize is not reached, so no
                // fields follow the label.
                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stGetMailAllRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stGetMailAllRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stGetMailAllRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1135L) 
            {
                if (null == stAddMailRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stAddMailRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                // For selector 1135, indent 2 gives stAddMailRsp indent 3, and indent -3 stays -3.
                // Only non-negative values are raised, and only by one.
                if( 0 > indent)
                    iRet = (stAddMailRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stAddMailRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1137L) 
            {
                if (null == stFetchMailRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stFetchMailRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stFetchMailRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stFetchMailRsp).visualize(ref (destBuf), (indent) + 1, separator);

                // For selector 1137, an error from stFetchMailRsp's dump is returned here. When
                // the dump returns TDR_NO_ERROR, that same value leaves through the final return.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1138L) 
            {
                // Selectors 1137, 1138 and 1139 are consecutive ids, and each is compared exactly.
                // At 1138, a null stAddMailNotify yields TDR_ERR_ARG_IS_NULL and no output.
                if (null == stAddMailNotify) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stAddMailNotify]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stAddMailNotify).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stAddMailNotify).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1139L) 
            {
                if (null == stDailySignNotify) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                // The label [stDailySignNotify] is fixed text. The last argument is the same
                // literal true in every branch, so labels differ only in their names.
                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stDailySignNotify]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stDailySignNotify).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stDailySignNotify).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1141L) 
            {
                if (null == stDailySignRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stDailySignRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                // Selector 1140 matches nothing. For 1141, stDailySignRsp is dumped one level
                // under its label whenever indent is 0 or more; for example, 1 becomes 2.
                if( 0 > indent)
                    iRet = (stDailySignRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stDailySignRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1144L) 
            {
                if (null == stGetMontlyDiamondNft) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stGetMontlyDiamondNft]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stGetMontlyDiamondNft).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stGetMontlyDiamondNft).visualize(ref (destBuf), (indent) + 1, separator);

                // For selector 1144, an error from stGetMontlyDiamondNft's dump is returned at
                // once, and the label already printed stays in the buffer.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1146L) 
            {
                // Selectors 1142, 1143 and 1145 match nothing. At 1146, stBuyMonthlyDiamondRsp
                // must be non-null, or TDR_ERR_ARG_IS_NULL is returned before the label.
                if (null == stBuyMonthlyDiamondRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stBuyMonthlyDiamondRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stBuyMonthlyDiamondRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stBuyMonthlyDiamondRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1148L) 
            {
                if (null == stGetMonthlyDiamondRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                // Selector 1148 writes [stGetMonthlyDiamondRsp] and then the member's fields. A
                // printVariable failure returns its code and skips the fields.
                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stGetMonthlyDiamondRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stGetMonthlyDiamondRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stGetMonthlyDiamondRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1150L) 
            {
                if (null == stFetchAllMailRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stFetchAllMailRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                // For selector 1150, stFetchAllMailRsp gets indent+1 when indent is 0 or more; for
                // example, indent 4 produces 5. A negative indent is passed on unchanged.
                if( 0 > indent)
                    iRet = (stFetchAllMailRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stFetchAllMailRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1151L) 
            {
                if (null == stRoleLevelupNotify) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stRoleLevelupNotify]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stRoleLevelupNotify).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stRoleLevelupNotify).visualize(ref (destBuf), (indent) + 1, separator);

                // For selector 1151, when the label was written successfully, the return code is
                // the result of stRoleLevelupNotify's dump, and a failure is returned from here.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1154L) 
            {
                // Selectors 1152 and 1153 match nothing. At 1154, a null stTaskCheckRsp returns
                // TDR_ERR_ARG_IS_NULL and writes no output.
                if (null == stTaskCheckRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stTaskCheckRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stTaskCheckRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stTaskCheckRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1155L) 
            {
                if (null == stRoleExpNotify) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                // Selector 1155 prints [stRoleExpNotify] at the caller's indent. destBuf is passed
                // by ref, so the nested dump below writes into the same buffer, after this label.
                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stRoleExpNotify]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stRoleExpNotify).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stRoleExpNotify).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1156L) 
            {
                if (null == stRoleTitleNotify) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stRoleTitleNotify]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                // For selector 1156, indent 0 gives stRoleTitleNotify indent 1, and indent -1
                // gives it -1, so the nested output is one level deeper than the label only in the
                // non-negative case.
                if( 0 > indent)
                    iRet = (stRoleTitleNotify).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stRoleTitleNotify).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1159L) 
            {
                if (null == stTutorialCheckRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stTutorialCheckRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stTutorialCheckRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stTutorialCheckRsp).visualize(ref (destBuf), (indent) + 1, separator);

                // Selectors 1157 and 1158 match nothing. At 1159, an error from
                // stTutorialCheckRsp's dump is returned immediately.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1161L) 
            {
                // Selector 1160 matches nothing. At 1161, a null stEquipComposeRsp ends with
                // TDR_ERR_ARG_IS_NULL before any text is written.
                if (null == stEquipComposeRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stEquipComposeRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stEquipComposeRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stEquipComposeRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1163L) 
            {
                if (null == stBillShowRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                // Selector 1163 writes [stBillShowRsp]. printVariable gets the indent unchanged,
                // so at indent 3 the label sits at 3 and the member's fields at 4.
                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stBillShowRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stBillShowRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stBillShowRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1165L) 
            {
                if (null == stUpOrderRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stUpOrderRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                // For selector 1165, indent 0 becomes 1 for stUpOrderRsp, while a negative indent
                // such as -2 stays -2 for the nested call.
                if( 0 > indent)
                    iRet = (stUpOrderRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stUpOrderRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1167L) 
            {
                if (null == stUpgradeRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stUpgradeRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stUpgradeRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stUpgradeRsp).visualize(ref (destBuf), (indent) + 1, separator);

                // For selector 1167, stUpgradeRsp's failure code is returned. After a failure, the
                // method tries no other member.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1169L) 
            {
                // Selector 1168 matches nothing. At 1169, a null stSelectItemRsp yields
                // TDR_ERR_ARG_IS_NULL. Id 1211 is a separate test with its own member,
                // stSelectItemRspNew, checked on its own.
                if (null == stSelectItemRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stSelectItemRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stSelectItemRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stSelectItemRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1171L) 
            {
                if (null == stMapDeLockRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                // For selector 1171, the label [stMapDeLockRsp] comes before its fields. A label
                // error returns without dumping stMapDeLockRsp.
                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stMapDeLockRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stMapDeLockRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stMapDeLockRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1173L) 
            {
                if (null == stSetHpSwitchRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stSetHpSwitchRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                // For selector 1173, stSetHpSwitchRsp is dumped at indent 3 when the caller passes
                // 2, and at -1 when the caller passes -1.
                if( 0 > indent)
                    iRet = (stSetHpSwitchRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stSetHpSwitchRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1175L) 
            {
                if (null == stGetWeekPrizeRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stGetWeekPrizeRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stGetWeekPrizeRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stGetWeekPrizeRsp).visualize(ref (destBuf), (indent) + 1, separator);

                // For selector 1175, an error from stGetWeekPrizeRsp's dump is returned at once.
                // Success falls through to the final return with the same TDR_NO_ERROR value.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1177L) 
            {
                // Selector 1176 matches nothing. At 1177, stChapterStartRsp must be non-null, or
                // TDR_ERR_ARG_IS_NULL is returned before the label.
                if (null == stChapterStartRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stChapterStartRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stChapterStartRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stChapterStartRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1179L) 
            {
                if (null == stBagExpandRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                // Selector 1179 writes [stBagExpandRsp] using the separator that is also passed on
                // to the nested dump, so both levels of output use the same character.
                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stBagExpandRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stBagExpandRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stBagExpandRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1181L) 
            {
                if (null == stChapterVerifyRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stChapterVerifyRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                // For selector 1181, an indent of 6 becomes 7 for stChapterVerifyRsp's dump, and
                // negative values stay as given.
                if( 0 > indent)
                    iRet = (stChapterVerifyRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stChapterVerifyRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1183L) 
            {
                if (null == stSysUnlockRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stSysUnlockRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stSysUnlockRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stSysUnlockRsp).visualize(ref (destBuf), (indent) + 1, separator);

                // For selector 1183, an error from stSysUnlockRsp's dump is returned directly,
                // with the label left in destBuf.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1185L) 
            {
                // Selector 1184 matches nothing. At 1185, a null stTutorialNotify returns
                // TDR_ERR_ARG_IS_NULL before the label.
                if (null == stTutorialNotify) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stTutorialNotify]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stTutorialNotify).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stTutorialNotify).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1188L) 
            {
                if (null == stHasWeekPrizeRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                // Selectors 1186 and 1187 match nothing. At 1188, [stHasWeekPrizeRsp] is written
                // before the member, and a failure here means the member is never dumped.
                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stHasWeekPrizeRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stHasWeekPrizeRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stHasWeekPrizeRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1190L) 
            {
                if (null == stPetUpgradeRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stPetUpgradeRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                // For selector 1190, stPetUpgradeRsp is dumped one level deeper than its label
                // when indent is 0 or more. Id 1215 dumps a different member, stPetUpgradeRspNew,
                // in its own branch.
                if( 0 > indent)
                    iRet = (stPetUpgradeRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stPetUpgradeRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1192L) 
            {
                if (null == stLogRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stLogRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stLogRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stLogRsp).visualize(ref (destBuf), (indent) + 1, separator);

                // For selector 1192, an error from stLogRsp's dump is returned, and the label
                // written for it remains in destBuf.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1193L) 
            {
                // Ids 1192 and 1193 are adjacent. At 1193, a null stLogoutNotify stops the call
                // with TDR_ERR_ARG_IS_NULL.
                if (null == stLogoutNotify) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stLogoutNotify]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stLogoutNotify).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stLogoutNotify).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1195L) 
            {
                if (null == stChapterLogRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                // Selector 1194 matches nothing. For 1195, [stChapterLogRsp] is written, followed
                // by the member's fields.
                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stChapterLogRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stChapterLogRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stChapterLogRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1196L) 
            {
                if (null == stHeroBuyNewRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stHeroBuyNewRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                // For selector 1196, indent 0 becomes 1 and indent 9 becomes 10 for
                // stHeroBuyNewRsp, while negative values stay unchanged. Selector 1050 dumps a
                // different member, stHeroBuyRsp.
                if( 0 > indent)
                    iRet = (stHeroBuyNewRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stHeroBuyNewRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1198L) 
            {
                if (null == stAddExpRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stAddExpRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stAddExpRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stAddExpRsp).visualize(ref (destBuf), (indent) + 1, separator);

                // Selector 1197 matches nothing. At 1198, stAddExpRsp's error code is returned
                // immediately.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1200L) 
            {
                // Selector 1199 matches nothing. At 1200, a null stStarupRsp gives
                // TDR_ERR_ARG_IS_NULL before anything is written.
                if (null == stStarupRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stStarupRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stStarupRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stStarupRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1202L) 
            {
                if (null == stColorupRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                // Selector 1201 matches nothing. For 1202, [stColorupRsp] is written before the
                // nested dump.
                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stColorupRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stColorupRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stColorupRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1203L) 
            {
                if (null == stChestOpenNewRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stChestOpenNewRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                // For selector 1203, stChestOpenNewRsp is dumped one level below its label when
                // indent is 0 or more. Selector 1098 handles stChestOpenRsp separately.
                if( 0 > indent)
                    iRet = (stChestOpenNewRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stChestOpenNewRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1205L) 
            {
                if (null == stEquipUpgradeRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stEquipUpgradeRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stEquipUpgradeRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stEquipUpgradeRsp).visualize(ref (destBuf), (indent) + 1, separator);

                // Selector 1204 matches nothing. At 1205, an error from stEquipUpgradeRsp's dump
                // is returned and the chain is not consulted further.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1207L) 
            {
                // Selector 1206 matches nothing. At 1207, a null stEquipTakeApartRsp returns
                // TDR_ERR_ARG_IS_NULL and leaves destBuf as it was.
                if (null == stEquipTakeApartRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stEquipTakeApartRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stEquipTakeApartRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stEquipTakeApartRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1209L) 
            {
                if (null == stMarketShopBuyRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                // Selector 1208 matches nothing, and 1209 prints [stMarketShopBuyRsp]. Id 1214
                // prints stMarketShopBuyRspNew in its own branch, so the two never share output.
                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stMarketShopBuyRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stMarketShopBuyRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stMarketShopBuyRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1210L) 
            {
                if (null == stTaskGetRewardNew) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stTaskGetRewardNew]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                // For selector 1210, stTaskGetRewardNew gets indent+1 for a non-negative indent (0
                // becomes 1, 2 becomes 3) and the unchanged value for a negative one.
                if( 0 > indent)
                    iRet = (stTaskGetRewardNew).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stTaskGetRewardNew).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1211L) 
            {
                if (null == stSelectItemRspNew) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stSelectItemRspNew]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stSelectItemRspNew).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stSelectItemRspNew).visualize(ref (destBuf), (indent) + 1, separator);

                // For selector 1211, a failure from stSelectItemRspNew's dump is returned at once.
                // Success comes back through the final return as TDR_NO_ERROR.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1213L) 
            {
                // Selector 1212 matches nothing. At 1213, a null stItemSellRspNew yields
                // TDR_ERR_ARG_IS_NULL. Selector 1131 checks stItemSellRsp instead.
                if (null == stItemSellRspNew) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stItemSellRspNew]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stItemSellRspNew).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stItemSellRspNew).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1214L) 
            {
                if (null == stMarketShopBuyRspNew) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                // For selector 1214, [stMarketShopBuyRspNew] is written at the caller's indent. If
                // that write fails, the method returns before the member is dumped.
                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stMarketShopBuyRspNew]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stMarketShopBuyRspNew).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stMarketShopBuyRspNew).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1215L) 
            {
                if (null == stPetUpgradeRspNew) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stPetUpgradeRspNew]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                // For selector 1215, stPetUpgradeRspNew at indent 0 is dumped at 1, and at indent
                // -1 it is dumped at -1.
                if( 0 > indent)
                    iRet = (stPetUpgradeRspNew).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stPetUpgradeRspNew).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1217L) 
            {
                if (null == stTaskActivityUpdateRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stTaskActivityUpdateRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stTaskActivityUpdateRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stTaskActivityUpdateRsp).visualize(ref (destBuf), (indent) + 1, separator);

                // Selector 1216 matches nothing. At 1217, an error from stTaskActivityUpdateRsp's
                // dump is returned, and the label stays in destBuf.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1219L) 
            {
                // Selector 1218 matches nothing. At 1219, stMysteryInfoRsp must be non-null, or
                // TDR_ERR_ARG_IS_NULL is returned before any output.
                if (null == stMysteryInfoRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stMysteryInfoRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stMysteryInfoRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stMysteryInfoRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1221L) 
            {
                if (null == stTimeMysteryBuyRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                // Selector 1220 matches nothing. For 1221, [stTimeMysteryBuyRsp] is written, then
                // the member's fields one level deeper when indent is non-negative.
                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stTimeMysteryBuyRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stTimeMysteryBuyRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stTimeMysteryBuyRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1223L) 
            {
                if (null == stTimeMysteryFreshRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stTimeMysteryFreshRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                // For selector 1223, indent 3 becomes 4 for stTimeMysteryFreshRsp, and a negative
                // indent passes through unchanged.
                if( 0 > indent)
                    iRet = (stTimeMysteryFreshRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stTimeMysteryFreshRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1225L) 
            {
                if (null == stCntMysteryBuyRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stCntMysteryBuyRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stCntMysteryBuyRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stCntMysteryBuyRsp).visualize(ref (destBuf), (indent) + 1, separator);

                // Selector 1224 matches nothing. At 1225, stCntMysteryBuyRsp's error code, if any,
                // is returned immediately.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1227L) 
            {
                // Selector 1226 matches nothing. At 1227, a null stMarketMultiBuyRsp gives
                // TDR_ERR_ARG_IS_NULL before the label.
                if (null == stMarketMultiBuyRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stMarketMultiBuyRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stMarketMultiBuyRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stMarketMultiBuyRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1229L) 
            {
                if (null == stHeroLvlUpRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                // Selector 1228 matches nothing. For 1229, [stHeroLvlUpRsp] is written first, so a
                // failure here keeps stHeroLvlUpRsp's own dump from running.
                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stHeroLvlUpRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stHeroLvlUpRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stHeroLvlUpRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1230L) 
            {
                if (null == stTaskListAllNotify) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stTaskListAllNotify]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                // Ids 1229 and 1230 are adjacent. For 1230, stTaskListAllNotify is dumped at
                // indent+1 for indent 0 or more, and at the same indent otherwise.
                if( 0 > indent)
                    iRet = (stTaskListAllNotify).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stTaskListAllNotify).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1232L) 
            {
                if (null == stEquipEatRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stEquipEatRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stEquipEatRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stEquipEatRsp).visualize(ref (destBuf), (indent) + 1, separator);

                // Selector 1231 matches nothing. At 1232, an error from stEquipEatRsp's dump is
                // returned, and the label written above remains in the buffer.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1234L) 
            {
                // Selector 1233 matches nothing. At 1234, a null stGetEndlessRankRsp returns
                // TDR_ERR_ARG_IS_NULL and writes no label.
                if (null == stGetEndlessRankRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stGetEndlessRankRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stGetEndlessRankRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stGetEndlessRankRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1236L) 
            {
                if (null == stGetAwardListRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                // Selector 1235 matches nothing. For 1236, [stGetAwardListRsp] is written with the
                // caller's indent and separator as they are.
                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stGetAwardListRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stGetAwardListRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stGetAwardListRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1238L) 
            {
                if (null == stRouletteRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stRouletteRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                // For selector 1238, indent 0 makes stRouletteRsp dump at 1, and indent -2 leaves
                // it at -2.
                if( 0 > indent)
                    iRet = (stRouletteRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stRouletteRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1240L) 
            {
                if (null == stRoulettePickRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stRoulettePickRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stRoulettePickRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stRoulettePickRsp).visualize(ref (destBuf), (indent) + 1, separator);

                // Selector 1239 matches nothing. At 1240, stRoulettePickRsp's error code is
                // returned at once.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1242L) 
            {
                // Selector 1241 matches nothing. At 1242, a null stPvpGetInfoRsp gives
                // TDR_ERR_ARG_IS_NULL with destBuf untouched.
                if (null == stPvpGetInfoRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stPvpGetInfoRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stPvpGetInfoRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stPvpGetInfoRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1244L) 
            {
                if (null == stPvpStartMatchRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                // Selector 1243 matches nothing. For 1244, [stPvpStartMatchRsp] is written, and a
                // failure here skips the member's dump.
                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stPvpStartMatchRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stPvpStartMatchRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stPvpStartMatchRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1246L) 
            {
                if (null == stPvpEndGameRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stPvpEndGameRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                // For selector 1246, indent 1 becomes 2 for stPvpEndGameRsp, and negative values
                // stay the same.
                if( 0 > indent)
                    iRet = (stPvpEndGameRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stPvpEndGameRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1248L) 
            {
                if (null == stPvpLogoutRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stPvpLogoutRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stPvpLogoutRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stPvpLogoutRsp).visualize(ref (destBuf), (indent) + 1, separator);

                // Selector 1247 matches nothing. At 1248, an error from stPvpLogoutRsp's dump ends
                // the call, with the label left in destBuf.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1250L) 
            {
                // Selector 1249 matches nothing. At 1250, a null stRouletteInfoRsp returns
                // TDR_ERR_ARG_IS_NULL before any text is written.
                if (null == stRouletteInfoRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stRouletteInfoRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stRouletteInfoRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stRouletteInfoRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1254L) 
            {
                if (null == stAccBindRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                // Ids skip from 1250 to 1254, so 1251 to 1253 return success with no output. For
                // 1254, [stAccBindRsp] is written before the member's dump.
                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stAccBindRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stAccBindRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stAccBindRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1256L) 
            {
                if (null == stSetNickRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stSetNickRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                // Selector 1255 matches nothing. For 1256, stSetNickRsp is dumped at indent+1 when
                // indent is 0 or more; for example, 0 becomes 1.
                if( 0 > indent)
                    iRet = (stSetNickRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stSetNickRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1258L) 
            {
                if (null == stPvpUsePropRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stPvpUsePropRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stPvpUsePropRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stPvpUsePropRsp).visualize(ref (destBuf), (indent) + 1, separator);

                // Selector 1257 matches nothing. At 1258, an error from stPvpUsePropRsp's dump is
                // returned immediately.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1260L) 
            {
                // Selector 1259 matches nothing. At 1260, stSyncDiamondRsp must be set, or
                // TDR_ERR_ARG_IS_NULL is returned before the label.
                if (null == stSyncDiamondRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stSyncDiamondRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stSyncDiamondRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stSyncDiamondRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1262L) 
            {
                if (null == stPayVerifyRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                // Selector 1261 matches nothing. For 1262, [stPayVerifyRsp] is written, and if
                // that write fails, stPayVerifyRsp is not dumped.
                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stPayVerifyRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stPayVerifyRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stPayVerifyRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1264L) 
            {
                if (null == stDiamondGetRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stDiamondGetRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                // Selector 1263 matches nothing. For 1264, stDiamondGetRsp gets indent 5 when the
                // caller passes 4, and -1 when the caller passes -1.
                if( 0 > indent)
                    iRet = (stDiamondGetRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stDiamondGetRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1265L) 
            {
                if (null == stHeartBeat) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stHeartBeat]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                if( 0 > indent)
                    iRet = (stHeartBeat).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stHeartBeat).visualize(ref (destBuf), (indent) + 1, separator);

                // Ids 1264 and 1265 are adjacent. For 1265, an error from stHeartBeat's dump is
                // returned, and the [stHeartBeat] label stays in destBuf.
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }
            else if (selector == 1267L) 
            {
                // Selector 1266 matches nothing, and 1267 is the highest id tested, so any larger
                // selector, like every unlisted one, writes nothing and succeeds. At 1267, a null
                // stRefreshWxTokenRsp returns TDR_ERR_ARG_IS_NULL.
                if (null == stRefreshWxTokenRsp) {
                    return TdrError.ErrorType.TDR_ERR_ARG_IS_NULL;
                }

                // For selector 1267, the label [stRefreshWxTokenRsp] is written at the caller's
                // indent. A failure returns before the member's own visualize is called.
                iRet = TdrBufUtil.printVariable(ref destBuf, 
                                indent, separator, "[stRefreshWxTokenRsp]", true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                 }

                // For the last branch, indent 0 leads to 1 and -1 stays -1, the same rule as in
                // every branch above.
                if( 0 > indent)
                    iRet = (stRefreshWxTokenRsp).visualize(ref (destBuf), (indent), separator);
                else
                    iRet = (stRefreshWxTokenRsp).visualize(ref (destBuf), (indent) + 1, separator);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                     return iRet;
                }
            }

            // Every branch returns early on a null member or on a non-success code, so control
            // reaches this line with iRet still TDR_NO_ERROR: either no id matched, or the
            // selected member was labelled and dumped without error.
            return iRet;
        }
    }

    #endregion
}
