/*
 * 此文件为系统生成，请不要自己修改
 * 于 12/1/15 3:28:33 PM 生成
 */
using System.Collections.Generic;

/// <summary>
/// Holds one table from message id to decoder, built on the first read of messageDic. Every member
/// is static, so the whole process shares the table rather than each instance holding its own.
/// </summary>
public class RemoteDecoders
{    
    /// <summary>
    /// Stays null until registerDecoder runs. The null value is what tells the messageDic getter
    /// that the table has not been built yet.
    /// </summary>
    private static Dictionary<int, IRemoteMessage> mMessageDic;    
    
    /// <summary>
    /// Has an empty body because all state lives in static members. Creating an instance neither
    /// builds nor resets the table.
    /// </summary>
    public RemoteDecoders()
    {
    }
    
    /// <summary>
    /// Lazy accessor: the first read triggers registerDecoder, and later reads return the same
    /// dictionary object, so a caller may hold on to the reference. Looking up an id with no entry,
    /// such as 15 or 105, through the indexer throws KeyNotFoundException, while TryGetValue
    /// returns false.
    /// </summary>
    public static Dictionary<int, IRemoteMessage> messageDic
    {
        get
        {
            // Only a null field triggers a build. A table that already exists is returned as is,
            // even if its contents were changed through an earlier reference.
            if(mMessageDic == null)
            {
                registerDecoder();
            }
            return mMessageDic;
        }
    }
    //注册所有解码器
    public static void registerDecoder()
    {
        // Must stay first. The writes below go through the messageDic getter, which calls
        // registerDecoder whenever the field is null, so assigning the field after them would
        // recurse until the stack overflows. A second call to this public method replaces the
        // field with a new dictionary and new decoder objects, while references taken earlier keep
        // pointing at the old one.
        mMessageDic = new Dictionary<int, IRemoteMessage>();
        // Entries use the indexer setter, which overwrites an existing key instead of throwing as
        // Add would, so a repeated id would silently keep only its last decoder. Each decoder
        // object is created once here and shared by every lookup of its id.
        messageDic[0] = new RDPingBack();
        messageDic[1] = new RDLoginBack();
        messageDic[2] = new RDCreateRoleBack();
        messageDic[3] = new RDNewUserPush();
        messageDic[4] = new RDBindRoleBack();
        messageDic[5] = new RDRoleInfoBack();
        messageDic[6] = new RDBattleInfoBack();
        messageDic[7] = new RDBeginPlayBack();
        messageDic[8] = new RDChangePicBack();
        messageDic[9] = new RDGetRankBack();
        messageDic[10] = new RDGetOtherRoleBack();
        messageDic[11] = new RDGetServerIdBack();
        messageDic[12] = new RDGetNicknameBack();
        messageDic[13] = new RDJoinBattleBack();
        messageDic[14] = new RDCreateTeamBack();
        // Ids are not contiguous: 15, 18 and 21 have no entry, so a message with one of those ids
        // finds no decoder in this table.
        messageDic[16] = new RDChangePassword();
        messageDic[17] = new RDApplyTeamBack();
        messageDic[19] = new RDExitTeamBack();
        messageDic[20] = new RDRemoveTeamBack();
        messageDic[22] = new RDCancelApplyTeamBack();
        messageDic[23] = new RDInviteTeamBack();
        messageDic[24] = new RDInviteResultBack();
        messageDic[25] = new RDSendInviteResult();
        messageDic[26] = new RDGetMessageBack();
        messageDic[27] = new RDQuitGameBack();
        messageDic[28] = new RDSessionExpire();
        messageDic[29] = new RDRefreshRoleInfoBack();
        messageDic[30] = new RDRefreshEquipsBack();
        messageDic[31] = new RDRefreshCharacterBack();
        messageDic[32] = new RDGetShareBack();
        messageDic[33] = new RDPushTeamMessageResult();
        messageDic[34] = new RDGetShareCoinBack();
        messageDic[35] = new RDChangeSexBack();
        messageDic[36] = new RDChangeDiyPicIdBack();
        messageDic[37] = new RDChangeNickNameBack();
        messageDic[38] = new RDChangeCosDiyPicIdBack();
        messageDic[39] = new RDGetPingbiListBack();
        messageDic[40] = new RDPingbiListOptionBack();
        messageDic[41] = new RDGetNewPingbiListBack();
        // Ids 42 to 99 are unassigned. From here the entries are grouped by hundreds: 100 to 110,
        // 200 to 221, 300 to 302 and so on.
        messageDic[100] = new RDSetAddrBack();
        messageDic[102] = new RDFrameInfoPush();
        messageDic[103] = new RDSplitBack();
        messageDic[104] = new RDShotBack();
        messageDic[106] = new RDCastSkillBack();
        messageDic[107] = new RDGameEnd();
        messageDic[108] = new RDPlayerDead();
        // Key 109 matches the msgId that RDTeamInfoList sets in its constructor. Every decoder
        // whose class is shown here has a key and a msgId that agree in the same way.
        messageDic[109] = new RDTeamInfoList();
        messageDic[110] = new RDRebornBack();
        messageDic[200] = new RDGetDoubleFriendABack();
        messageDic[201] = new RDGetFriendBack();
        messageDic[202] = new RDGetFansBack();
        messageDic[203] = new RDGetChourenBack();
        messageDic[204] = new RDGuanzhuBack();
        messageDic[205] = new RDInviteGroupBack();
        messageDic[206] = new RDBeInvite();
        messageDic[207] = new RDAcceptGroupBack();
        messageDic[208] = new RDSendCaptain();
        messageDic[209] = new RDCompleteGroup();
        messageDic[210] = new RDGetAllowGroupBack();
        messageDic[211] = new RDChangeEquipBack();
        messageDic[212] = new RDRandomTeam();
        messageDic[213] = new RDGroupTeamDissolution();
        messageDic[214] = new RDExitGroupBack();
        messageDic[215] = new RDDeletMessageBack();
        messageDic[216] = new RDGetNewDoubleFriendABack();
        messageDic[217] = new RDGetNewFriendBack();
        messageDic[218] = new RDGetNewFansBack();
        messageDic[219] = new RDGetNewChourenBack();
        messageDic[220] = new RDDeleteGuanzhuBack();
        messageDic[221] = new RDSendGuanzhuInfo();
        messageDic[300] = new RDBuyEquipBack();
        messageDic[301] = new RDBuyPicBack();
        messageDic[302] = new RDSellItemBack();
        messageDic[400] = new RDChangeIpStateBack();
        messageDic[500] = new RDSelectRoleBack();
        messageDic[600] = new RDChatBack();
        messageDic[601] = new RDChatListBack();
        messageDic[602] = new RDGetChatCountBack();
        messageDic[603] = new RDSendPrivateChatBack();
        messageDic[701] = new RDGetAchievementBack();
        messageDic[702] = new RDGetAchievementRewardBack();
        // Within the 800 block, entries run without gaps from 801 to 829, ending with
        // RDTransferTeamLeaderBack, whose msgId is also 829.
        messageDic[801] = new RDGetTeamInterfaceBack();
        messageDic[802] = new RDGetTeamShopBack();
        messageDic[803] = new RDBuyTeamShopBack();
        messageDic[804] = new RDGetTeamBattleGroupBack();
        messageDic[805] = new RDChangeNoticeBack();
        messageDic[806] = new RDGetTeamCode();
        messageDic[807] = new RDTeamPicUploadSuccess();
        messageDic[808] = new RDDeleteTeamPicBack();
        messageDic[809] = new RDSetViceleaderBack();
        messageDic[810] = new RDGetTeamMonthRankBack();
        messageDic[811] = new RDGetTeamRoleRankBack();
        messageDic[812] = new RDGetTeamTaskBack();
        messageDic[813] = new RDGetTeamSumRankBack();
        messageDic[814] = new RDRandomTeamBack();
        messageDic[815] = new RDGetTeamByNameBack();
        messageDic[816] = new RDGetTeamTaskRewardBack();
        messageDic[817] = new RDGetApplyListBack();
        messageDic[818] = new RDGetTeamDailyRankBack();
        messageDic[819] = new RDChangeTeamNameBack();
        messageDic[820] = new RDGetTeamByIdBack();
        messageDic[821] = new RDGetCreatTeamInfoBack();
        messageDic[822] = new RDGuideDonateBack();
        messageDic[823] = new RDGetGuideDonateInfoBack();
        messageDic[824] = new RDGetTailBack();
        messageDic[825] = new RDBuyTailBack();
        messageDic[826] = new RDChangeTailAsk();
        messageDic[827] = new RDGetOtherRoleTeamInfoBack();
        messageDic[828] = new RDSetGuideApplyStateBack();
        messageDic[829] = new RDTransferTeamLeaderBack();
        // 997 to 999 sit at the top of the 900 block, just below 1000. 999 maps to
        // RDThirdOrderBack, whose msgId is also 999.
        messageDic[997] = new RDProdutionListBack();
        messageDic[998] = new RDIAPVerifyOrderBack();
        messageDic[999] = new RDThirdOrderBack();
        // From 1000 on, the ids are grouped by hundreds in four digits: 1000 to 1009, 1101 to
        // 1104, 1200 to 1203, 1301 to 1305 and onward.
        messageDic[1000] = new RDPushRoomInfo();
        messageDic[1001] = new RDEnterRoomBack();
        messageDic[1002] = new RDResendEnterRoom();
        messageDic[1003] = new RDKillInfoBroadCast();
        messageDic[1004] = new RDKillNumBroadCast();
        messageDic[1005] = new RDPlayerKillNum();
        // 1006 and 1007 are RDWatchGame and RDWatcherNum, adjacent ids whose classes return
        // GS2CWatchGame and GS2CWatcherNum structs from CreatMsgStruct.
        messageDic[1006] = new RDWatchGame();
        messageDic[1007] = new RDWatcherNum();
        messageDic[1008] = new RDReconectBack();
        messageDic[1009] = new RDArrowFlagBack();
        messageDic[1101] = new RDGetItemPackageBack();
        messageDic[1102] = new RDEvoLutionBack();
        messageDic[1103] = new RDGetHechengItemBack();
        messageDic[1104] = new RDComposeSkin();
        // 1200 and 1201 map to RDVHModeReward and RDVHModeLifeInfo. Each class's CreatMsgStruct
        // returns a new struct on every call, so the shared decoder object holds no per-call data.
        messageDic[1200] = new RDVHModeReward();
        messageDic[1201] = new RDVHModeLifeInfo();
        messageDic[1202] = new RDBuyPowerBack();
        messageDic[1203] = new RDGetPowerTimeBack();
        messageDic[1301] = new RDBuyCoinBack();
        messageDic[1302] = new RDGetMagicBoxBack();
        messageDic[1303] = new RDBuyMagicBoxBack();
        messageDic[1304] = new RDGetVipInterfaceBack();
        messageDic[1305] = new RDGetFristRewardBack();
        // 1401 to 1407 form one block. 1402 and 1403 are RDSubmitValidationBack and
        // RDSubmitPasswordBack, whose constructors set msgId to the same numbers.
        messageDic[1401] = new RDGetValidationBack();
        messageDic[1402] = new RDSubmitValidationBack();
        messageDic[1403] = new RDSubmitPasswordBack();
        messageDic[1404] = new RDBindValidationBack();
        messageDic[1405] = new RDRegisterValidationBack();
        messageDic[1406] = new RDDeleteTeamValidationBack();
        messageDic[1407] = new RDGetTransferCodeBack();
        messageDic[1501] = new RDGetSignBack();
        messageDic[1502] = new RDGetSignRewardBack();
        messageDic[1503] = new RDGetNewSignBack();
        messageDic[1504] = new RDGetNewSignRewardBack();
        messageDic[1505] = new RDRetroactiveSignBack();
        messageDic[1506] = new RDGetSignCountInfoBack();
        messageDic[1507] = new RDGetSignCountRewardBack();
        messageDic[1601] = new RDSendSmallRadioInfo();
        messageDic[1602] = new RDBuyRadioBack();
        messageDic[1603] = new RDSendPicRadioInfo();
        messageDic[1604] = new RDSendSystemRadioInfo();
        messageDic[1605] = new RDSendSystemNoticeInfoBack();
        messageDic[1701] = new RDGetMailListBack();
        messageDic[1702] = new RDGetMailInfoBack();
        messageDic[1703] = new RDGetAttachmentBack();
        messageDic[1704] = new RDDeleteMailBack();
        messageDic[1801] = new RDGetGameRecord();
        messageDic[1802] = new RDDianzanBack();
        messageDic[1803] = new RDSendFlowerBack();
        messageDic[1804] = new RDGetFlowerFromBack();
        messageDic[1805] = new RDGetSendFlowerRankBack();
        messageDic[1806] = new RDBuyFlowerBack();
        messageDic[1807] = new RDFlowerStateBack();
        messageDic[1901] = new RDGetTSTCode();
        // 1902 is RDUploadSuccess, while 2202 below is RDUploadDiyBallSuccess. The two classes
        // return different notification strings, remote_notice_UploadSuccess and
        // remote_notice_UploadDiyBallSuccess.
        messageDic[1902] = new RDUploadSuccess();
        messageDic[1903] = new RDDeleteDiyPicIdBack();
        messageDic[1904] = new RDGetReplacePhotoWallBack();
        messageDic[2001] = new RDGetSeasonInfoBack();
        messageDic[2002] = new RDGetSeasonRankBack();
        messageDic[2003] = new RDGetDailyRankBack();
        messageDic[2004] = new RDGetWeekRankBack();
        messageDic[2005] = new RDGetDianzanRankBack();
        messageDic[2006] = new RDSendSeasonOverInfo();
        messageDic[2101] = new RDGetSporePackageBack();
        messageDic[2102] = new RDChangeSporeBack();
        messageDic[2103] = new RDBuySporeBack();
        messageDic[2201] = new RDGetDiyBallCosBack();
        messageDic[2202] = new RDUploadDiyBallSuccess();
        messageDic[2203] = new RDDeleteDiyBallIdBack();
        messageDic[2204] = new RDGetReplaceDiyBallBack();
        messageDic[2205] = new RDChangeDiyBallBack();
        messageDic[2301] = new RDGetNewPicListBack();
        messageDic[2302] = new RDBuyItemShopBack();
        messageDic[2401] = new RDGetSpeakSignBack();
        messageDic[2402] = new RDPlayerSpeakBack();
        messageDic[2403] = new RDDisAbleSpeakBtn();
        messageDic[2404] = new RDEnableSpeakBtn();
        messageDic[2405] = new RDPushPlayerSpeak();
        messageDic[2406] = new RDPushPlayerSpeakCoin();
        messageDic[2407] = new RDSpeakGuanzhuBack();
        messageDic[2408] = new RDGetVoiceSignBack();
        messageDic[2409] = new RDGetVoiceUrlBack();
        messageDic[2410] = new RDGetVoiceSucessBack();
        messageDic[2501] = new RDAdvertisementBack();
        messageDic[2502] = new RDAdvertisementWatchedBack();
        messageDic[2503] = new RDGetAdvertisementSignBack();
        messageDic[2504] = new RDSetVoiceFlagBack();
        messageDic[2505] = new RDPingbiRole();
        messageDic[2601] = new RDSendFeedbackBack();
        messageDic[2602] = new RDGetVoteInterfaceBack();
        // 2603 maps to RDVoteResultBack. Its NotificationType, remote_notice_VoteResultBack, is
        // the class name with the RD prefix replaced, the pattern every decoder shown here
        // follows.
        messageDic[2603] = new RDVoteResultBack();
        messageDic[2604] = new RDGetVoteInfoBack();
        messageDic[2605] = new RDDoubleFriendPingbiBack();
        // 3000 and 3001 sit apart from the 2600 block. 3001 is RDVersionBack, whose msgId is also
        // 3001.
        messageDic[3000] = new RDGameInitBack();
        // This is the last entry and the highest id. After it the table is complete, and the
        // getter returns it unchanged on every later read until registerDecoder is called again.
        messageDic[3001] = new RDVersionBack();
    }

}
