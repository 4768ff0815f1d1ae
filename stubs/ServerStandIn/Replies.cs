// Stands in for the game server's logic: one answer per request id, from the request and a small in-memory state.
using System;
using System.Collections.Generic;
using System.IO;
using SoyEngine;

/// <summary>
/// The reply id is the request id (protocol.md §3.1). Ids with a case below have their own
/// handler; every other request gets its reply struct with error code 0, typed default values and
/// the fields copied from the request where the names match. Called under a lock, one request at
/// a time.
/// </summary>
public partial class Replies
{
    // errorCode.csv row 1: the server could not handle the request.
    private const int ErrServer = 1;

    private Dictionary<string, StandInRole> mRolesByAccount = new Dictionary<string, StandInRole>();
    private Dictionary<string, StandInRole> mRolesByDevice = new Dictionary<string, StandInRole>();
    private long mNextRoleId = 10001;
    private int mNextNickname = 1001;

    public void Answer(LobbyConnection conn, int msgId, IRemoteSender request)
    {
        switch (msgId)
        {
            case 1:
                Login(conn, (C2GSLoginAsk)request);
                break;
            case 2:
                CreateRole(conn, (C2GSCreateRoleAsk)request);
                break;
            case 5:
                RoleInfo(conn, request);
                break;
            case 12:
                GetNickname(conn, request);
                break;
            case 100:
                SetAddr(conn, (C2GSSetAddrAsk)request);
                break;
            case 2501:
                Advertisement(conn, request);
                break;
            // info and settings
            case 37:
                ChangeNickname(conn, (C2GSChangeNickNameAsk)request);
                break;
            case 701:
                GetAchievement(conn, request);
                break;
            // roles, items and evolve
            case 8:
                ChangePic(conn, (C2GSChangePicAsk)request);
                break;
            case 30:
                RefreshEquips(conn, request);
                break;
            case 31:
                RefreshCharacter(conn, request);
                break;
            case 211:
                ChangeEquip(conn, (C2GSChangeEquipAsk)request);
                break;
            case 1101:
                GetItemPackage(conn, request);
                break;
            // info, roles, items and evolve: every button
            case 34: GetShareCoin(conn, request); break;
            case 35: ChangeSex(conn, (C2GSChangeSexAsk)request); break;
            case 36: ChangeDiyPicId(conn, (C2GSChangeDiyPicIdAsk)request); break;
            case 38: ChangeCosDiyPicId(conn, (C2GSChangeCosDiyPicIdAsk)request); break;
            case 302: SellItem(conn, (C2GSSellItemAsk)request); break;
            case 400: ChangeIpState(conn, (C2GSChangeIpStateAsk)request); break;
            case 702: GetAchievementReward(conn, (C2GSGetAchievementRewardAsk)request); break;
            case 1102: EvoLution(conn, (C2GSEvoLutionAsk)request); break;
            case 1103: GetHechengItem(conn, (C2GSGetHechengItemAsk)request); break;
            case 1104: ComposeSkin(conn, (C2GSComposeSkin)request); break;
            case 1904: GetReplacePhotoWall(conn, request); break;
            // store and payment
            case 997:
                ProdutionList(conn, request);
                break;
            case 2302:
                BuyItemShop(conn, (C2GSBuyItemShopAsk)request);
                break;
            // friends and social
            case 10:
                GetOtherRole(conn, (C2GSGetOtherRoleAsk)request);
                break;
            case 40:
                PingbiListOption(conn, (C2GSPingbiListOptionAsk)request);
                break;
            case 41:
                GetNewPingbiList(conn, (C2GSGetNewPingbiListAsk)request);
                break;
            case 204:
                Guanzhu(conn, (C2GSGuanzhuAsk)request);
                break;
            case 216:
                GetNewDoubleFriend(conn, (C2GSGetNewDoubleFriendAsk)request);
                break;
            case 217:
                GetNewFriend(conn, (C2GSGetNewFriendAsk)request);
                break;
            case 218:
                GetNewFans(conn, (C2GSGetNewFansAsk)request);
                break;
            case 220:
                DeleteGuanzhu(conn, (C2GSDeleteGuanzhuAsk)request);
                break;
            case 500:
                SelectRole(conn, (C2GSSelectRoleAsk)request);
                break;
            case 1802:
                Dianzan(conn, (C2GSDianzanAsk)request);
                break;
            // ranks and mail
            case 9:
                GetRank(conn, (C2GSGetRankAsk)request);
                break;
            case 1701:
                GetMailList(conn, request);
                break;
            case 1702:
                GetMailInfo(conn, (C2GSGetMailInfoAsk)request);
                break;
            case 1703:
                GetAttachment(conn, (C2GSGetAttachmentAsk)request);
                break;
            case 1704:
                DeleteMail(conn, (C2GSDeleteMailAsk)request);
                break;
            case 2002:
                GetSeasonRank(conn, request);
                break;
            case 2003:
                GetDailyRank(conn, request);
                break;
            case 2004:
                GetWeekRank(conn, request);
                break;
            case 2005:
                GetDianzanRank(conn, request);
                break;
            // team
            case 14:
                CreateTeam(conn, (C2GSCreateTeamAsk)request);
                break;
            case 19:
                ExitTeam(conn, (C2GSExitTeamAsk)request);
                break;
            case 801:
                GetTeamInterface(conn, request);
                break;
            case 805:
                ChangeNotice(conn, (C2GSChangeNoticeAsk)request);
                break;
            case 810:
                GetTeamMonthRank(conn, request);
                break;
            case 811:
                GetTeamRoleRank(conn, request);
                break;
            case 821:
                GetCreatTeamInfo(conn, request);
                break;
            // team: ranks and search, applications, members, rename, codes, shop, donations, tasks
            case 17: ApplyTeam(conn, (C2GSApplyTeamAsk)request); break;
            case 20: RemoveTeam(conn, (C2GSRemoveTeamAsk)request); break;
            case 24: AnswerApplication(conn, (C2GSInviteResultAsk)request); break;
            case 802: GetTeamShop(conn, request); break;
            case 803: BuyTeamShop(conn, (C2GSBuyTeamShopAsk)request); break;
            case 809: SetViceleader(conn, (C2GSSetViceleaderAsk)request); break;
            case 812: GetTeamTask(conn, request); break;
            case 813: GetTeamSumRank(conn, request); break;
            case 814: RandomTeam(conn, request); break;
            case 815: GetTeamByName(conn, (C2GSGetTeamByNameAsk)request); break;
            case 817: GetApplyList(conn, request); break;
            case 818: GetTeamDailyRank(conn, request); break;
            case 819: ChangeTeamName(conn, (C2GSChangeTeamNameAsk)request); break;
            case 822: GuideDonate(conn, (C2GSGuideDonateAsk)request); break;
            case 823: GetGuideDonateInfo(conn, request); break;
            case 827: GetOtherRoleTeamInfo(conn, (C2GSGetOtherRoleTeamInfoAsk)request); break;
            case 828: SetGuideApplyState(conn, (C2GSSetGuideApplyStateAsk)request); break;
            case 829: TransferTeamLeader(conn, (C2GSTransferTeamLeaderAsk)request); break;
            case 1406: TeamCode(conn, 1406, request); break;
            case 1407: TeamCode(conn, 1407, request); break;
            // activities and ads
            case 1302:
                GetMagicBox(conn, request);
                break;
            case 1305:
                GetFristReward(conn, request);
                break;
            case 1503:
                GetNewSign(conn, request);
                break;
            case 1504:
                GetNewSignReward(conn, request);
                break;
            case 1505:
                RetroactiveSign(conn, request);
                break;
            case 1506:
                GetSignCountInfo(conn, request);
                break;
            case 1507:
                GetSignCountReward(conn, (C2GSGetSignCountRewardAsk)request);
                break;
            case 2502:
                AdvertisementWatched(conn, (C2GSAdvertisementWatchedAsk)request);
                break;
            case 2503:
                GetAdvertisementSign(conn, request);
                break;
            // chat
            case 600: Chat(conn, (C2GSChatAsk)request); break;
            case 601: ChatList(conn, (C2GSChatListAsk)request); break;
            case 602: GetChatCount(conn, (C2GSGetChatCountAsk)request); break;
            case 603: SendPrivateChat(conn, (C2GSSendPrivateChatAsk)request); break;
            case 1602: BuyRadio(conn, (C2GSBuyRadioAsk)request); break;
            // battle
            case 7:
                BeginPlay(conn, (C2GSBeginPlayAsk)request);
                break;
            case 1001:
                EnterRoom(conn, (C2GSEnterRoomAsk)request);
                break;
            case 101:
                Move(conn, (C2GSMoveAsk)request);
                break;
            case 103:
                Split(conn, request);
                break;
            case 104:
                Shot(conn, request);
                break;
            case 27:
                QuitGame(conn, request);
                break;
            // account
            case 4: BindRole(conn, (C2GSBindRoleAsk)request); break;
            case 16: ChangePassword(conn, (C2GSChangePassword)request); break;
            case 1401: GetValidation(conn, (C2GSGetValidationAsk)request); break;
            case 1402: SubmitValidation(conn, (C2GSSubmitValidationAsk)request); break;
            case 1403: SubmitPassword(conn, (C2GSSubmitPasswordAsk)request); break;
            case 1404: BindValidation(conn, (C2GSBindValidationAsk)request); break;
            case 1405: RegisterValidation(conn, (C2GSRegisterValidationAsk)request); break;
            // battle modes
            case 205: InviteGroup(conn, (C2GSInviteGroupAsk)request); break;
            case 207: AcceptGroup(conn, (C2GSAcceptGroupAsk)request); break;
            case 210: GetAllowGroup(conn, request); break;
            case 214: ExitGroup(conn, request); break;
            case 1202: BuyPower(conn, request); break;
            case 1203: GetPowerTime(conn, request); break;
            // season and update
            case 2001: GetSeasonInfo(conn, (C2GSGetSeasonInfoAsk)request); break;
            // voice
            case 2401: GetSpeakSign(conn, request); break;
            case 2504: SetVoiceFlag(conn, (C2GSSetVoiceFlagAsk)request); break;
            // store, coins, seven-day sign and chests
            case 1301: BuyCoin(conn, (C2GSBuyCoinAsk)request); break;
            case 1303: BuyMagicBox(conn, (C2GSBuyMagicBoxAsk)request); break;
            case 1501: GetSign(conn, request); break;
            case 1502: GetSignReward(conn, request); break;
            case 300: BuyEquip(conn, (C2GSBuyEquipAsk)request); break;
            case 301: BuyPic(conn, (C2GSBuyPicAsk)request); break;
            case 2101: GetSporePackage(conn, request); break;
            case 2102: ChangeSpore(conn, (C2GSChangeSporeAsk)request); break;
            case 2103: BuySpore(conn, (C2GSBuySporeAsk)request); break;
            case 2301: GetNewPicList(conn, request); break;
            case 32: GetShare(conn, request); break;
            // flowers, settings, mail feedback and votes, system notice
            case 1803: SendFlower(conn, (C2GSSendFlowerAsk)request); break;
            case 1804: GetFlowerFrom(conn, (C2GSGetFlowerFromAsk)request); break;
            case 1805: GetSendFlowerRank(conn, (C2GSGetSendFlowerRankAsk)request); break;
            case 2605: DoubleFriendPingbi(conn, (C2GSDoubleFriendPingbiAsk)request); break;
            case 2601: SendFeedback(conn, (C2GSSendFeedbackAsk)request); break;
            case 2602: GetVoteInterface(conn, request); break;
            case 2603: VoteResult(conn, (C2GSVoteResultAsk)request); break;
            case 2604: GetVoteInfo(conn, (C2GSGetVoteInfoAsk)request); break;
            case 1605: SendSystemNoticeInfo(conn, request); break;
            case 1902: UploadSuccess(conn, (C2GSUploadSuccess)request); break;
            case 1903: DeleteDiyPicId(conn, (C2GSDeleteDiyPicIdAsk)request); break;
            // photo and team logo uploads
            case 1901: GetTSTCode(conn, request); break;
            case 806: GetTeamCode(conn, request); break;
            case 807: TeamPicUploadSuccess(conn, (C2GSTeamPicUploadSuccess)request); break;
            case 808: DeleteTeamPic(conn, (C2GSDeleteTeamPicAsk)request); break;
            // battle with other players
            case 13: JoinBattle(conn, (C2GSJoinBattleAsk)request); break;
            case 106: CastSkill(conn, request); break;
            case 110: Reborn(conn, request); break;
            case 219: GetNewChouren(conn, (C2GSGetNewChourenAsk)request); break;
            case 1006: WatchGame(conn, (C2GSWatchGame)request); break;
            case 1200: VHModeReward(conn, request); break;
            case 2407: SpeakGuanzhu(conn, (C2GSSpeakGuanzhuAsk)request); break;
            case 2505: PingbiRole(conn, (C2GSPingbiRole)request); break;
            default:
                // 3000 GameInit, 3001 Version, 1009 ArrowFlag and the rest.
                conn.Reply(msgId, 0, Back(msgId, request));
                break;
        }
    }

    /// <summary>The reply struct for msgId, every slot a typed value, fields copied from the request.</summary>
    private static IRemoteStruct Back(int msgId, IRemoteStruct request)
    {
        IRemoteMessage decoder;
        if (!RemoteDecoders.messageDic.TryGetValue(msgId, out decoder))
        {
            return null;
        }
        IRemoteStruct back = decoder.CreatMsgStruct();
        StructValues.FillDefaults(back);
        if (request != null)
        {
            StructValues.CopyByName(request, back);
        }
        return back;
    }

    /// <summary>
    /// Type 0 logs in a device (accountId carries the device id): its account, or an empty
    /// accountId for a device with no role, which sends the client to LoginWin. Type 1 logs in an
    /// account with its password.
    /// </summary>
    private void Login(LobbyConnection conn, C2GSLoginAsk request)
    {
        StandInRole role;
        if (request.type == 1)
        {
            if (!mRolesByAccount.TryGetValue(request.accountId, out role) || role.password != request.password)
            {
                conn.Reply(1, role == null ? ErrorCode.ACCOUNT_ERROR : ErrorCode.PWD_ERROR, null);
                return;
            }
        }
        else
        {
            conn.devId = request.accountId;
            mRolesByDevice.TryGetValue(request.accountId, out role);
        }
        ExpireElsewhere(conn, role);
        if (role != null)
        {
            // The client clears its group at login (BattleModel.onLoginback).
            LeaveGroup(role);
        }
        conn.role = role;
        Online(conn);
        GS2CLoginBack back = (GS2CLoginBack)Back(1, request);
        back.accountId = role == null ? string.Empty : role.accountId;
        back.ip = conn.ClientIp;
        conn.Reply(1, 0, back);
        if (role != null)
        {
            PushSevenDaySign(conn);
        }
    }

    /// <summary>
    /// Makes the role with the nickname sent; a guest (type 0, no accountId) gets an account named
    /// after its role id. The client only opens the main window on a login, so a guest's new role
    /// is then logged in with a LoginBack push (a registered account logs in by itself). A nickname
    /// another role holds is refused, and a registration (type 1) needs the account's code (1405).
    /// </summary>
    private void CreateRole(LobbyConnection conn, C2GSCreateRoleAsk request)
    {
        int err = NicknameTaken(request.nickname, null) ? ErrorCode.HAS_NICKNAME
            : request.type == 1 && !TakeAccountCode(request.accountId, request.code, true) ? ErrorCode.CODE_ERROR : 0;
        if (err != 0)
        {
            conn.Reply(2, err, null);
            return;
        }
        StandInRole role = new StandInRole();
        role.roleId = mNextRoleId++;
        role.accountId = request.accountId == string.Empty ? "acc" + role.roleId : request.accountId;
        role.password = request.password;
        role.devId = request.devId == string.Empty ? conn.devId : request.devId;
        role.nickname = request.nickname;
        mRolesByAccount[role.accountId] = role;
        if (role.devId != string.Empty)
        {
            mRolesByDevice[role.devId] = role;
        }
        conn.role = role;
        Online(conn);

        GS2CCreateRoleBack back = (GS2CCreateRoleBack)Back(2, request);
        back.accountId = role.accountId;
        conn.Reply(2, 0, back);

        if (request.type == 0)
        {
            GS2CLoginBack login = (GS2CLoginBack)Back(1, null);
            login.accountId = role.accountId;
            login.ip = conn.ClientIp;
            conn.Push(1, 0, login);
            PushSevenDaySign(conn);
        }
    }

    private void GetNickname(LobbyConnection conn, IRemoteSender request)
    {
        GS2CGetNicknameBack back = (GS2CGetNicknameBack)Back(12, request);
        back.nickname = "Player" + mNextNickname++;
        conn.Reply(12, 0, back);
    }

    private void SetAddr(LobbyConnection conn, C2GSSetAddrAsk request)
    {
        if (conn.role != null)
        {
            conn.role.country = request.country;
            conn.role.addr = request.addr;
        }
        conn.Reply(100, 0, Back(100, request));
    }

    /// <summary>The logged-in role; without one the client would read ball id 0, so that is an error.</summary>
    private void RoleInfo(LobbyConnection conn, IRemoteSender request)
    {
        StandInRole role = conn.role;
        if (role == null)
        {
            conn.Reply(5, ErrServer, null);
            return;
        }
        GS2CRoleInfoBack back = (GS2CRoleInfoBack)Back(5, request);
        FillRole(back.role, role);
        back.voiceFlag = role.voiceFlag;
        back.sporeId = role.sporeId;
        back.Flower = role.flower;
        back.radio = role.radio;
        back.pingbiState = role.pingbiState;
        conn.Reply(5, 0, back);
    }

    /// <summary>29 RefreshRoleInfo: the whole role as RoleInfo sends it, after a change to it.</summary>
    private void PushRoleInfo(LobbyConnection conn)
    {
        GS2CRefreshRoleInfoBack back = (GS2CRefreshRoleInfoBack)Back(29, null);
        StRole st = new StRole();
        StructValues.FillDefaults(st);
        FillRole(st, conn.role);
        StructValues.CopyByName(st, back.roleInfo);
        back.roleInfo.sporeId = conn.role.sporeId;
        back.roleInfo.Flower = conn.role.flower;
        back.roleInfo.radio = conn.role.radio;
        back.roleInfo.pingbiState = conn.role.pingbiState;
        conn.Push(29, 0, back);
    }

    /// <summary>The role's record, the balls and equips it owns, and its team.</summary>
    private void FillRole(StRole st, StandInRole role)
    {
        st.roleid = role.roleId;
        st.nickname = role.nickname;
        st.picId = role.picId;
        st.diyPicId = role.diyPicId;
        st.cosDiyPicId = role.cosDiyPicId;
        st.sex = role.sex;
        st.lv = role.lv;
        st.exp = role.exp;
        st.coin = role.coin;
        st.rmb = role.rmb;
        st.power = role.power;
        st.currentEquipId = role.currentEquipId;
        st.duanwei = role.duanwei;
        st.jifen = role.jifen;
        st.battleNum = role.battleNum;
        st.topRank = role.topRank;
        st.winCount = role.winCount;
        st.killNum = role.killNum;
        st.maxWeight = role.maxWeight;
        st.killMax = role.killMax;
        st.state = role.password == string.Empty ? 0 : 1;
        OwnedOfRole(st, role);
        TeamOfRole(st, role);
    }

    /// <summary>The rows of one of the game's own CSV tables, as shipped beside this program, parsed as the game parses them.</summary>
    private static List<T> ReadTable<T>(string name, Func<CSVReader, int, T> parse)
    {
        CSVReader csv = new CSVReader(File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "Resources", "CSV", name + ".csv")));
        List<T> rows = new List<T>();
        for (int i = 1; i <= csv.GetNum(); i++)
        {
            rows.Add(parse(csv, i));
        }
        return rows;
    }

    /// <summary>The first time only, the rows of a table (ReadTable) into table by their key.</summary>
    private static void ReadTableOnce<T>(ref Dictionary<int, T> table, string name, Func<CSVReader, int, T> parse, Func<T, int> key)
    {
        if (table == null)
        {
            table = new Dictionary<int, T>();
            foreach (T row in ReadTable(name, parse))
            {
                table[key(row)] = row;
            }
        }
    }

    private void Advertisement(LobbyConnection conn, IRemoteSender request)
    {
        GS2CAdvertisementBack back = (GS2CAdvertisementBack)Back(2501, request);
        back.count = AdsWatched(conn.role);
        back.maxCount = AdMaxCount;
        back.reward = AdReward;
        conn.Reply(2501, 0, back);
    }
}
