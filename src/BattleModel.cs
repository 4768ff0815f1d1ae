/*
 * Keeps the client's battle and group state and turns server replies and pushes into notifications
 * for the views. The constructor registers the instance with Common.facade. NotifyHandler routes
 * each incoming notice type to an on... handler, and most handlers check ErrorCode, update fields
 * and send an mv_ or gm_ notification; the Do...Ask methods send the matching requests through
 * Common.gServer. A room push, join reply or watch reply fills sendToGS, gameIP and gamePort, then
 * DoLinkBattleServer reconnects and DoEnterRoomAsk asks to enter. onBeginPlayBack resets the
 * per-battle collections and sets mIsInBattle, and frame pushes then rebuild the per-frame lists
 * while keeping mSporeVODic and mSelfSporeList current. Game end, death, VH reward and quit
 * replies clear mIsInBattle again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;
using UnityEngine;
using PokeSockets;

public class BattleModel : Model, INoticeResponder
{

    public const string NAME = "BattleModel";

	/// <summary>
	/// Role id from the role info replies (onRoleInfoBack, onRefreshRoleInfoBack). It is what
	/// sendToGS.roleId carries when entering or re-entering a battle room, and it stays 0 until one
	/// of those replies succeeds.
	/// </summary>
	private long selfGameId = 0L;
    public BattleModel():base()
    {
        // Field initializers, including _noticeList, run before this body, so the list is already
        // filled when the facade receives this responder.
        Common.facade.RegisterResponder(this);
    }

    /// <summary>
    /// Players in the current battle keyed by playerId, filled by onNewUserPush and cleared by
    /// onBeginPlayBack; both frame handlers look up the own player here by mSelfRoleId.
    /// </summary>
    private Dictionary<long, PlayerVO> mPlayerDic = new Dictionary<long, PlayerVO>();
    /// <summary>
    /// Every ball the client currently knows, keyed by ball id. updateSporeVO writes it and
    /// updatePlayer (through removeBall) removes from it; frame handlers skip changed or
    /// disappearing ids that are not in it.
    /// </summary>
    private Dictionary<int, SporeMoveVO> mSporeVODic = new Dictionary<int, SporeMoveVO>();
    /// <summary>
    /// Subset of mSporeVODic owned by mSelfRoleId, kept in step by updateSporeVO and updatePlayer
    /// through updateSelfList.
    /// </summary>
    private List<SporeMoveVO> mSelfSporeList = new List<SporeMoveVO>();

	/// <summary>
	/// Rows of the final ranking, rebuilt by onGameEnd.
	/// </summary>
	private List<BattleOverVO> mBattleOverList = new List<BattleOverVO>();
    /// <summary>
    /// Group members from onCompleteGroup; emptied by clearTeamInfo.
    /// </summary>
    private List<TeamBattleVO> mTeamBattleList = new List<TeamBattleVO>();
    /// <summary>
    /// Entries from the latest allow-group reply, also emptied by clearTeamInfo.
    /// </summary>
    private List<TeamBattleMumberVO> mTeamBattleMumberList = new List<TeamBattleMumberVO>();
	
	/// <summary>
	/// True from a successful onBeginPlayBack until a game end, death, VH reward or quit reply
	/// succeeds.
	/// </summary>
	private bool mIsInBattle = false;

	/// <summary>
	/// End-time value copied from the begin-play reply; battleLeftTimeTick holds
	/// Time.realtimeSinceStartup from the same moment, giving readers a reference point for elapsed
	/// time.
	/// </summary>
	public long battleLeftTime = 0;
	public float battleLeftTimeTick = 0f;
	
	//local
	private long mSelfRoleId = -1L;

	/// <summary>
	/// Set true by onWatchGameBack and false by onPushRoomInfo, which onJoinBattleBack also goes
	/// through.
	/// </summary>
	public bool isWatchGame = false;
	public bool isInBattle {
		get {
			return mIsInBattle;
		}
	}

	/// <summary>
	/// Battle role id from the room, watch or begin-play reply, -1 before any of them. Ball
	/// ownership and the own PlayerVO are found by comparing against it.
	/// </summary>
	public long selfRoleId{
		get{
			return mSelfRoleId;
		}
	}

	/// <summary>
	/// These getters hand out the live collections themselves, so callers share the instances with
	/// this model and see every later change a handler makes.
	/// </summary>
	public Dictionary<long, PlayerVO> playerDic {
		get{
			return mPlayerDic;
		}
	}

	public Dictionary<int, SporeMoveVO> sporeVODic {
		get{
			return mSporeVODic;
		}
	}

    public List<SporeMoveVO> selfSporeList
    {
        get
        {
            return mSelfSporeList;
        }
    }

    /// <summary>
    /// Applies one change to mSelfSporeList matched by ball id: type 0 replaces the first entry
    /// with the same id or appends mvo if there is none, type 1 removes the first entry with that
    /// id, and any other type changes nothing. Example: with ids 4 and 7 stored, (vo 7, 0) replaces
    /// the entry for 7, (vo 9, 0) appends 9, and (vo 4, 1) removes 4.
    /// </summary>
    void updateSelfList(SporeMoveVO mvo , int type = 0)
    {
        bool ishave = false;
        SporeMoveVO svo = null;
        for (int i = 0; i < mSelfSporeList.Count; i++)
        {
            if (mvo.id == mSelfSporeList[i].id)
            {
                ishave = true;
                if (type == 0) 
                {
                    mSelfSporeList[i] = mvo;
                } 
                else if (type == 1)
                {
                    svo = mSelfSporeList[i];
                }
                // Ids are treated as unique, so the scan stops at the first match.
                break;
            }
        }
        if (!ishave && type == 0) 
        {
            mSelfSporeList.Add(mvo);
            return;
        }
        // Removal uses the stored instance found above, which need not be the same object as mvo.
        if (type == 1 && svo != null)
        {
            mSelfSporeList.Remove(svo);
        }
        return;
    }

    public List<BattleOverVO> battleOvreList
    {
        get
        {
            return mBattleOverList;
        }
    }
	
	public List<TeamBattleVO> teamBattleList
	{
		get{
			return mTeamBattleList;
		}
	}
	
	public List<TeamBattleMumberVO> teamBattleMumberList
    {
        get
        {
            return mTeamBattleMumberList;
        }
    }

	/// <summary>
	/// Returns the _noticeList field itself. A type in it with no matching case in NotifyHandler
	/// falls through the switch without effect.
	/// </summary>
	public IList<string> NotificationList()
	{
		return _noticeList;
	}

	/// <summary>
	/// Dispatches on note.Type. Every branch except the login and the two speak-button ones passes
	/// note.Body cast with as to RemoteMessageVO, so a body of another type arrives as null.
	/// </summary>
	public void NotifyHandler(INotification note)
	{
		switch (note.Type){ 
           case "remote_notice_RoleInfoBack":
                onRoleInfoBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_RefreshRoleInfoBack":
                onRefreshRoleInfoBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_BeginPlayBack":
                onBeginPlayBack(note.Body as RemoteMessageVO);
				break;
            case "remote_notice_PingBack":
                onPingBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_NewUserPush":
                onNewUserPush(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_FrameInfoPush":
                onFrameInfoPush(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_SplitBack":
                onSplitBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_ShotBack":
                onShotBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_CastSkillBack":
                onCastSkillBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GameEnd":
                onGameEnd(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_PlayerDead":
                onPlayerDead(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_JoinBattleBack":
                onJoinBattleBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_InviteGroupBack":
                onInviteGroupBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_BeInvite":
                onBeInvitedPush(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_AcceptGroupBack":
                onAcceptGroupBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_CompleteGroup":
                onCompleteGroup(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetAllowGroupBack":
                onGetAllowGroupBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_SendCaptain":
                onSendCaptian(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_ExitGroupBack":
                onExitGroupBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GroupTeamDissolution":
                onGroupTeamDissolution(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_QuitGameBack":
                onQuitGameBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_LoginBack":
                onLoginback();
                break;
            case "remote_notice_TeamInfoList":
                onTeamInfoList(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_RebornBack":
                onRebornBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_PushRoomInfo":
                onPushRoomInfo(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_ResendEnterRoom":
                onResendEnterRoom(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_VHModeReward":
                onVHModeReward(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_VHModeLifeInfo":
                onVHModeLifeInfo(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_EnterRoomBack":
                onEnterRoomBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_KillInfoBroadCast":
                onKillInfoBroadCast(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_PlayerKillNum":
                onPlayerKillNum(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_KillNumBroadCast":
                onKillNumBroadCast(note.Body as RemoteMessageVO);
                break;
			//观战房间
            case "remote_notice_WatchGame":
                onWatchGameBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_WatcherNum":
                onWatcherNum(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_ReconectBack":
                onReconectBack(note.Body as RemoteMessageVO);
                break;
                //语音
            case "remote_notice_GetSpeakSignBack":
			    onGetSignSpeakSignBack(note.Body as RemoteMessageVO);
			    break;
            case "remote_notice_DisAbleSpeakBtn":
			    onDisAbleSpeaBtn();
			    break;
            case "remote_notice_EnableSpeakBtn":
			    onEnableSpeaBtn();
			    break;
            case "remote_notice_PushPlayerSpeakCoin":
			    onPlayerSpeakCoinBack(note.Body as RemoteMessageVO);
			    break;
            case "remote_notice_PushPlayerSpeak":
			    onPlayerSpeakBack(note.Body as RemoteMessageVO);
			    break;
            case "remote_notice_SpeakGuanzhuBack":
		        onSpeakerGuanzhuBack(note.Body as RemoteMessageVO);
		        break;
            case "remote_notice_SetVoiceFlagBack":
		        onSetVoiceFlagBack(note.Body as RemoteMessageVO);
		        break;
            case "remote_notice_PingbiRole":
		        onPingbiRoleBack(note.Body as RemoteMessageVO);
		        break;
		}
	}
    /// <summary>
    /// Only a success reply is forwarded; failures send nothing.
    /// </summary>
    void onPingbiRoleBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification("mv_voice_pinbi_back_succ");
        }
    }

    void onSetVoiceFlagBack(RemoteMessageVO data)
    {
        // The confirmed flag goes into the shared Common.voiceFlag before the views are told, so
        // they read the new value.
        GS2CSetVoiceFlagBack msg = data.MsgData as GS2CSetVoiceFlagBack;
        if (data.ErrorCode == 0)
        {
            Common.voiceFlag = msg.flag;
            Common.facade.SendNotification("mv_voice_flag_back_succ");
        }
    }
	/// <summary>
	/// Forwards without checking ErrorCode or reading the body.
	/// </summary>
	void onSpeakerGuanzhuBack(RemoteMessageVO data)
    {
        Common.facade.SendNotification("mv_guanzhu_speaker_back");
    }
	void onPlayerSpeakBack(RemoteMessageVO data)
    {
		// On success the pushed speech message becomes a PlayerSpeakVO and is passed on with
		// mv_play_sound.
		GS2CPushPlayerSpeak msg = data.MsgData as GS2CPushPlayerSpeak;
		if (data.ErrorCode == 0)
        {
			PlayerSpeakVO vo = PlayerSpeakVO.parse(msg);
            Common.facade.SendNotification("mv_play_sound", vo);
		}
    }
    void onPlayerSpeakCoinBack(RemoteMessageVO data)
    {
        // No ErrorCode check here: the coin value from the push is forwarded as it is.
        GS2CPushPlayerSpeakCoin msg = data.MsgData as GS2CPushPlayerSpeakCoin;
        Common.facade.SendNotification("mv_speak_coin_price", msg.coin);
    }
    void onEnableSpeaBtn()
    {
        Common.facade.SendNotification("mv_enable_speak_btn");
    }
    void onDisAbleSpeaBtn()
    {
        Common.facade.SendNotification("mv_disable_speak_btn");
    }
    /// <summary>
    /// Success and failure go out through one notification, which carries true only when ErrorCode
    /// is 0.
    /// </summary>
    void onGetSignSpeakSignBack(RemoteMessageVO data)
    {
        GS2CGetSpeakSignBack resp = data.MsgData as GS2CGetSpeakSignBack;
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification("mv_get_speak_sign_succ", true);
        }
        else
        {
            Common.facade.SendNotification("mv_get_speak_sign_succ", false);
        }
    }

	/// <summary>
	/// Keeps selfGameId in step with the refreshed role, as onRoleInfoBack does for the initial
	/// role info.
	/// </summary>
	void onRefreshRoleInfoBack(RemoteMessageVO data)
	{
		GS2CRefreshRoleInfoBack resp = data.MsgData as GS2CRefreshRoleInfoBack;
		if(data.ErrorCode == 0)
		{
			selfGameId = resp.roleInfo.roleid;
		}
	}


    /// <summary>
    /// Forwards the watcher count from the push on success.
    /// </summary>
    void onWatcherNum(RemoteMessageVO data)
    {
        GS2CWatcherNum resp = data.MsgData as GS2CWatcherNum;
        if (data.ErrorCode == 0) {
            Common.facade.SendNotification("mv_watch_num_succ", resp.watcherBum);
        }
    }

    /// <summary>
    /// Prepares entry as a spectator. isWatchGame is set, mSelfRoleId takes the reply's role id,
    /// and sendToGS carries selfGameId with that same role id in its type field, where
    /// onPushRoomInfo puts -1.
    /// </summary>
    void onWatchGameBack(RemoteMessageVO data)
    {
        GS2CWatchGame resp = data.MsgData as GS2CWatchGame;
        if (data.ErrorCode == 0) {
			isWatchGame = true;
            mSelfRoleId = resp.roleId;

            sendToGS.roleId = selfGameId;
            sendToGS.roomId = resp.roomId;
            sendToGS.key = string.Empty;
            sendToGS.type = resp.roleId;
            gameIP = resp.ip;
            gamePort = resp.port;
			
            // The link to the battle server at the reply's ip and port is opened first, so the
            // enter-room request goes out after DoLinkBattleServer has switched Common.gServer to
            // that server.
            DoLinkBattleServer();
            DoEnterRoomAsk();

        }
    }

    /// <summary>
    /// The room type is stored locally when the request is sent. lastRoomType is also set by other
    /// requests and replies, and onBeginPlayBack later sets it from the server's value.
    /// </summary>
    public void DoWatchGameAsk(long roleId,ERoomType roomtype) {
        lastRoomType = roomtype;
        Common.gServer.SendMsg(new C2GSWatchGame(roleId));
    }

	void onRoleInfoBack(RemoteMessageVO data)
	{
		GS2CRoleInfoBack resp = data.MsgData as GS2CRoleInfoBack;
		if(data.ErrorCode == 0)
		{
            selfGameId = resp.role.roleid;
		}
	}

    /// <summary>
    /// Kill counts per id gathered over the battle; onBeginPlayBack clears it.
    /// </summary>
    Dictionary<long, VHGameRankInfoVO> mVhRankKillDic = new Dictionary<long, VHGameRankInfoVO>();

    public Dictionary<long, VHGameRankInfoVO> vhRankKillDic
    {
        get
        {
            return mVhRankKillDic;
        }
    }

    /// <summary>
    /// Merges the broadcast into mVhRankKillDic: an unknown id gets a freshly parsed VO, and a
    /// known one keeps its VO and only takes the new killNum from size. newDic holds just the ids
    /// in this broadcast and goes to the views, while mVhRankKillDic keeps every id seen since the
    /// battle began. Example: with ids 1 and 2 stored, a broadcast for 2 and 3 leaves 1, 2, 3
    /// stored and sends 2 and 3.
    /// </summary>
    void onKillNumBroadCast(RemoteMessageVO data)
    {
        GS2CKillNumBroadCast resp = data.MsgData as GS2CKillNumBroadCast;
        if (data.ErrorCode == 0)
        {
            Dictionary<long, VHGameRankInfoVO> newDic = new Dictionary<long, VHGameRankInfoVO>();
            for (var i = 0; i < resp.killInfos.Count; i++)
            {
                // This fresh VO is replaced in both branches below.
                VHGameRankInfoVO vo = new VHGameRankInfoVO();
                StVHGameRankInfo killInfo = resp.killInfos[i];
                if (!mVhRankKillDic.ContainsKey(killInfo.id))
                {
                    vo = VHGameRankInfoVO.Parse(killInfo);

                }
                else
                {
                    vo = mVhRankKillDic[killInfo.id];
                    vo.killNum = killInfo.size;
                }
                mVhRankKillDic[killInfo.id] = vo;
                newDic[killInfo.id] = vo;
            }

            Common.facade.SendNotification("mv_kill_num_broad_cast", newDic);
        }
    }

    /// <summary>
    /// Forwards the own kill count as a string.
    /// </summary>
    void onPlayerKillNum(RemoteMessageVO data)
    {
        GS2CPlayerKillNum resp = data.MsgData as GS2CPlayerKillNum;
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification("mv_player_kill_num", resp.killNum.ToString());
        }
    }

    /// <summary>
    /// Reused for each broadcast and passed to the views as the same instance; clearTeamInfo also
    /// empties it.
    /// </summary>
    List<KillInfoMsgVO> killList = new List<KillInfoMsgVO>();
    void onKillInfoBroadCast(RemoteMessageVO data)
    {
        GS2CKillInfoBroadCast resp = data.MsgData as GS2CKillInfoBroadCast;
        if (data.ErrorCode == 0)
        {
            // The previous broadcast's entries are dropped, so the list holds only this
            // broadcast's kills.
            killList.Clear();
            for (var i = 0; i < resp.killInfos.Count; i++)
            {
                killList.Add(KillInfoMsgVO.Parse(resp.killInfos[i]));
            }
            Common.facade.SendNotification("mv_kill_info_broad_cast", killList);
        }
    }

    /// <summary>
    /// Only these two error codes are acted on, and both are reported as the room having ended. Any
    /// other result, success included, sends nothing.
    /// </summary>
    void onEnterRoomBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == 304 || data.ErrorCode == 605)
        {
            Common.facade.SendNotification("mv_room_has_end");
        }
    }
    /// <summary>
    /// Drops from the latest VH reward, rebuilt in onVHModeReward.
    /// </summary>
    private List<RewardDropVO> mRewardItems = new List<RewardDropVO>();
    public List<RewardDropVO> rewardItems
    {
        get
        {
            return mRewardItems;
        }
    }

    /// <summary>
    /// On success this rebuilds mRewardItems, packs the summary fields into a Hashtable for the
    /// views, and marks the battle as over. The reply's type is stored under the key killtype.
    /// </summary>
    void onVHModeReward(RemoteMessageVO data)
    {
        GS2CVHModeReward resp = data.MsgData as GS2CVHModeReward;
        if (data.ErrorCode == 0)
        {
            mRewardItems.Clear();
            for (var i = 0; i < resp.item.Count; i++)
            {
                RewardDropVO vo = RewardDropVO.Parse(resp.item[i]);

                mRewardItems.Add(vo);
            }
            Hashtable hash = new Hashtable();
            hash["time"] = resp.time;
            hash["killNum"] = resp.killNum;
            hash["coin"] = resp.coin;
            hash["exp"] = resp.exp;
            hash["rank"] = resp.rank;
			hash["killtype"] = resp.type;
            mIsInBattle = false;
            Common.facade.SendNotification("mv_vh_mode_reward_succ", hash);
        }
    }

    public void DoGetVHModeRewardAsk()
    {
        Common.gServer.SendMsg(new C2GSVHModeReward());
    }

	
    /// <summary>
    /// Life value from the latest VH life push, which is also sent to the views as a string.
    /// </summary>
    int mGsLife = 0;

    public int gsLife
    {
        get
        {
            return mGsLife;
        }
    }

    void onVHModeLifeInfo(RemoteMessageVO data)
    {
        GS2CVHModeLifeInfo resp = data.MsgData as GS2CVHModeLifeInfo;
        if (data.ErrorCode == 0)
        {
            mGsLife = resp.life;
            Common.facade.SendNotification("mv_vh_mode_life_info_succ", resp.life.ToString());
        }
    }

    /// <summary>
    /// Same handling as onEnterRoomBack: only the two codes that mean the room has ended are
    /// reported.
    /// </summary>
    void onReconectBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == 304 || data.ErrorCode == 605)
        {
            Common.facade.SendNotification("mv_room_has_end");
        }
    }

    /// <summary>
    /// Asks to rejoin the room last stored in sendToGS, sending its roleId and roomId.
    /// </summary>
    public void DoReconectAsk()
    {
        Common.gServer.SendMsg(new C2GSReconectAsk(sendToGS.roleId, sendToGS.roomId), true);

    }

    /// <summary>
    /// Sends the whole sendToGS, so its roleId, roomId, key and type must already be set by a room,
    /// watch or resend handler.
    /// </summary>
    public void DoEnterRoomAsk()
    {
        Common.gServer.SendMsg(new C2GSEnterRoomAsk(sendToGS));
    }

    /// <summary>
    /// Reconnects to gameIP and gamePort from the last room or watch reply, then asks to rejoin the
    /// room kept in sendToGS.
    /// </summary>
    public void DoBattleReLogin()
    {
        DoLinkBattleServer();
        DoReconectAsk();
    }
    /// <summary>
    /// The server names the room to enter. Only roomId and roleId are refreshed, key and type stay
    /// as the last room or watch reply set them, and no new connection is made.
    /// </summary>
    void onResendEnterRoom(RemoteMessageVO data)
    {
        GS2CResendEnterRoom resp = data.MsgData as GS2CResendEnterRoom;
        if (data.ErrorCode == 0)
        {
            sendToGS.roomId = resp.roomId;
            sendToGS.roleId = selfGameId;
            DoEnterRoomAsk();

        }
    }

    /// <summary>
    /// Prepares entry as a player. It clears isWatchGame, takes the battle role id, and resets
    /// sendToGS to selfGameId, the room id, an empty key and type -1. It then stores the server
    /// address and links before asking to enter, in that order.
    /// </summary>
    void onPushRoomInfo(RemoteMessageVO data)
    {
        GS2CPushRoomInfo resp = data.MsgData as GS2CPushRoomInfo;
        if (data.ErrorCode == 0)
        {
            isWatchGame = false;
            mSelfRoleId = resp.roleId;
            sendToGS.roleId = selfGameId;
            sendToGS.roomId = resp.roomId;
            sendToGS.key = string.Empty;
            sendToGS.type = -1L;
            gameIP = resp.ip;
            gamePort = resp.port;
            DoLinkBattleServer();
            DoEnterRoomAsk();
        }
    }

    /// <summary>
    /// Marks Common.gServer as connecting, closes the current connection and opens one to gameIP
    /// and gamePort. It then records that address in Common.lastIP and lastPort and sets
    /// Common.isContentBattle.
    /// </summary>
    public void DoLinkBattleServer()
    {
        Common.gServer.isConnecting = true;
        Common.gServer.Close();
        Common.gServer.Connect(gameIP, gamePort);
        Common.lastIP = gameIP;
        Common.lastPort = gamePort;
        Common.isContentBattle = true;
    }

    void onRebornBack(RemoteMessageVO data)
    {

    }

    public void DoRebornAsk()
    {
        Common.gServer.SendMsg(new C2GSRebornAsk());
    }

    /// <summary>
    /// Team ranking entries keyed by team id, merged by onTeamInfoList and cleared by
    /// onBeginPlayBack.
    /// </summary>
    Dictionary<int, TeamGameRankVO> mTeamInfoDic = new Dictionary<int, TeamGameRankVO>();
    public Dictionary<int, TeamGameRankVO> teamInfoDic
    {
        get
        {
            return mTeamInfoDic;
        }
    }

    /// <summary>
    /// Merges like onKillNumBroadCast, but on team size and without checking ErrorCode. A known
    /// team keeps its VO and only its size changes, and newDic holds only this message's teams.
    /// Team ids are cast to int for the key, so they must fit in int to stay distinct.
    /// </summary>
    void onTeamInfoList(RemoteMessageVO data)
    {
        GS2CTeamInfoList resp = data.MsgData as GS2CTeamInfoList;
        Dictionary<int, TeamGameRankVO> newDic = new Dictionary<int, TeamGameRankVO>();
        for (var i = 0; i < resp.teamInfo.Count; i++)
        {
            TeamGameRankVO vo = new TeamGameRankVO();
            StGameRankInfo teamInfo = resp.teamInfo[i];
            if (!mTeamInfoDic.ContainsKey((int)teamInfo.id))
            {
                vo = TeamGameRankVO.Parse(teamInfo);

            }
            else
            {
                vo = mTeamInfoDic[(int)teamInfo.id];
                vo.size = teamInfo.size;
            }
            mTeamInfoDic[(int)teamInfo.id] = vo;
            newDic[(int)teamInfo.id] = vo;
        }

        Common.facade.SendNotification("mv_team_info_succ", newDic);
    }

    /// <summary>
    /// A login reply resets the group data through clearTeamInfo.
    /// </summary>
    void onLoginback()
    {
        clearTeamInfo();
    }

    /// <summary>
    /// On success the battle flag is cleared before the views are told the quit went through.
    /// </summary>
    void onQuitGameBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == 0)
        {
            mIsInBattle = false;
            Common.facade.SendNotification("mv_quit_game_succ");
        }
    }

    public void DoQuitGameAsk()
    {
        Common.gServer.SendMsg(new C2GSQuitGameAsk());
    }

    /// <summary>
    /// On dissolution the group data is reset and the main window is opened.
    /// </summary>
    void onGroupTeamDissolution(RemoteMessageVO data)
    {
        if (data.ErrorCode == 0)
        {
            clearTeamInfo();
            string winName = "UI/Main/MainUIWin";
            Common.ui.SwitchWin(winName, null, true, true);
        }
    }

    /// <summary>
    /// Resets the group state shared by login, dissolution, exit, group completion and battle
    /// start. It empties both team lists and the kill feed and sets the leader id back to -1.
    /// </summary>
    private void clearTeamInfo()
    {
        mTeamBattleList.Clear();
        mTeamBattleMumberList.Clear();
        killList.Clear();
        mGroupLeaderId = -1L;
    }

    void onExitGroupBack(RemoteMessageVO data)
    {
        GS2CExitGroupBack resp = data.MsgData as GS2CExitGroupBack;
        if (data.ErrorCode == 0)
        {
            clearTeamInfo();
            Common.facade.SendNotification("mv_exit_group_succ");
        }
    }

    public void DoExitGroupAsk()
    {
        Common.gServer.SendMsg(new C2GSExitGroupAsk());
    }

    public void DoRandomTeamAsk()
    {
        Common.gServer.SendMsg(new C2GSRandomTeam());
    }

    /// <summary>
    /// Shows a tip naming the player; state 0 picks one text and any other value picks the other.
    /// </summary>
    void onSendCaptian(RemoteMessageVO data)
    {
        GS2CSendCaptain resp = data.MsgData as GS2CSendCaptain;
        if (data.ErrorCode == 0)
        {
            string state = resp.state == 0 ? Lang.Get("msg_handle_state_0") : Lang.Get("msg_handle_state_1");
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("msg_handle_tip", resp.nickname, state));
        }
    }

    /// <summary>
    /// Replaces the whole member list with the reply's entries.
    /// </summary>
    void onGetAllowGroupBack(RemoteMessageVO data)
    {
        GS2CGetAllowGroupBack resp = data.MsgData as GS2CGetAllowGroupBack;
        if (data.ErrorCode == 0)
        {
            mTeamBattleMumberList.Clear();
            for (int i = 0; i < resp.allowList.Count; i++)
            {
                TeamBattleMumberVO vo = TeamBattleMumberVO.Parse(resp.allowList[i]);
                mTeamBattleMumberList.Add(vo);
            }

            Common.facade.SendNotification("mv_get_allow_group_succ");
        }
    }

    public void DoGetAllowGroupAsk()
    {
        Common.gServer.SendMsg(new C2GSGetAllowGroupAsk());
    }

    /// <summary>
    /// -1 means no leader. onCompleteGroup sets it, clearTeamInfo resets it, and callers outside
    /// the class can also write it.
    /// </summary>
    long mGroupLeaderId = -1L;
    public long groupLeaderId
    {
        get
        {
            return mGroupLeaderId;
        }
        set
        {
            mGroupLeaderId = value;
        }
    }

    /// <summary>
    /// Rebuilds the group, calling clearTeamInfo first and then creating one TeamBattleVO per role
    /// id, paired with the picture at the same index, so cosDiyPicList needs at least as many
    /// entries as roleIdList. The leader is the entry whose groupstate is 1: if several match, the
    /// last one wins, and if none does, mGroupLeaderId stays -1.
    /// </summary>
    void onCompleteGroup(RemoteMessageVO data)
    {
        GS2CCompleteGroup resp = data.MsgData as GS2CCompleteGroup;
        if (data.ErrorCode == 0)
        {
            lastRoomType = ERoomType.tz;
            clearTeamInfo();
            for (int i = 0; i < resp.roleIdList.Count; i++)
            {
                TeamBattleVO vo = TeamBattleVO.Parse(resp.roleIdList[i], resp.cosDiyPicList[i]);

                mTeamBattleList.Add(vo);
                if (vo.groupstate == 1)
                {
                    mGroupLeaderId = vo.roleId;
                }
            }

            Common.facade.SendNotification("mv_complete_group_push");
        }
    }

    /// <summary>
    /// Room type of the last request or reply that named one; onBeginPlayBack overwrites it with
    /// the server's value.
    /// </summary>
    public ERoomType lastRoomType;
    /// <summary>
    /// On success, state 1 sets lastRoomType to tz and the state is sent to the views. Any error
    /// sends the separate failure notification instead.
    /// </summary>
    void onAcceptGroupBack(RemoteMessageVO data)
    {
        GS2CAcceptGroupBack resp = data.MsgData as GS2CAcceptGroupBack;
        if (data.ErrorCode == 0)
        {
            if(resp.state == 1){
                lastRoomType = ERoomType.tz;
            }
            Common.facade.SendNotification("mv_accept_group_succ",resp.state);
        }
        else
        {
            Common.facade.SendNotification("mv_accept_group_fall");
        }
    }

    public void DoAcceptGroupAsk(string teamId, int state)
    {
        Common.gServer.SendMsg(new C2GSAcceptGroupAsk(teamId, state));
    }
    /// <summary>
    /// Team id from the begin-play reply; -1 before one arrives.
    /// </summary>
    public int teamId = -1;
    /// <summary>
    /// An invitation is queued and the popup opened unless Common.isShowAllInvit is 1. Past that
    /// check, the condition reduces to: not in the battle window, or isShowInvitInBattle is 0.
    /// Example: inside the battle window with isShowInvitInBattle set to 1, the invitation is
    /// dropped and not queued.
    /// </summary>
    void onBeInvitedPush(RemoteMessageVO data)
    {
        GS2CBeInvite resp = data.MsgData as GS2CBeInvite;
        if (data.ErrorCode == 0)
        {
            if (Common.isShowAllInvit == 1)
            {
                return;
            }
            if ((!Common.isInBattleWin) || (Common.isInBattleWin && Common.isShowInvitInBattle == 0))
            {
                InviteVO vo = new InviteVO();
                vo.teamId = resp.teamId;
                vo.nick = resp.nickname;
                beInvitedList.Enqueue(vo);
                Common.ui.OpenPopUpWindow("UI/Battle/InvitationPop", Common.ui.invitationLayer);
            }
        }
    }

    /// <summary>
    /// Pending invitations, oldest first; this class only adds to the queue.
    /// </summary>
    public Queue<InviteVO> beInvitedList = new Queue<InviteVO>();

    void onInviteGroupBack(RemoteMessageVO data)
    {
        GS2CInviteGroupBack resp = data.MsgData as GS2CInviteGroupBack;
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification("mv_invite_group_succ");
        }
    }

    public void DoInviteGroupAsk(List<long> ids)
    {
        Common.gServer.SendMsg(new C2GSInviteGroupAsk(ids));
    }

    /// <summary>The joined room is entered as a pushed room is.</summary>
    void onJoinBattleBack(RemoteMessageVO data)
    {
        GS2CJoinBattleBack resp = data.MsgData as GS2CJoinBattleBack;
        if (data.ErrorCode == 0)
        {
            // The join reply's address, room and role are repackaged as a room push, so
            // onPushRoomInfo does the same setup. On failure MsgData is left as it is, and
            // onPushRoomInfo ignores it because ErrorCode is not 0.
            data.MsgData = new GS2CPushRoomInfo(resp.ip, resp.port, resp.roomId, resp.roleId);
        }
        onPushRoomInfo(data);
    }

    /// <summary>
    /// The request goes out first. lastRoomType then takes the given type unless it is lx or kx,
    /// which keep the previous value; the int is cast to ERoomType without a range check.
    /// </summary>
    public void DoJoinBattleAsk(long roleId, int rommtype)
    {
        Common.gServer.SendMsg(new C2GSJoinBattleAsk(roleId));
        ERoomType roomType = (ERoomType)rommtype;
        if (roomType != ERoomType.lx && roomType != ERoomType.kx)
        {
            lastRoomType = roomType;
        }
    }

    /// <summary>
    /// Packs the death summary for the views, with rebornCount stored under leftfuhuo, and ends
    /// mIsInBattle.
    /// </summary>
    void onPlayerDead(RemoteMessageVO data)
    {
        GS2CPlayerDead resp = data.MsgData as GS2CPlayerDead;
        if (data.ErrorCode == 0)
        {
            Hashtable hash = new Hashtable();
            hash["eatPlayerNum"] = resp.eatPlayerNum;
            hash["maxWeight"] = resp.maxWeight;
            hash["killname"] = resp.killname;
            hash["exp"] = resp.exp;
            hash["coin"] = resp.coin;
            hash["leftfuhuo"] = resp.rebornCount;
            mIsInBattle = false;
            Common.facade.SendNotification("mv_player_dead_succ", hash);
        }
    }

    /// <summary>
    /// Own result row, replaced on each successful game end.
    /// </summary>
    BattleOverVO mSelfBattleOverVO = new BattleOverVO();

    public BattleOverVO selfBattleOverVO
    {
        get
        {
            return mSelfBattleOverVO;
        }
    }
    void onGameEnd(RemoteMessageVO data)
    {
        GS2CGameEnd resp = data.MsgData as GS2CGameEnd;
        if (data.ErrorCode == 0)
        {
            mSelfBattleOverVO = BattleOverVO.Parse(resp.roleRank, resp.my, resp.myteamname, resp.cosDiyPicId);
            mBattleOverList.Clear();

            string oldTeamName = string.Empty;
            int bgId = -1;
            for (int i = 0; i < resp.ranks.Count; i++)
            {
                string nm = string.Empty;
                // When the reply has team names they are read at the same index as ranks; an empty
                // list leaves every name empty.
                if (resp.teamname.Count > 0)
                {
                    nm = resp.teamname[i];
                }
                // sex and cosDiyPicList are read at the same index as ranks, so each needs at
                // least as many entries.
                BattleOverVO vo = BattleOverVO.Parse(resp.ranks[i], resp.sex[i], nm, resp.cosDiyPicList[i]);
                // Named rows share a bgId that flips sign whenever the team name differs from the
                // previous named row, so neighbouring teams alternate. Example: names A, A, B, A
                // give 1, 1, -1, 1, because bgId starts at -1 and flips on the first name. Rows
                // without a team name keep the bgId Parse gave them and do not affect the
                // flipping.
                if (vo.teamName != string.Empty)
                {
                    if (vo.teamName != oldTeamName)
                    {
                        oldTeamName = vo.teamName;
                        bgId = -bgId;
                    }

                    vo.bgId = bgId;
                }
                mBattleOverList.Add(vo);
            }
            mIsInBattle = false;
            Common.facade.SendNotification("mv_game_end_succ");
        }
    }

    /// <summary>
    /// Stores the cooldown together with the real time it was granted, so elapsed time can be
    /// measured from skillCdTick.
    /// </summary>
    void onCastSkillBack(RemoteMessageVO data)
    {
        GS2CCastSkillBack resp = data.MsgData as GS2CCastSkillBack;
        if (data.ErrorCode == 0)
        {
            mSkillCd = resp.cd;
            mSkillCdTick = Time.realtimeSinceStartup;
            Common.facade.SendNotification("mv_cast_skill_succ");
        }
    }

    int mSkillCd = 0;

    public int skillcd
    {
        get
        {
            return mSkillCd;
        }
    }

    float mSkillCdTick = 0;
    public float skillCdTick
    {
        get
        {
            return mSkillCdTick;
        }
    }

    public void DoCastSkillAsk()
    {
        Common.gServer.SendMsg(new C2GSCastSkillAsk());
    }

    long mClientTime = 0;
    public long clientTime
    {
        get
        {
            return mClientTime;
        }
    }
    /// <summary>
    /// Starts a battle: it resets the group data and the per-battle collections, stores the room
    /// size and screen cell length used by getScreenIndex, and marks the battle as running.
    /// </summary>
    void onBeginPlayBack(RemoteMessageVO data)
    {
        GS2CBeginPlayBack resp = data.MsgData as GS2CBeginPlayBack;
        if (data.ErrorCode == 0)
        {
            clearTeamInfo();
            roomX = resp.bord_x;
            roomY = resp.bord_y;
            screenLength = resp.screenLength;
            mSelfRoleId = resp.roleId;
            mSporeVODic.Clear();
            mSelfSporeList.Clear();
            mPlayerDic.Clear();
            mTeamInfoDic.Clear();
            mVhRankKillDic.Clear();
            mIsInBattle = true;
            // Both timers start from the same Time.realtimeSinceStartup reading and pair with
            // endTime and skillCD respectively.
            battleLeftTimeTick = Time.realtimeSinceStartup;

            battleLeftTime = (long)resp.endTime;
            mSkillCd = (int)resp.skillCD;
            mSkillCdTick = Time.realtimeSinceStartup;
            lastRoomType = (ERoomType)resp.roomType;
            teamId = resp.teamId;
			
			// The voice server address is set before the views hear that the battle started and
			// before the game window is shown.
			Common.micTool.setIpInfo(resp.voiceIp, resp.voicePort);
            Common.facade.SendNotification("mv_begin_play_succ");
            Common.ui.SwitchWin("UI/Battle/GameViewWin", null, true);
        }
    }

    /// <summary>
    /// Stores the requested room type locally before sending.
    /// </summary>
    public void DoBeginPlayAsk(int roomtype)
    {
        lastRoomType = (ERoomType)roomtype;
        Common.gServer.SendMsg(new C2GSBeginPlayAsk(roomtype));
    }

    /// <summary>
    /// Each ball in the reply is parsed into its stored VO when the id is known, or into a new one
    /// otherwise, and is then written back through updateSporeVO. A shot can therefore add new
    /// balls as well as change existing ones.
    /// </summary>
    void onShotBack(RemoteMessageVO data)
    {
        GS2CShotBack resp = data.MsgData as GS2CShotBack;
        if (data.ErrorCode == 0)
        {
            Hashtable hash = new Hashtable();
            
            List<SporeMoveVO> changeSporeList = new List<SporeMoveVO>();
            for (var i = 0; i < resp.splitBalls.Count; i++)
            {
                StChangeBall ball = resp.splitBalls[i];
                SporeMoveVO vo = new SporeMoveVO();
                if (mSporeVODic.ContainsKey((int)ball.id))
                {
                    vo = mSporeVODic[(int)ball.id];
                }
                vo = SporeMoveVO.Parse(vo, ball);
                updateSporeVO(vo);
                changeSporeList.Add(vo);
            }
            Common.facade.SendNotification("mv_shot_succ", changeSporeList);
        }
    }
    public void DoShotAsk()
    {
         Common.gServer.SendMsg(new C2GSShotAsk());
    }

    /// <summary>
    /// Per-frame results, cleared and refilled by each frame push and read by the views after
    /// mv_frame_info_push_succ; the next frame overwrites them.
    /// </summary>
    private List<SporeMoveVO> mAddInSightSporeList = new List<SporeMoveVO>();
    private List<SporeMoveVO> mChangeSporeList = new List<SporeMoveVO>();
    private List<BulletVO> mViewBullet = new List<BulletVO>();
    private List<FoodVO> mAddFoodList = new List<FoodVO>();
    /// <summary>
    /// Each of these four maps is keyed by the hunter id from the frame message, cast to int, with
    /// that hunter's list of target ids.
    /// </summary>
    private Dictionary<int, List<int>> mHunterFoods = new Dictionary<int, List<int>>();
    private Dictionary<int, List<int>> mHunterPlayers = new Dictionary<int, List<int>>();
    private Dictionary<int, List<int>> mFeedBallsBullets = new Dictionary<int, List<int>>();
    private Dictionary<int, List<int>> mFeedTrapsBullets = new Dictionary<int, List<int>>();
    private List<ThornVO> mUpdateThornList = new List<ThornVO>();
    private List<int> mThornRemoveList = new List<int>();
    private List<int> mDisappearBalls = new List<int>();
    private List<int> mDisappearBulltes = new List<int>();
    private List<SkillInfoVO> mSkillList = new List<SkillInfoVO>();
    public List<TeamDireVO> mTeamDireList = new List<TeamDireVO>();
    private List<long> mRankList = new List<long>();

    public List<SporeMoveVO> addInSightSporeList
    {
        get
        {
            return mAddInSightSporeList;
        }
    }

    public List<SporeMoveVO> changeSporeList
    {
        get
        {
            return mChangeSporeList;
        }
    }

    public List<BulletVO> viewBullet
    {
        get
        {
            return mViewBullet;
        }
    }

    public List<FoodVO> addFoodList
    {
        get
        {
            return mAddFoodList;
        }
    }

    public Dictionary<int, List<int>> hunterFoods
    {
        get
        {
            return mHunterFoods;
        }
    }

    public Dictionary<int, List<int>> hunterPlayers
    {
        get
        {
            return mHunterPlayers;
        }
    }

    public Dictionary<int, List<int>> feedBallsBullets
    {
        get
        {
            return mFeedBallsBullets;
        }
    }

    public Dictionary<int, List<int>> feedTrapsBullets
    {
        get
        {
            return mFeedTrapsBullets;
        }
    }

    public List<ThornVO> updateThornList
    {
        get
        {
            return mUpdateThornList;
        }
    }

    public List<int> thornRemoveList
    {
        get
        {
            return mThornRemoveList;
        }
    }

    public List<int> disappearBalls
    {
        get
        {
            return mDisappearBalls;
        }
    }

    public List<int> disappearBulltes
    {
        get
        {
            return mDisappearBulltes;
        }
    }

    public List<SkillInfoVO> skillList
    {
        get
        {
            return mSkillList;
        }
    }

    public List<TeamDireVO> teamDireList
    {
        get
        {
            return mTeamDireList;
        }
    }

    public List<long> rankList
    {
        get
        {
            return mRankList;
        }
    }

    /// <summary>
    /// Adds or replaces a PlayerVO for each player in the push. tailIds is read alongside players
    /// and may be shorter, and a player past its end gets -1. A tail id found in
    /// StaticDataModel.mStaticTailDic is replaced by that entry's effectId, and one not found is
    /// passed on unchanged. Example: 3 players with 2 tail ids give the third player -1.
    /// </summary>
    void onNewUserPush(RemoteMessageVO data)
    {
        GS2CNewUserPush resp = data.MsgData as GS2CNewUserPush;
        if (data.ErrorCode == 0)
        {
            int tailId = -1;
            for (var i = 0; i < resp.players.Count; ++i)
            {
                if (i < resp.tailIds.Count)
                {
                    tailId = resp.tailIds[i];
                    if (StaticDataModel.mStaticTailDic.ContainsKey(tailId))
                    {
                        tailId = StaticDataModel.mStaticTailDic[tailId].effectId;
                    }
                }
                else
                {
                    tailId = -1;
                }
                PlayerVO vo = PlayerVO.Parse(resp.players[i], tailId);
                mPlayerDic[vo.playerId] = vo;
                // When the own player arrives, the skill button state is refreshed.
                if(vo.playerId == mSelfRoleId)
                {
                    Common.facade.SendNotification("mv_update_skill_btn_state");
                }
            }

            Common.facade.SendNotification("mv_new_user_push_succ");
        }
    }

    /// <summary>
    /// Food ids per screen cell index from getScreenIndex, appended to by both frame decoders;
    /// mRemovedScreen holds the cell indexes the last frame listed for removal.
    /// </summary>
    private Dictionary<int, List<int>> mScreenMap = new Dictionary<int, List<int>>();
    private List<int> mRemovedScreen = new List<int>();

    public Dictionary<int, List<int>> screenMap
    {
        get
        {
            return mScreenMap;
        }
    }

    public List<int> removedScreen
    {
        get
        {
            return mRemovedScreen;
        }
    }

    /// <summary>
    /// Same ball handling as onShotBack, but the changed balls are wrapped in a Hashtable under
    /// changeSporeList.
    /// </summary>
    void onSplitBack(RemoteMessageVO data)
    {
        GS2CSplitBack resp = data.MsgData as GS2CSplitBack;
        if (data.ErrorCode == 0)
        {
            Hashtable hash = new Hashtable();
            List<SporeMoveVO> changeSporeList = new List<SporeMoveVO>();
            for (var i = 0; i < resp.splitBalls.Count; i++)
            {
                StChangeBall ball = resp.splitBalls[i];
                SporeMoveVO vo = new SporeMoveVO();
                if (mSporeVODic.ContainsKey((int)ball.id))
                {
                    vo = mSporeVODic[(int)ball.id];
                }
                vo = SporeMoveVO.Parse(vo, ball);
                updateSporeVO(vo);
                changeSporeList.Add(vo);
            }
            hash["changeSporeList"] = changeSporeList;
            Common.facade.SendNotification("mv_split_succ", hash);
        }
    }

    public void DoSplitAsk()
    {
        Common.gServer.SendMsg(new C2GSSplitAsk());
    }

    /// <summary>
    /// Maps a position to a row-major cell index over a grid of screenLength-sized cells. x is
    /// shifted by half the room width so the left edge is 0, and y is flipped so the top edge is 0.
    /// Each offset becomes ceil(offset / screenLength) - 1, which puts a point exactly on a
    /// boundary into the lower cell and an offset of 0 at -1. Example: roomX = roomY = 1000,
    /// screenLength 100, position (150, 150) gives column 6 and row 3, so index 36. screenLength
    /// must be non-zero or the integer division throws.
    /// </summary>
    private int getScreenIndex(short x, short y){
        int tx = (int)(x + roomX / 2) / screenLength - 1 + (((x + roomX / 2) % screenLength > 0) ? 1 : 0);  
        int ty = (int)(roomY / 2 - y) / screenLength - 1 + ((roomY / 2 - y) % screenLength > 0 ? 1 : 0);  
        return (int)(ty * (roomX / screenLength) + tx);
    }

    /// <summary>
    /// Binary counterpart of onFrameInfoPush that reads data.reader. Sections come in a fixed
    /// order, most as a short count followed by that many records, so this order must match the
    /// writer exactly; one wrongly read section misaligns every later one.
    /// </summary>
    private void fastonFrameInfoPush(RemoteMessageVO data) {
        GBinaryReader reader = data.reader;
        if (data.ErrorCode == 0)
        {
            mAddInSightSporeList.Clear();
            int ccount = reader.ReadShort();
            for (var i = 0; i < ccount; ++i)
            {
                SporeMoveVO vo = FastMoveDecoder.StNewBallDecoder(reader);
                updateSporeVO(vo);
                mAddInSightSporeList.Add(vo);
            }
            mChangeSporeList.Clear();
            ccount = reader.ReadShort();
            for (var j = 0; j < ccount; ++j)
            {
                SporeMoveVO vo = FastMoveDecoder.StChangeBallDecoder(reader);
                // A change for an unknown ball is read but skipped. A known ball's record takes
                // playerId from the stored VO and replaces that VO in mSporeVODic.
                if (mSporeVODic.ContainsKey(vo.id)) {
                    vo.playerId = mSporeVODic[vo.id].playerId;
                    updateSporeVO(vo);
                    mChangeSporeList.Add(vo);
                }
            }

             // One short is read and discarded here to stay aligned with the food section.
             reader.ReadShort();
            
            mAddFoodList.Clear();
            ccount = reader.ReadShort();
            for (var j = 0; j < ccount; ++j)
            {
                FoodVO vo = FastMoveDecoder.StFoodDecoder(reader);
                mAddFoodList.Add(vo);
                int index = getScreenIndex(vo.x, vo.y);
                if (screenMap.ContainsKey(index)) {  
                    screenMap[index].Add(vo.id);  
                } else {  
                    screenMap[index] = new List<int>();  
                    screenMap[index].Add(vo.id);  
                } 
            }

            // StHuntPlayerDecoder fills the cleared map and returns it, and the result is stored
            // back in the field.
            mHunterPlayers.Clear(); 
            mHunterPlayers = FastMoveDecoder.StHuntPlayerDecoder(mHunterPlayers, reader);
            
            mFeedBallsBullets.Clear(); 
            mFeedBallsBullets = FastMoveDecoder.StHuntPlayerDecoder(mFeedBallsBullets, reader);

            mFeedTrapsBullets.Clear(); 
            mFeedTrapsBullets = FastMoveDecoder.StHuntPlayerDecoder(mFeedTrapsBullets, reader);

            mHunterFoods.Clear();
            mHunterFoods = FastMoveDecoder.StHuntPlayerDecoder(mHunterFoods, reader);

            
            mUpdateThornList.Clear();
            ccount = reader.ReadShort();
            for (var j = 0; j < ccount; ++j)
            {
                ThornVO vo = FastMoveDecoder.StTrapDecoder(reader);
                mUpdateThornList.Add(vo);
            }
            mThornRemoveList.Clear();
            ccount = reader.ReadShort();
            for (var j = 0; j < ccount; ++j)
            {
                int vo = reader.ReadShort();
                mThornRemoveList.Add(vo);
            }

            mDisappearBalls.Clear();
            ccount = reader.ReadShort();
            for (var j = 0; j < ccount; ++j)
            {
                int vo = reader.ReadShort();
                if (mSporeVODic.ContainsKey(vo))
                {
                    mDisappearBalls.Add(vo);
                }
                
            }

            mDisappearBulltes.Clear();
            ccount = reader.ReadShort();
            for (var j = 0; j < ccount; ++j)
            {
                int vo = reader.ReadShort();
                mDisappearBulltes.Add(vo);
            }


            mSkillList.Clear();
            ccount = reader.ReadShort();
            for (var j = 0; j < ccount; ++j)
            {
                SkillInfoVO vo = FastMoveDecoder.StSkillInfoDecoder(reader);
                mSkillList.Add(vo);
            }

            mRankList.Clear();
            ccount = reader.ReadShort();
            for (var j = 0; j < ccount; ++j)
            {
                long vo = reader.ReadLong();
                mRankList.Add(vo);
            }
            // The own weight is read as a 32-bit int between the rank list and the team
            // directions.
            mSelfWeight = reader.ReadInt32();

            mTeamDireList.Clear();
            ccount = reader.ReadShort();
            for (var j = 0; j < ccount; ++j)
            {
                TeamDireVO vo = FastMoveDecoder.StAngleDecoder(reader);
                mTeamDireList.Add(vo);
            }

            mViewBullet.Clear();
            ccount = reader.ReadShort();
            for (var j = 0; j < ccount; ++j)
            {
                BulletVO vo = FastMoveDecoder.StBulletNewDecoder(reader);
                mViewBullet.Add(vo);
            }

            mRemovedScreen.Clear();  
            ccount = reader.ReadShort();
            for (var j = 0; j < ccount; ++j)
            {
                int vo = reader.ReadShort();
                mRemovedScreen.Add(vo);
            }

            // The stream ends with the own player's next position. playerDic must already hold
            // mSelfRoleId, or the indexer throws KeyNotFoundException.
            PlayerVO player = playerDic[mSelfRoleId];
            player.nextX = reader.ReadShort();
            player.nextY = reader.ReadShort();
            Common.facade.SendNotification("mv_frame_info_push_succ");
        }
    }
    /// <summary>
    /// Protocol-object version of the frame update. Each per-frame list or map is cleared and
    /// refilled from the message, while mSporeVODic and mSelfSporeList are updated incrementally
    /// through updateSporeVO.
    /// </summary>
    void onFrameInfoPush(RemoteMessageVO data)
    {
        GS2CFrameInfoPush resp = data.MsgData as GS2CFrameInfoPush;
        if (data.ErrorCode == 0)
        {
            // Needs the own PlayerVO from onNewUserPush: if mSelfRoleId is missing, the Dictionary
            // indexer throws KeyNotFoundException before anything else is updated.
            PlayerVO player = playerDic[mSelfRoleId];

            player.nextX = resp.nextX;
            player.nextY = resp.nexty;

            mAddInSightSporeList.Clear();
            for (var i = 0; i < resp.inViewNewBall.Count; i++)
            {
                SporeMoveVO vo = new SporeMoveVO();
                vo = SporeMoveVO.Parse(vo, resp.inViewNewBall[i]);
                updateSporeVO(vo);
                mAddInSightSporeList.Add(vo);
            }

            // A changed ball is parsed into its stored VO, and an id not in mSporeVODic is
            // skipped, so a change never adds a ball.
            mChangeSporeList.Clear();
            for (var i = 0; i < resp.changeBall.Count; i++)
            {
                StChangeBall ball = resp.changeBall[i];
                SporeMoveVO vo = new SporeMoveVO();
                if (mSporeVODic.ContainsKey((int)ball.id))
                {
                    vo = mSporeVODic[(int)ball.id];

                    vo = SporeMoveVO.Parse(vo, ball);
                    updateSporeVO(vo);
                    mChangeSporeList.Add(vo);
                }
            }

            mViewBullet.Clear();
            for (var i = 0; i < resp.bulletNews.Count; i++)
            {
                StBulletNew sBulletVO = resp.bulletNews[i];
                BulletVO vo = BulletVO.Parse(sBulletVO);
                mViewBullet.Add(vo);
            }
            mAddFoodList.Clear();

            for (var i = 0; i < resp.food.Count; i++)
            {
                FoodVO vo = FoodVO.Parse(resp.food[i]);
                mAddFoodList.Add(vo);
                // Each new food id is also filed under its screen cell; List.Add does not check
                // whether the id is already there.
                int index = getScreenIndex(vo.x, vo.y);
                if (screenMap.ContainsKey(index))
                {
                    screenMap[index].Add(vo.id);
                }
                else
                {
                    screenMap[index] = new List<int>();
                    screenMap[index].Add(vo.id);
                }
            }

            mRemovedScreen.Clear();
            for (var i = 0; i < resp.removeScreens.Count; i++)
            {
                int id = resp.removeScreens[i];
                mRemovedScreen.Add(id);
            }
            // Each hunter entry is copied into a new list under its id cast to int, so a repeated
            // id keeps the last entry.
            mHunterFoods.Clear();
            for (var j = 0; j < resp.hunterFoods.Count; j++)
            {
                StHuntPlayer hunter = resp.hunterFoods[j];
                List<int> ids = new List<int>();
                for (var i = 0; i < hunter.targetIds.Count; i++)
                {
                    int aid = hunter.targetIds[i];
                    ids.Add(aid);
                }
                mHunterFoods[(int)hunter.id] = ids;
            }

            mHunterPlayers.Clear();
            for (var j = 0; j < resp.hunterBalls.Count; j++)
            {
                StHuntPlayer hunter = resp.hunterBalls[j];
                List<int> ids = new List<int>();
                for (var i = 0; i < hunter.targetIds.Count; i++)
                {
                    int aid = hunter.targetIds[i];
                    ids.Add(aid);
                }
                mHunterPlayers[(int)hunter.id] = ids;
            }



            mFeedBallsBullets.Clear();
            for (var j = 0; j < resp.feedBalls.Count; j++)
            {
                StHuntPlayer hunter = resp.feedBalls[j];
                List<int> ids = new List<int>();
                for (var i = 0; i < hunter.targetIds.Count; i++)
                {
                    int aid = hunter.targetIds[i];
                    ids.Add(aid);
                }
                mFeedBallsBullets[(int)hunter.id] = ids;
            }
            mFeedTrapsBullets.Clear();
            for (var j = 0; j < resp.feedTraps.Count; j++)
            {
                StHuntPlayer hunter = resp.feedTraps[j];
                List<int> ids = new List<int>();
                for (var i = 0; i < hunter.targetIds.Count; i++)
                {
                    int aid = hunter.targetIds[i];
                    ids.Add(aid);
                }
                mFeedTrapsBullets[(int)hunter.id] = ids;
            }
            mUpdateThornList.Clear();
            for (var j = 0; j < resp.newTraps.Count; j++)
            {
                ThornVO vo = ThornVO.Parse(resp.newTraps[j]);
                mUpdateThornList.Add(vo);
            }
            mThornRemoveList.Clear();
            for (var j = 0; j < resp.deadTraps.Count; j++)
            {
                int id = resp.deadTraps[j];
                mThornRemoveList.Add(id);
            }

            // Only ids still in mSporeVODic are reported, and they stay there until removeBall is
            // called for them.
            mDisappearBalls.Clear();
            for (var i = 0; i < resp.disappearBalls.Count; i++)
            {
                int id = resp.disappearBalls[i];
                if (mSporeVODic.ContainsKey(id))
                {
                    mDisappearBalls.Add(id);
                }
            }
            mDisappearBulltes.Clear();
            for (var i = 0; i < resp.disappearBullets.Count; i++)
            {
                int id = resp.disappearBullets[i];
                mDisappearBulltes.Add(id);
            }
            mSkillList.Clear();
            for (var j = 0; j < resp.skillInfos.Count; j++)
            {
                SkillInfoVO vo = SkillInfoVO.Parse(resp.skillInfos[j]);
                mSkillList.Add(vo);
            }
            mRankList.Clear();
            for (var j = 0; j < resp.ranks.Count; j++)
            {
                long vo = resp.ranks[j];
                mRankList.Add(vo);
            }
            mTeamDireList.Clear();
            for (var j = 0; j < resp.teamPos.Count; j++)
            {
                mTeamDireList.Add(TeamDireVO.Parse(resp.teamPos[j]));
            }
            mSelfWeight = resp.weight;
            Common.facade.SendNotification("mv_frame_info_push_succ");
        }
    }

    int mSelfWeight = 0;
    public int selfWeight
    {
        get
        {
            return mSelfWeight;
        }
    }
    #region
    /// <summary>
    /// Removes a ball by id, and also from mSelfSporeList when it belongs to mSelfRoleId; unknown
    /// ids are ignored.
    /// </summary>
    public void removeBall(int id)
    {
        if (mSporeVODic.ContainsKey(id))
        {
            SporeMoveVO svo = mSporeVODic[id];
            updatePlayer(svo.playerId, id);
        }
    }
    /// <summary>
    /// Every ball update goes into mSporeVODic through here, and the VO replaces any entry with its
    /// id. A VO owned by mSelfRoleId is also flagged isSelf and placed in mSelfSporeList.
    /// </summary>
    void updateSporeVO(SporeMoveVO vo)
    {
        mSporeVODic[vo.id] = vo;
        if (vo.playerId == mSelfRoleId)
        {
            vo.isSelf = true;
            updateSelfList(vo, 0);
        }
    }
    /// <summary>
    /// Sends the target as integers in hundredths. Each coordinate is rounded to two decimals,
    /// scaled by 100 and truncated by the cast, so 1.5 becomes 150.
    /// </summary>
    public void DoMoveAsk(float tox, float toy)
    {
        int xx = (int)(System.Math.Round(tox, 2) * 100.0);
        int yy = (int)(System.Math.Round(toy, 2) * 100.0);
        Common.gServer.SendMsg(new C2GSMoveAsk(xx, yy));
    }
    void onPingBack(RemoteMessageVO data)
    {
        GS2CPingBack resp = data.MsgData as GS2CPingBack;
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification("gm_ping_succ");
        }
    }
    /// <summary>
    /// Real time in milliseconds at the last ping request.
    /// </summary>
    float _clientTime = 0f;
    /// <summary>
    /// The request time is kept in _clientTime and written to the Unity log before the ping is
    /// sent.
    /// </summary>
    public void DoPingAsk()
    {
        _clientTime = Time.realtimeSinceStartup * 1000;
		Debug.Log(_clientTime);
        Common.gServer.SendMsg(new C2GSPingAsk(clientTime));
    }

	/// <summary>
	/// ballId must be in mSporeVODic, as removeBall checks, because the indexer is read before
	/// removal. Only when roleId is the own id is the matching entry also taken out of
	/// mSelfSporeList.
	/// </summary>
	void updatePlayer(long roleId, int ballId)
	{
        SporeMoveVO svo = mSporeVODic[ballId];

        mSporeVODic.Remove(ballId);
        if (roleId == mSelfRoleId)
        {
            updateSelfList(svo, 1);
        }
	}
	public void DoSpeakAsk(string url)
    {
        Common.gServer.SendMsg(new C2GSPlayerSpeakAsk(url));
    }
    /// <summary>
    /// Requests a speak sign; the reply arrives in onGetSignSpeakSignBack.
    /// </summary>
    public void DoPreSpeak()
    {
        Common.gServer.SendMsg(new C2GSGetSpeakSignAsk());
    }
    public void doGuanzhuSpeaker(long roleId)
    {
        Common.gServer.SendMsg(new C2GSSpeakGuanzhuAsk(roleId));
    }
    /// <summary>
    /// The confirmed flag is stored in Common.voiceFlag by onSetVoiceFlagBack.
    /// </summary>
    public void doSetVoiceFlag(int voiceFlag)
    {
        Common.gServer.SendMsg(new C2GSSetVoiceFlagAsk(voiceFlag));
    }
    /// <summary>
    /// The reply is handled by onPingbiRoleBack, which reports only success.
    /// </summary>
    public void doPingbi(long roleId,int state)
    {
        Common.gServer.SendMsg(new C2GSPingbiRole(roleId, state));
    }
    /// <summary>
    /// Notice types returned by NotificationList, using the same names NotifyHandler switches on.
    /// </summary>
    List<string> _noticeList = new List<string>()
	{
        "remote_notice_RoleInfoBack",
        "remote_notice_RefreshRoleInfoBack",
        "remote_notice_BeginPlayBack",
        "remote_notice_PingBack",
        "remote_notice_NewUserPush",
        "remote_notice_FrameInfoPush",
        "remote_notice_SplitBack",
        "remote_notice_ShotBack",
        "remote_notice_CastSkillBack",
        "remote_notice_GameEnd",
        "remote_notice_PlayerDead",
        "remote_notice_JoinBattleBack",
        "remote_notice_InviteGroupBack",
        "remote_notice_BeInvite",
        "remote_notice_AcceptGroupBack",
        "remote_notice_CompleteGroup",
        "remote_notice_GetAllowGroupBack",
        "remote_notice_SendCaptain",
        "remote_notice_RandomTeam",
        "remote_notice_ExitGroupBack",
        "remote_notice_GroupTeamDissolution",
        "remote_notice_QuitGameBack",
        "remote_notice_TeamInfoList",
        "remote_notice_LoginBack",
        "remote_notice_RebornBack",
        "remote_notice_PushRoomInfo",
        "remote_notice_ResendEnterRoom",
        "remote_notice_VHModeReward",
        "remote_notice_VHModeLifeInfo",
        "remote_notice_KillInfoBroadCast",
        "remote_notice_PlayerKillNum",
        "remote_notice_KillNumBroadCast",
        "remote_notice_EnterRoomBack",
        "remote_notice_WatchGame",
        "remote_notice_WatcherNum",
        "remote_notice_ReconectBack",
        "remote_notice_GetSpeakSignBack",
        "remote_notice_DisAbleSpeakBtn",
        "remote_notice_EnableSpeakBtn",
        "remote_notice_PushPlayerSpeakCoin",//推送 说话费用 获得说话按钮里面说话所需的费用
        "remote_notice_PushPlayerSpeak",//推送 说话消息
		"remote_notice_SpeakGuanzhuBack",//观赏说话的玩家回复
	    "remote_notice_SetVoiceFlagBack",//设置玩家的收听按钮的状态回复
	    "remote_notice_PingbiRole", //屏蔽玩家
	};

	/// <summary>
	/// Battle server address from the last room or watch reply, used by DoLinkBattleServer.
	/// </summary>
	private int gamePort = 0;
    string gameIP = string.Empty;

    /// <summary>
    /// Enter-room payload reused for entering and reconnecting; the room, watch and resend handlers
    /// set its fields.
    /// </summary>
    public StEnterRoom sendToGS = new StEnterRoom();


    /// <summary>
    /// Room size and cell length from onBeginPlayBack, used by getScreenIndex; all three are 0
    /// until then.
    /// </summary>
    public int roomX = 0;
    public int roomY = 0;
    public int screenLength = 0;

    #endregion
}
