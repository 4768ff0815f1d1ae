/*
 * Holds the client's cached copy of the player's own role, items, rankings, records, flowers and
 * ad counters, and runs login and reconnection. The constructor registers the instance with
 * Common.facade. NotificationList names the notices it wants, and NotifyHandler sends each one to
 * a private handler. Public Do...Ask methods send request messages through Common.gServer. When
 * the reply notice arrives, its handler checks ErrorCode; on 0 it rebuilds or patches a cached
 * field and raises an "mv_..." notification so views can re-read the public getters. Some asks
 * store their arguments in fields (sale id and count, achievement id, passwords, picture id) that
 * the reply handler reads back, so each such ask must come before its reply, and a second ask
 * before that reply overwrites the first one's values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class InfoModel : Game.FrameWork.Core.Model,Game.FrameWork.Interfaces.INoticeResponder
{
    public const string NAME = "InfoModel";

	/// <summary>
	/// Field initializers run before this body, so every collection already exists when the facade
	/// can start delivering notices to NotifyHandler.
	/// </summary>
	public InfoModel() : base()  
	{  
        Common.facade.RegisterResponder(this); 
	}  
	
	
    /// <summary>
    /// Own role data. onRoleInfoBack and clearInfo replace this object outright, and the refresh
    /// handlers reassign it from RoleVO.Parse, EquipParse or ParseHead. A caller holding the object
    /// from selfRoleVO may therefore be left with an old instance after those replies.
    /// </summary>
    private RoleVO mSelfRoleVO = new RoleVO();
    /// <summary>
    /// Each list below is cleared and refilled in place by its reply handler, so references handed
    /// out by the getters stay current. When a reply has a non-zero ErrorCode, the list keeps its
    /// previous contents.
    /// </summary>
    private List<BsxxVO> mBsxxList = new List<BsxxVO>();
    private List<AchievementVO> mAchievementList = new List<AchievementVO>();
    /// <summary>
    /// Keyed by ItemVO.id. A package reply listing the same id twice keeps the later entry, because
    /// the handler assigns by key rather than calling Add.
    /// </summary>
    private Dictionary<int, ItemVO> mItemDic = new Dictionary<int, ItemVO>();
    private List<GameRecordVO> mGameRecordList = new List<GameRecordVO>();
    /// <summary>
    /// Profile of the role most recently fetched with DoGetOtherRoleAsk. onDianzanBack and
    /// onDeleteDiyPicIdBack patch this same object.
    /// </summary>
    private RoleInfoVO mRoleInfoVO = new RoleInfoVO();
    private List<SeasonVO> mSeasonList = new List<SeasonVO>();
    private List<DiyChangeHeadVO> mDiyHeadList = new List<DiyChangeHeadVO>();
    /// <summary>
    /// Shared by the season, daily and week rank replies, so it holds whichever of those arrived
    /// last.
    /// </summary>
    private List<SeasonRankVO> mSeasonRankList = new List<SeasonRankVO>();
    /// <summary>
    /// Only the season rank reply sets this, so it keeps season values while the list shows daily
    /// or week data.
    /// </summary>
    private SeasonRankVO mSelfSeasonRank = new SeasonRankVO();
    private List<ZanRankVO> mZanRankList = new List<ZanRankVO>();
    /// <summary>
    /// Replaced only on a successful team reply; after a failed one it still describes the
    /// previously fetched team.
    /// </summary>
    private OtherTeamVO mOtherTeamVO = new OtherTeamVO();
    private List<FlowerInfoVO> mFlowerInfoList = new List<FlowerInfoVO>();
    private List<FlowerRankVO> mFlowerRankList = new List<FlowerRankVO>();
    /// <summary>
    /// mAdWatchNum, mAdWatchMaxNum and mAdWatchRmb are all set together by onAdvertisementBack;
    /// onAdvertisementWatchedBack refreshes only the count.
    /// </summary>
    private int mAdWatchNum;
    private int mAdWatchMaxNum;
    private int mAdWatchRmb;
    /// <summary>
    /// Sign returned by DoGetAdvertisementSignAsk. It stays empty until the first successful reply
    /// and keeps its last value after a failure.
    /// </summary>
    private string mAdSign = string.Empty;
    /// <summary>
    /// Remaining time from onGetPowerTimeBack, paired with leftTimeTick so a reader can count it
    /// down by the realtime elapsed since the reply.
    /// </summary>
    private int mLeftTime;
    public long lastRoleId;
    /// <summary>
    /// Incoming flower notices waiting to be shown. This class only enqueues; each accepted notice
    /// adds one entry.
    /// </summary>
    public Queue<ReceiveFlowerVO> flowerTipList = new Queue<ReceiveFlowerVO>();

    /// <summary>
    /// The getters return the live objects rather than copies, so a caller's changes alter the
    /// cached state.
    /// </summary>
    public RoleVO selfRoleVO { get { return mSelfRoleVO; } }
    public List<BsxxVO> bsxxList { get { return mBsxxList; } }
    public List<AchievementVO> achievementList { get { return mAchievementList; } }
    public Dictionary<int, ItemVO> itemDic { get { return mItemDic; } }
    public List<GameRecordVO> gameRecordList { get { return mGameRecordList; } }
    public RoleInfoVO roleInfoVOSelect { get { return mRoleInfoVO; } }
    public List<SeasonVO> seasonList { get { return mSeasonList; } }
    public List<DiyChangeHeadVO> diyHeadList { get { return mDiyHeadList; } }
    public List<SeasonRankVO> seasonRankList { get { return mSeasonRankList; } }
    public SeasonRankVO selfSeasonRank { get { return mSelfSeasonRank; } }
    public List<ZanRankVO> zanRankList { get { return mZanRankList; } }
    public OtherTeamVO otherTeamVO { get { return mOtherTeamVO; } }
    public List<FlowerInfoVO> flowerInfoList { get { return mFlowerInfoList; } }
    public List<FlowerRankVO> flowerRankList { get { return mFlowerRankList; } }
    public int adWatchNum { get { return mAdWatchNum; } }
    public int adWatchMaxNum { get { return mAdWatchMaxNum; } }
    public int adWatchRmb { get { return mAdWatchRmb; } }
    public string adSgin { get { return mAdSign; } }
    public int leftTime { get { return mLeftTime; } }

	/// <summary>
	/// The array is fixed-size behind IList, so calling Add on it throws NotSupportedException.
	/// Every name here has a matching case in NotifyHandler, and a new reply needs an entry in both
	/// places.
	/// </summary>
	private IList<string> _noticeList = new string[] {
		"pre_load_succ",
		"csvs_load_succ",
		"game_no_conention",
		"remote_notice_BindRoleBack",
		"remote_notice_RoleInfoBack",
		"remote_notice_BattleInfoBack",
		"remote_notice_ChangePicBack",
		"remote_notice_LoginBack",
		"remote_notice_GetNicknameBack",
		"remote_notice_CreateRoleBack",
		"remote_notice_GetOtherRoleBack",
		"remote_notice_ChangePassword",
		"remote_notice_ChangeEquipBack",
		"remote_notice_SessionExpire",
		"remote_notice_RefreshRoleInfoBack",
		"remote_notice_RefreshEquipsBack",
		"remote_notice_RefreshCharacterBack",
		"remote_notice_ChangeIpStateBack",
		"remote_notice_GetAchievementBack",
		"remote_notice_GetAchievementRewardBack",
		"remote_notice_GetItemPackageBack",
		"remote_notice_BuyPowerBack",
		"remote_notice_GetServerIdBack",
		"remote_notice_GetValidationBack",
		"remote_notice_SubmitValidationBack",
		"remote_notice_SubmitPasswordBack",
		"remote_notice_GetShareCoinBack",
		"remote_notice_BindValidationBack",
		"remote_notice_RegisterValidationBack",
		"remote_notice_SellItemBack",
		"remote_notice_ChangeSexBack",
		"remote_notice_ChangeDiyPicIdBack",
		"remote_notice_ChangeCosDiyPicIdBack",
		"remote_notice_GetPowerTimeBack",
		"remote_notice_ChangeNickNameBack",
        "remote_notice_GetTSTCode",
		"remote_notice_DeleteDiyPicIdBack",
		"remote_notice_GetGameRecord",
		"remote_notice_DianzanBack",
		"remote_notice_GetSeasonInfoBack",
		"remote_notice_UploadSuccess",
		"remote_notice_GetReplacePhotoWallBack",
		"remote_notice_GetSeasonRankBack",
		"remote_notice_ArrowFlagBack",
		"remote_notice_GetDailyRankBack",
		"remote_notice_GetWeekRankBack",
		"remote_notice_GetDianzanRankBack",
		"gm_get_ip_succ",
        "gm_get_lbs_succ",
        "vv_img_del",
        "vv_img_down",
        "GM_NEED_GET_LBS",
        "remote_notice_GetOtherRoleTeamInfoBack",
        "mm_top_show_tip",
        "remote_notice_SendFlowerBack",
        "remote_notice_GetFlowerFromBack",
        "remote_notice_GetSendFlowerRankBack",
        "remote_notice_BuyFlowerBack",
        "remote_notice_GameInitBack",
        "remote_notice_AdvertisementWatchedBack",
        "remote_notice_AdvertisementBack",
        "remote_notice_GetAdvertisementSignBack",
        "remote_notice_FlowerStateBack",
        "remote_notice_DoubleFriendPingbiBack",
	};

    /// <summary>
    /// Returns the array itself, not a copy.
    /// </summary>
    public IList<string> NotificationList()
	{
		return _noticeList;
	}

    /// <summary>
    /// Dispatches on note.Type. Names without a case fall through and do nothing. Bodies are
    /// converted with as, so a body of another type reaches the handler as null.
    /// </summary>
    public void NotifyHandler(Game.FrameWork.Interfaces.INotification note)
	{
        switch (note.Type)
		{
            // pre_load_succ starts the init request, and csvs_load_succ starts the first login
            // attempt through checkLogin.
            case "pre_load_succ":
                initGameData();
                break;
            case "csvs_load_succ":
                checkLogin();
                break;
            case "remote_notice_BindRoleBack":
                onBindRoleBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_RoleInfoBack":
                onRoleInfoBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_BattleInfoBack":
                onBattleInfoBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_ChangePicBack":
                onChangePicBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_LoginBack":
                onLoginBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetNicknameBack":
                onGetNicknameBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_CreateRoleBack":
                onCreateRoleBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetOtherRoleBack":
                onGetOtherRoleBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_ChangePassword":
                onChangePassword(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_ChangeEquipBack":
                onChangeEquipBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_SessionExpire":
                onSessionExpire(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_RefreshRoleInfoBack":
                onRefreshRoleInfoBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_RefreshEquipsBack":
                onRefreshEquipsBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_RefreshCharacterBack":
                onRefreshCharacterBack(note.Body as RemoteMessageVO);
                break;
            // Lost-connection notice; onContention decides between a silent relogin and a confirm
            // dialog.
            case "game_no_conention":
                onContention();
                break;
            case "remote_notice_ChangeIpStateBack":
                onChangeIpStateBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetAchievementBack":
                onGetAchievementBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetAchievementRewardBack":
                onGetAchievementRewardBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetItemPackageBack":
                onGetItemPkgSucc(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_BuyPowerBack":
                onBuyPowerBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetServerIdBack":
                onGetServerIdBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetValidationBack":
                onGetValidationBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_SubmitValidationBack":
                onSubmitValidationBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_SubmitPasswordBack":
                onSubmitPasswordBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetShareCoinBack":
                onGetShareCoinBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_BindValidationBack":
                onBindValidationBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_RegisterValidationBack":
                onRegisterValidationBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_SellItemBack":
                onSellItemBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_ChangeSexBack":
                onChangeSexBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_ChangeDiyPicIdBack":
                onChangeDiyPicIdBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetPowerTimeBack":
                onGetPowerTimeBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_ChangeNickNameBack":
                onChangeNickNameBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetTSTCode":
                onGetTSTCode(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_DeleteDiyPicIdBack":
                onDeleteDiyPicIdBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_ChangeCosDiyPicIdBack":
                onChangeCosDiyPicIdBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetGameRecord":
                onGetGameRecord(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_DianzanBack":
                onDianzanBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetSeasonInfoBack":
                onSeasonInfoBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_UploadSuccess":
                onUploadSuccess(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetReplacePhotoWallBack":
                onGetReplacePhotoWallBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetSeasonRankBack":
                onGetSeasonRankBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_ArrowFlagBack":
                onArrowFlagBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetDailyRankBack":
                onGetDailyRankBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetWeekRankBack":
                onGetWeekRankBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetDianzanRankBack":
                onGetDianzanRankBack(note.Body as RemoteMessageVO);
                break;
            case "gm_get_ip_succ":
                ongetIpSucc();
                break;
            case "GM_NEED_GET_LBS":
                onNeedGetLbs();
                break;
            case "gm_get_lbs_succ":
                onGetLbsSucc();
                break;
            // Both image notices carry a file id string; deletion maps to opt 1 and download to
            // opt 0 in DoDownloadRecordAsk.
            case "vv_img_del":
                onDel(note.Body as string);
                break;
            case "vv_img_down":
                onDown(note.Body as string);
                break;
            case "remote_notice_GetOtherRoleTeamInfoBack":
                onGetOtherRoleTeamInfoBack(note.Body as RemoteMessageVO);
                break;
            case "mm_top_show_tip":
                onMMTopShowTip();
                break;
            case "remote_notice_SendFlowerBack":
                onSendFlowerBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetFlowerFromBack":
                onGetFlowerFromBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetSendFlowerRankBack":
                onGetSendFlowerRankBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_BuyFlowerBack":
                onBuyFlowerBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GameInitBack":
                onGameInitBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_AdvertisementBack":
                onAdvertisementBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_AdvertisementWatchedBack":
                onAdvertisementWatchedBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_GetAdvertisementSignBack":
                onGetAdvertisementSignBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_FlowerStateBack":
                onFlowerStateBack(note.Body as RemoteMessageVO);
                break;
            case "remote_notice_DoubleFriendPingbiBack":
                onDoubleFriendPingbiBack(note.Body as RemoteMessageVO);
                break;

		}
	}

    void onDoubleFriendPingbiBack(RemoteMessageVO data)
    {
        
    }

    public void DoDoubleFriendPingbiAsk(int state)
    {
        Common.gServer.SendMsg(new C2GSDoubleFriendPingbiAsk(state));
    }

    void onFlowerStateBack(RemoteMessageVO data)
    {
        // The cast happens before the error check, but the message is parsed only on success.
        GS2CFlowerStateBack msg = data.MsgData as GS2CFlowerStateBack;
        // While the battle window is up the notice is dropped, not held for later.
        if (data.ErrorCode == 0&&!Common.isInBattleWin)
        {
            ReceiveFlowerVO vo = ReceiveFlowerVO.Parse(msg);
            flowerTipList.Enqueue(vo);
            // The pop window is opened once per accepted notice, on the left flower layer, and
            // reads from flowerTipList.
            Common.ui.OpenPopUpWindow("UI/Common/ReceiveFlowerPop",Common.ui.left_flower_Layer);
        }
    }

    void onGetAdvertisementSignBack(RemoteMessageVO data)
    {
        GS2CGetAdvertisementSignBack msg = data.MsgData as GS2CGetAdvertisementSignBack;
        if (data.ErrorCode == 0)
        {
            // Overwrites any earlier sign; a failed reply leaves the previous sign in place.
            mAdSign = msg.sign;

            Common.facade.SendNotification("mv_get_ad_sgin_succ");
        }
        else
        {

        }
    }

    /// <summary>
    /// The reply fills adSgin; DoAdvertisementWatchedAsk takes a sign argument that the caller
    /// supplies.
    /// </summary>
    public void DoGetAdvertisementSignAsk()
    {
        Common.gServer.SendMsg(new C2GSGetAdvertisementSignAsk());
    }

    void onAdvertisementWatchedBack(RemoteMessageVO data)
    {
        GS2CAdvertisementWatchedBack msg = data.MsgData as GS2CAdvertisementWatchedBack;

        if (data.ErrorCode == 0)
        {
            // Only the watched count changes; the reward and maximum keep the values from the last
            // onAdvertisementBack.
            mAdWatchNum = msg.count;

            Common.facade.SendNotification("mv_ad_watch_succ");
        }
        else
        { 

        }
    }

    public void DoAdvertisementWatchedAsk(string sgin,string time)
    {
        Common.gServer.SendMsg(new C2GSAdvertisementWatchedAsk(sgin, time));
    }

    void onAdvertisementBack(RemoteMessageVO data)
    {
        GS2CAdvertisementBack msg = data.MsgData as GS2CAdvertisementBack;
        if (data.ErrorCode == 0)
        {
            // All three counters come from one reply, so they stay consistent with each other
            // until the next watched reply updates the count alone.
            mAdWatchNum = msg.count;
            mAdWatchRmb = msg.reward;
            mAdWatchMaxNum = msg.maxCount;
            Common.facade.SendNotification("mv_ad_num_succ");
        }
        else
        {

        }
    }

    public void DoAdvertisementAsk()
    {
        Common.gServer.SendMsg(new C2GSAdvertisementAsk());
    }

    void onGameInitBack(RemoteMessageVO data)
    {
        GS2CGameInitBack msg = data.MsgData as GS2CGameInitBack;
        if (data.ErrorCode == 0)
        {

        }
        else
        {

        }
    }

    void initGameData()
    {
        // Sends the fixed "android" id whatever platform the build runs on.
        string adid = "android";
        Common.gServer.SendMsg(new C2GSGameInitAsk(adid));
    }

    void onBuyFlowerBack(RemoteMessageVO data)
    {
        GS2CBuyFlowerBack msg = data.MsgData as GS2CBuyFlowerBack;
        if (data.ErrorCode == 0)
        {
            // No cached flower count is changed here; the notification is the only sign of
            // success.
            Common.facade.SendNotification("mv_buy_flower_succ");
        }
        else
        {

        }
    }

    public void DoBuyFlowerAsk(int num)
    {
        Common.gServer.SendMsg(new C2GSBuyFlowerAsk(num));
    }

    void onGetSendFlowerRankBack(RemoteMessageVO data)
    {
        GS2CGetSendFlowerRankBack msg = data.MsgData as GS2CGetSendFlowerRankBack;
        if (data.ErrorCode == 0)
        {
            // Rebuilt from scratch. An empty rank in the reply leaves an empty list, and the
            // notification is still sent.
            mFlowerRankList.Clear();
            for (int i = 0; i < msg.SendFlowerRank.Count; i++)
            {
                mFlowerRankList.Add(FlowerRankVO.Parse(msg.SendFlowerRank[i]));
            }

            Common.facade.SendNotification("mv_get_send_flower_rank_succ");
        }
        else
        {

        }
    }

    public void DoGetSendFlowerRankAsk(int rankType)
    {
        Common.gServer.SendMsg(new C2GSGetSendFlowerRankAsk(rankType));
    }

    void onGetFlowerFromBack(RemoteMessageVO data)
    {
        GS2CGetFlowerFromBack msg = data.MsgData as GS2CGetFlowerFromBack;
        if (data.ErrorCode == 0)
        {
            // Same rebuild pattern as the send-flower rank: clear, parse each entry in reply
            // order, then notify.
            mFlowerInfoList.Clear();
            for (int i = 0; i < msg.SendFlowerList.Count; i++)
            {
                mFlowerInfoList.Add(FlowerInfoVO.Parse(msg.SendFlowerList[i]));
            }

            Common.facade.SendNotification("mv_get_flower_from_succ");
        }
        else
        {

        }
    }

    public void DoGetFlowerFromAsk(long roleId)
    {
        Common.gServer.SendMsg(new C2GSGetFlowerFromAsk(roleId));
    }
 

    void onSendFlowerBack(RemoteMessageVO data)
    {
        GS2CGetFlowerFromBack msg = data.MsgData as GS2CGetFlowerFromBack;
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification("mv_send_flower_succ");
        }
        else
        {

        }
    }

    public void DoSendFlowerAsk(long roleid,int num)
    {
        Common.gServer.SendMsg(new C2GSSendFlowerAsk(roleid,num));
    }
 
    /// <summary>
    /// Queue of popup parameter tables. Each table carries a "gwin" key with the window path plus
    /// the values that window shows. onRefreshRoleInfoBack fills it, and onMMTopShowTip drains it
    /// one entry per notice.
    /// </summary>
    Queue<Hashtable> gwinListShows = new Queue<Hashtable>();
    void onMMTopShowTip()
    {
        // An empty queue does nothing, so extra mm_top_show_tip notices are harmless.
        if (gwinListShows.Count > 0)
        {
            Hashtable gwinPopHt = gwinListShows.Dequeue();
            string gwin = gwinPopHt["gwin"].ToString();
            // The whole table is passed as the window's parameter, so SeasonJifenShow and
            // TeamGxShow read their values from the keys set when it was queued.
            Common.ui.OpenSysPopupWin(gwin, Common.ui.topTweenLayer, gwinPopHt);
            
        }
    }

    void onGetOtherRoleTeamInfoBack(RemoteMessageVO data)
    {
        GS2CGetOtherRoleTeamInfoBack msg = data.MsgData as GS2CGetOtherRoleTeamInfoBack;
        if (data.ErrorCode == 0)
        {
            // Replaced only on success, but the notification below is sent either way; after a
            // failure, listeners re-read the previous team.
            mOtherTeamVO = OtherTeamVO.Parse(msg.teamInfo);
        }

        Common.facade.SendNotification("mv_get_other_role_teaminfo_succ");
    }

    public void DoGetOtherRoleTeamInfoAsk(long roleId)
    {
        Common.gServer.SendMsg(new C2GSGetOtherRoleTeamInfoAsk(roleId));
    }

    void onExitTeamBack(RemoteMessageVO data)
    { 

    }

    public void DoExitTeamAsk(string id)
    {
        Common.gServer.SendMsg(new C2GSExitTeamAsk());
    }

    void onNeedGetLbs()
    {
        // Starts a location lookup; when it finishes, gm_get_lbs_succ sends the address again
        // through onGetLbsSucc.
        Common.lbsInfo.getLbs();
    }

    void onDel(string id)
    {
        // Delete and download share one request and differ only in the opt value: 1 here, 0 in
        // onDown.
        DoDownloadRecordAsk(id, 1);
    }

    void onDown(string id)
    {
        DoDownloadRecordAsk(id, 0);
    }

    public void DoDownloadRecordAsk(string fileId,int opt)
    {
        Common.gServer.SendMsg(new C2GSDownloadRecordAsk(fileId, opt));
    }

    void ongetIpSucc()
    {  
        // For "CN" a location lookup is started as well. The address is still sent right away with
        // the current city, and onGetLbsSucc sends it a second time once the lookup completes.
        if(Common.country_id=="CN")
        {
            Common.lbsInfo.getLbs();
        }
        DoSetAddrAsk();
    }

    void onGetLbsSucc()
    {
        DoSetAddrAsk();
    }

    void onGetDianzanRankBack(RemoteMessageVO data)
    {
        GS2CGetDianzanRankBack msg = data.MsgData as GS2CGetDianzanRankBack;
        if (data.ErrorCode == 0)
        {
            mZanRankList.Clear();
            // Reads the reply's dailyScore field for the praise rank, whatever type was requested.
            for (int i = 0; i < msg.dailyScore.Count; i++)
            {
                mZanRankList.Add(ZanRankVO.Parse(msg.dailyScore[i]));
            }

            Common.facade.SendNotification("mv_get_dian_zan_rank_succ");
        }
        else
        {

        }
    }

    public void DoGetDianzanRankAsk(int type)
    {
        Common.gServer.SendMsg(new C2GSGetDianzanRankAsk(type));
    }

    void onArrowFlagBack(RemoteMessageVO data)
    { }
    public void DoArrowFlagAsk(int show)
    {
        // onLoginBack calls this with 1 after every successful login.
        Common.gServer.SendMsg(new C2GSArrowFlagAsk(show));
    }

    void onGetDailyRankBack(RemoteMessageVO data)
    {
        GS2CGetDailyRankBack msg = data.MsgData as GS2CGetDailyRankBack;
        if (data.ErrorCode == 0)
        {
            // Writes the shared season rank list; mSelfSeasonRank is left untouched.
            mSeasonRankList.Clear();
            for (int i = 0; i < msg.dailyScore.Count; i++)
            {

                SeasonRankVO srvo = SeasonRankVO.Parse(msg.dailyScore[i]);
                mSeasonRankList.Add(srvo);
            }

            Common.facade.SendNotification("mv_get_season_day_rank_succ");
        }
        else
        {

        }
    }

    public void DoGetDailyRankAsk()
    {
        Common.gServer.SendMsg(new C2GSGetDailyRankAsk());
    }

    void onGetWeekRankBack(RemoteMessageVO data)
    {
        GS2CGetWeekRankBack msg = data.MsgData as GS2CGetWeekRankBack;
        if (data.ErrorCode == 0)
        {
            // Same shared list as the daily rank, so a week reply replaces daily entries and the
            // other way round.
            mSeasonRankList.Clear();
            for (int i = 0; i < msg.weekScore.Count; i++)
            {

                SeasonRankVO srvo = SeasonRankVO.Parse(msg.weekScore[i]);
                mSeasonRankList.Add(srvo);
            }

            Common.facade.SendNotification("mv_get_season_week_rank_succ");
        }
        else
        {

        }
    }

    public void DoGetWeekRankAsk()
    {
        Common.gServer.SendMsg(new C2GSGetWeekRankAsk());
    }

    void onGetSeasonRankBack(RemoteMessageVO data)
    {
        GS2CGetSeasonRankBack msg = data.MsgData as GS2CGetSeasonRankBack;
        if (data.ErrorCode == 0)
        {
            // The player's own entry is parsed before the list, and only this season reply updates
            // it.
            mSelfSeasonRank = SeasonRankVO.Parse(msg.mySeasonInfo);

            mSeasonRankList.Clear();
            for (int i = 0; i < msg.seasonInfo.Count; i++)
            {

                SeasonRankVO srvo = SeasonRankVO.Parse(msg.seasonInfo[i]);

                mSeasonRankList.Add(srvo);
            }

            Common.facade.SendNotification("mv_get_season_rank_succ");
        }
        else
        {

        }
    }

    public void DoGetSeasonRankAsk()
    {
        Common.gServer.SendMsg(new C2GSGetSeasonRankAsk());
    }

    void onGetReplacePhotoWallBack(RemoteMessageVO data)
    {
        GS2CGetReplacePhotoWallBack msg = data.MsgData as GS2CGetReplacePhotoWallBack;
        if (data.ErrorCode == 0)
        {
            // Rebuilt only on success, but the notification below is sent on failure too, with the
            // old list still in place.
            mDiyHeadList.Clear();
            for (int i = 0; i < msg.cosPicList.Count; i++)
            {
                DiyChangeHeadVO vo = DiyChangeHeadVO.Parse(msg.cosPicList[i]);
                mDiyHeadList.Add(vo);
            }
        }
        Common.facade.SendNotification("mv_get_replace_photo_wall_succ");
    }

    public void DoGetReplacePhotoWallAsk()
    {
        Common.gServer.SendMsg(new C2GSGetReplacePhotoWallAsk());
    }

    void onChangeCosDiyPicIdBack(RemoteMessageVO data)
    {
        GS2CChangeCosDiyPicIdBack msg = data.MsgData as GS2CChangeCosDiyPicIdBack;
        if (data.ErrorCode == 0)
        {
            // There is no failure notification, so a view waiting on this gets no signal when the
            // change is refused.
            Common.facade.SendNotification("mv_cos_diy_head_change_succ");
        }
    }

    public void DoChangeCosDiyPicIdAsk(string diyFileId)
    {
        Common.gServer.SendMsg(new C2GSChangeCosDiyPicIdAsk(diyFileId));
    }

    void onUploadSuccess(RemoteMessageVO data)
    {
        GS2CUploadSuccess msg = data.MsgData as GS2CUploadSuccess;
        if (data.ErrorCode == 0)
        {
            // Notifies only; uploadFileId is neither written nor read by this handler.
            Common.facade.SendNotification("mv_upload_success_succ");
        }
    }

    public string uploadFileId = string.Empty;

    public void DoUploadInfoSucc(string fileId)
    {
        Common.gServer.SendMsg(new C2GSUploadSuccess(fileId));
    }

    void onSeasonInfoBack(RemoteMessageVO data)
    {
        GS2CGetSeasonInfoBack msg = data.MsgData as GS2CGetSeasonInfoBack;

        if (data.ErrorCode == 0)
        {
            // Season entries for the role passed to DoSeasonInfoAsk; the list is replaced on
            // success and kept on failure.
            mSeasonList.Clear();
            for (int i = 0; i < msg.seasonInfo.Count; i++)
            {
                mSeasonList.Add(SeasonVO.Parse(msg.seasonInfo[i]));
            }

            Common.facade.SendNotification("mv_get_season_info_succ");
        }
        else
        {

        }
    }

    public void DoSeasonInfoAsk(long roleId)
    {
        Common.gServer.SendMsg(new C2GSGetSeasonInfoAsk(roleId));
    }

    void onDianzanBack(RemoteMessageVO data)
    {
        GS2CDianzanBack msg = data.MsgData as GS2CDianzanBack;

        if (data.ErrorCode == 0)
        {
            // The new praise state and count go into roleInfoVOSelect, the role last loaded by
            // DoGetOtherRoleAsk, whatever roleid the ask used.
            roleInfoVOSelect.zanstate = msg.state;
            roleInfoVOSelect.zannum = msg.count;

            Common.facade.SendNotification("mv_dian_zan_succ");
        }
        else
        {
            // Unlike most handlers here, a failure raises its own notification.
            Common.facade.SendNotification("mv_dian_zan_fail");
        }
    }

    public void DoDianzanAsk(long roleid, int state)
    {
        Common.gServer.SendMsg(new C2GSDianzanAsk(roleid, state));
    }

    void onGetGameRecord(RemoteMessageVO data)
    {
        GS2CGetGameRecord msg = data.MsgData as GS2CGetGameRecord;

        if (data.ErrorCode == 0)
        {
            mGameRecordList.Clear();
            for (int i = 0; i < msg.gameRecord.Count; i++)
            {
                GameRecordVO vo = GameRecordVO.Parse(msg.gameRecord[i]);
                // The reply carries one sex value for the whole record set, and it is copied onto
                // every record.
                vo.sex = msg.sex;
                mGameRecordList.Add(vo);
            }

            Common.facade.SendNotification("mv_get_game_record_succ");
        }
        else
        {

        }
    }

    public void DoGetGameRecordAsk(long roleId)
    {
        Common.gServer.SendMsg(new C2GSGetGameRecordAsk(roleId));
    }

    /// <summary>
    /// Id of the photo awaiting deletion, set by DoDeleteDiyPicIdAsk and read back when the reply
    /// arrives.
    /// </summary>
    string diyFileId = string.Empty;

    void onDeleteDiyPicIdBack(RemoteMessageVO data)
    {
        GS2CDeleteDiyPicIdBack msg = data.MsgData as GS2CDeleteDiyPicIdBack;

        if (data.ErrorCode == 0)
        {
            // Removes only the first photo whose id matches. If none matches, nothing is removed,
            // but the success notification is still sent.
            for (int i = 0; i < roleInfoVOSelect.photoLists.Count; i++)
            {
                if (roleInfoVOSelect.photoLists[i].diyPhotoId == diyFileId)
                {
                    roleInfoVOSelect.photoLists.RemoveAt(i);
                    break;
                }
            }
            // Cleared only on success; after a failure the id stays until the next delete ask
            // replaces it.
            diyFileId = string.Empty;
            Common.facade.SendNotification("mv_delete_diy_picid_succ");
        }
        else
        {
            Common.facade.SendNotification("mv_delete_diy_picid_fail");
        }
    }

    public void DoDeleteDiyPicIdAsk(string diyPicId)
    {
        // Stored before sending, because the reply does not say which id was deleted.
        diyFileId = diyPicId;
        Common.gServer.SendMsg(new C2GSDeleteDiyPicIdAsk(diyPicId));
    }
     

    void onGetTSTCode(RemoteMessageVO data)
    {
        GS2CGetTSTCode msg = data.MsgData as GS2CGetTSTCode;

        if (data.ErrorCode == 0)
        {
            // The app id and sign are stored globally for other code to use. The reply's diyPicId
            // travels as the notification body.
            Common.AccessAppId = msg.appId;
            Common.AccessKeySign = msg.sign;

            Common.facade.SendNotification("mv_get_tst_code_succ", msg.diyPicId);
        }
        else
        {

        }
    }

    public void DoGetTSTCodeAsk()
    {
        Common.gServer.SendMsg(new C2GSGetTSTCode());
    }
     
    void onChangeNickNameBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == 0)
        {
            // Only notifies; the cached nickname in selfRoleVO is not changed here.
            Common.facade.SendNotification("mv_change_nick_succ");
        }
        else
        {

        }
    }

    public void DoChangeNickAsk(string nick)
    {
        Common.gServer.SendMsg(new C2GSChangeNickNameAsk(nick));
    }
    /// <summary>
    /// Time.realtimeSinceStartup at the moment leftTime was received.
    /// </summary>
    public float leftTimeTick;

    void onGetPowerTimeBack(RemoteMessageVO data)
    {
        GS2CGetPowerTimeBack msg = data.MsgData as GS2CGetPowerTimeBack;

        if (data.ErrorCode == 0)
        {
            // msg.time is cast to int before storing; the tick is taken in the same step so the
            // two stay paired.
            mLeftTime = (int)msg.time;
            leftTimeTick = Time.realtimeSinceStartup;
            Common.facade.SendNotification("mv_get_power_time_succ");
        }
        else
        {

        }
    }

    public void DoGetPowerTimeAsk()
    {
        Common.gServer.SendMsg(new C2GSGetPowerTimeAsk());
    }

    void onChangeDiyPicIdBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == 0)
        {
            // Notification only; no cached head id is updated.
            Common.facade.SendNotification("mv_diy_head_change_succ");
        }
        else
        {

        }
    }

    public void DoChangeDiyPicIdAsk(int headId)
    {
        Common.gServer.SendMsg(new C2GSChangeDiyPicIdAsk(headId));
    }
 

    void onChangeSexBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == 0)
        {
            // Notification only; the cached role's sex is not updated here.
            Common.facade.SendNotification("mv_sex_change_succ");
        }
        else
        {

        }
    }

    public void DoChangeSexAsk(int sex)
    {
        Common.gServer.SendMsg(new C2GSChangeSexAsk(sex));
    }
     


    /// <summary>
    /// Id and count of the last sale ask, applied to mItemDic when the sell reply arrives.
    /// </summary>
    int lastSaleId;
    int lastSaleNum;

    void onSellItemBack(RemoteMessageVO data)
    {
        GS2CSellItemBack msg = data.MsgData as GS2CSellItemBack;

        if (data.ErrorCode == 0)
        {
            // Example: 5 of item 12 are held and DoSellItemAsk(12, 3) succeeds, so 2 remain and
            // the entry is written back. Selling all 5 leaves 0 and the entry is removed. An id
            // not in the dictionary changes nothing, but the success notification still carries
            // the id.
            if (mItemDic.ContainsKey(lastSaleId))
            {
                ItemVO vo = mItemDic[lastSaleId];
                vo.num -= lastSaleNum;
                if (vo.num <= 0)
                {
                    mItemDic.Remove(lastSaleId);
                }
                else
                {
                    // Writing vo back keeps the dictionary right even if ItemVO is a value type.
                    mItemDic[lastSaleId] = vo;
                }
            }
            Common.facade.SendNotification("mv_sale_item_succ", lastSaleId);
        }
        else
        {
            Common.facade.SendNotification("mv_sale_item_fail");
        }
    }

    /// <summary>
    /// Only one sale can be outstanding at a time: a second ask overwrites both fields before the
    /// first reply is handled, so that reply would subtract the second sale's count.
    /// </summary>
    public void DoSellItemAsk(int saleId, int saleNum)
    {
        Common.gServer.SendMsg(new C2GSSellItemAsk(saleId, saleNum));
        lastSaleId = saleId;
        lastSaleNum = saleNum;
    }

    void onRegisterValidationBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification("mv_register_validation_succ");
        }
        else
        {

        }
    }

    public void DoRegisterValidationAsk(string accId)
    {
        Common.gServer.SendMsg(new C2GSRegisterValidationAsk(accId));
    }

    void onBindValidationBack(RemoteMessageVO data)
    {
        GS2CBindValidationBack msg = data.MsgData as GS2CBindValidationBack;

        if (data.ErrorCode == 0)
        {
            // No failure notification is raised for this reply.
            Common.facade.SendNotification("mv_bind_validation_succ");
        }
    }

    public void DoBindValidationAsk(string accId)
    {
        Common.gServer.SendMsg(new C2GSBindValidationAsk(accId));
    }
     
    void onGetShareCoinBack(RemoteMessageVO data)
    {
        GS2CGetShareCoinBack msg = data.MsgData as GS2CGetShareCoinBack;

        if (data.ErrorCode == 0)
        {
            // The previous share coin count is kept and sent as the body, so a view can show the
            // gain. Example: 3 becomes 5, and the body is 3.
            int old = mSelfRoleVO.shareCoin;
            mSelfRoleVO.shareCoin = msg.count;
            Common.facade.SendNotification("mv_get_share_coin_succ", old);
        }
    }

    public void DoGetShareCoinAsk()
    {
        Common.gServer.SendMsg(new C2GSGetShareCoinAsk());
    }

    /// <summary>
    /// Password from the last DoSubmitPasswordAsk, saved to PlayerPrefs only if that reset
    /// succeeds.
    /// </summary>
    string reset_pwd = string.Empty;

    void onSubmitPasswordBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == 0)
        {
            // The new password is saved only when the stored accId is the account being reset, so
            // resetting another account leaves this device's saved login alone.
            if (PlayerPrefs.HasKey("accId"))
            {
                if (PlayerPrefs.GetString("accId") == resetAccId)
                {
                    PlayerPrefs.SetString("pwd", reset_pwd);
                }
            }

            Common.facade.SendNotification("mv_reset_pwd_succ");
        }
    }

    public void DoSubmitPasswordAsk(string pwd)
    {
        // Uses code and resetAccId captured by the last successful onSubmitValidationBack. Without
        // one, both are sent as empty strings.
        Common.gServer.SendMsg(new C2GSSubmitPasswordAsk(resetAccId, pwd, code));
        reset_pwd = pwd;
    }

    /// <summary>
    /// Code and account name returned by a successful validation, kept for DoSubmitPasswordAsk.
    /// </summary>
    string code = string.Empty;
    string resetAccId = string.Empty;

    void onSubmitValidationBack(RemoteMessageVO data)
    {
        GS2CSubmitValidationBack msg = data.MsgData as GS2CSubmitValidationBack;

        if (data.ErrorCode == 0)
        {
            code = msg.code;
            resetAccId = msg.username;
            Common.facade.SendNotification("mv_fix_code_succ");
        }
        else
        {
            // A failed validation clears both, so a later password submit cannot reuse an earlier
            // code.
            code = string.Empty;
            resetAccId = string.Empty;
            Common.facade.SendNotification("mv_fix_code_fail");
        }
    }

    /// <summary>
    /// The code parameter hides the field of the same name; the field is set only by the validation
    /// reply.
    /// </summary>
    public void DoSubmitValidationAsk(string accId, string code)
    {
        Common.gServer.SendMsg(new C2GSSubmitValidationAsk(accId, code));
    }
     
    void onGetValidationBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification("mv_get_code_succ");
        }
    }

    public void DoGetValidationAsk(string accId)
    {
        Common.gServer.SendMsg(new C2GSGetValidationAsk(accId));
    }

    void onGetServerIdBack(RemoteMessageVO data)
    {
        GS2CGetServerIdBack msg = data.MsgData as GS2CGetServerIdBack;

        if (data.ErrorCode == 0)
        {
            // Stored globally; no notification is sent.
            Common.serverId = msg.serverId;
        }
    }

    public void DoGetServerIdAsk()
    {
    }


    void onBuyPowerBack(RemoteMessageVO data)
    {
        GS2CBuyPowerBack msg = data.MsgData as GS2CBuyPowerBack;

        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification("mv_buy_power_succ");
        }
    }

    public void DoBuyPowerAsk()
    {
        Common.gServer.SendMsg(new C2GSBuyPowerAsk());
    }
     

    void onGetItemPkgSucc(RemoteMessageVO data)
    {
        GS2CGetItemPackageBack msg = data.MsgData as GS2CGetItemPackageBack;

        if (data.ErrorCode == 0)
        {
            // The whole inventory is replaced, so items missing from the reply are dropped from
            // the cache.
            mItemDic.Clear();
            for (int i = 0; i < msg.itemList.Count; i++)
            {
                ItemVO vo = ItemVO.Parse(msg.itemList[i]);
                mItemDic[vo.id] = vo;
            }
            Common.facade.SendNotification("mv_get_item_pkg_succ");
        }
    }

    public void DoGetItemPkgAsk()
    { 
        Common.gServer.SendMsg(new C2GSGetItemPackageAsk());
    }



    void onGetAchievementBack(RemoteMessageVO data)
    {
        GS2CGetAchievementBack msg = data.MsgData as GS2CGetAchievementBack;

        if (data.ErrorCode == 0)
        {
            // Rebuilt in reply order on success; on failure the old list and silence remain.
            mAchievementList.Clear();
            for (int i = 0; i < msg.achievementInfo.Count; i++)
            {
                AchievementVO vo = AchievementVO.Parse(msg.achievementInfo[i]);
                mAchievementList.Add(vo);
            }
            Common.facade.SendNotification("mv_get_achievement_succ");
        }
    }

    public void DoGetAchievementAsk()
    {
        Common.gServer.SendMsg(new C2GSGetAchievementAsk());
    }

    /// <summary>
    /// Achievement id of the last reward ask, sent back as the body of the success notification.
    /// </summary>
    int lastGetId;

    void onGetAchievementRewardBack(RemoteMessageVO data)
    {
        GS2CGetAchievementRewardBack msg = data.MsgData as GS2CGetAchievementRewardBack;

        if (data.ErrorCode == 0)
        {
            // The body is lastGetId rather than anything from the reply.
            Common.facade.SendNotification("mv_get_achievement_reward_succ", lastGetId);
        }
        else
        {
            Common.facade.SendNotification("mv_get_achievement_reward_fail");
        }
    }

    public void DoGetAchievementRewardAsk(int id)
    {
        Common.gServer.SendMsg(new C2GSGetAchievementRewardAsk(id));
        // Recorded after sending; a second reward ask before this reply arrives would change the
        // id reported.
        lastGetId = id;
    }
     
    void onChangeIpStateBack(RemoteMessageVO data)
    {
        GS2CChangeIpStateBack msg = data.MsgData as GS2CChangeIpStateBack;

        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification("mv_ip_change_succ");
        }
    }

    public void DoChangeIpStateAsk(int ipstate)
    {
        Common.gServer.SendMsg(new C2GSChangeIpStateAsk(ipstate));
    }

    /// <summary>
    /// Automatic relogin attempts since the last login reply; onLoginBack resets it to 0 on success
    /// or failure.
    /// </summary>
    int maxConnect;
    /// <summary>
    /// Set by onSessionExpire, then read and cleared by DoLinkLoginServer.
    /// </summary>
    bool isSessionExpire;
    /// <summary>
    /// Marks a relogin that keeps the current window and cached data. onLoginBack skips clearInfo
    /// and the window switch while this is true, then resets it.
    /// </summary>
    public bool IsGameEndLogin;
    /// <summary>
    /// Set by checkLogin and cleared after each login reply. A failed login falls back to a device
    /// login only while this is true.
    /// </summary>
    bool needShowLoginWin = false;

    void onContention()
    {
        // Nothing happens while both the payment flag and the battle window flag are set.
        if (Common.IsInPayment && Common.isInBattleWin) return;
        // Example: the first two losses retry silently (0 to 1, then 1 to 2). On the third, the
        // manual reconnect dialog opens and IsAutoReconnect is switched off, so further losses do
        // nothing until it is turned back on.
        if (maxConnect >= 2 && Common.IsAutoReconnect)
        {//弹出对话框手动重登录
            Common.IsAutoReconnect = false;
            Confirm.ShowConfirm(onReConnect, Lang.Get("txt_loss_connect"), Lang.Get("txt_reconnect"));
        }
        else if(maxConnect<2)
        {
            // No retry is made while on the battle connection, and the counter stays where it is.
            if (!Common.isContentBattle)
            {
                IsGameEndLogin = true;
                checkLogin(true);
                maxConnect++;
            }
        }
    }

  

    void onRefreshCharacterBack(RemoteMessageVO data)
    {
        GS2CRefreshCharacterBack msg = data.MsgData as GS2CRefreshCharacterBack;

        if (data.ErrorCode == 0)
        {
            // Merges the reply's head ids into the existing role object through ParseHead.
            mSelfRoleVO = RoleVO.ParseHead(mSelfRoleVO, msg.headIds);
            Common.facade.SendNotification("mv_refresh_character_succ");
        }
    }

    public void DoRefreshCharacterAsk()
    {
        Common.gServer.SendMsg(new C2GSRefreshCharacterAsk());
    }

    void onRefreshEquipsBack(RemoteMessageVO data)
    {
        GS2CRefreshEquipsBack msg = data.MsgData as GS2CRefreshEquipsBack;

        if (data.ErrorCode == 0)
        {
            // Merges the equipment list into the existing role through EquipParse.
            mSelfRoleVO = RoleVO.EquipParse(mSelfRoleVO, msg.equips);
            Common.facade.SendNotification("mv_refresh_equips_succ");
        }
    }

    public void DoRefreshEquipsAsk()
    {
        Common.gServer.SendMsg(new C2GSRefreshEquipsAsk());
    }

    void onRefreshRoleInfoBack(RemoteMessageVO data)
    {
        GS2CRefreshRoleInfoBack msg = data.MsgData as GS2CRefreshRoleInfoBack;
        if (data.ErrorCode == 0)
        {
            // The level sent to listeners stays 0 unless this is the player's own role, its level
            // rose, and the cached level was not 0. Example: 4 to 5 sends 5, while 0 to 5 sends 0,
            // so the first fill is not treated as a level gain.
            int lv = 0;

            if (msg.roleInfo.roleid == mSelfRoleVO.roleId && msg.roleInfo.lv > mSelfRoleVO.lv)
            {

                if (mSelfRoleVO.lv != 0)
                {
                    lv = msg.roleInfo.lv;
                }

            }

            int showScore = 0;
            int oldJifen = 0;
            int oldDuanWei = 0;
            int newJifen = 0;
            int newDuanwei = 0;

            if (msg.roleInfo.roleid == mSelfRoleVO.roleId && msg.roleInfo.jifen > mSelfRoleVO.jifen)
            {
                // Example: jifen goes from 120 to 150, so showJifen is 30, with the old and new
                // duanwei carried along for the popup.
                showScore = msg.roleInfo.jifen - mSelfRoleVO.jifen;
                oldJifen = mSelfRoleVO.jifen;
                oldDuanWei = mSelfRoleVO.duanwei;
                newJifen = msg.roleInfo.jifen;
                newDuanwei = msg.roleInfo.duanwei;

                Hashtable ht = new Hashtable();
                ht["showJifen"] = showScore;
                ht["oldJifen"] = oldJifen;
                ht["oldDuanWei"] = oldDuanWei;
                ht["newJifen"] = newJifen;
                ht["newDuanwei"] = newDuanwei;
                ht["gwin"] = "UI/Social/SeasonJifenShow";

                gwinListShows.Enqueue(ht);

                // If the contribution popup is showing, the entry only waits in the queue.
                // Otherwise an open points popup is closed, or, when none is open, mm_top_show_tip
                // shows the head of the queue now.
                if (!Common.topIsShowGx)
                {
                    if (Common.topIsShowJf)
                    {
                        Common.ui.CloseSysPopupWin("UI/Social/SeasonJifenShow");
                    }
                    else
                    {
                        Common.facade.SendNotification("mm_top_show_tip");
                    }
                }


            }

            if (msg.roleInfo.roleid == mSelfRoleVO.roleId)
            {
                // Fires when either value rose, so one delta can be 0 or negative. Example:
                // teamExp 50 to 60 with teamCoin unchanged gives showgx 10 and showgxb 0.
                if (msg.roleInfo.teamExp > mSelfRoleVO.team_gxz || msg.roleInfo.teamCoin > mSelfRoleVO.team_gxb)
                {
                    int showgx = msg.roleInfo.teamExp - mSelfRoleVO.team_gxz;
                    int showgxb = msg.roleInfo.teamCoin - mSelfRoleVO.team_gxb;

                    Hashtable ht = new Hashtable();
                    ht["showgx"] = showgx;
                    ht["showgxb"] = showgxb;

                    ht["gwin"] = "UI/Team/TeamGxShow";

                    gwinListShows.Enqueue(ht);

                    // Mirrors the points branch with the roles swapped: it defers while the points
                    // popup shows, and closes or triggers the contribution popup otherwise.
                    if (!Common.topIsShowJf)
                    {
                        if (Common.topIsShowGx)
                        {
                            Common.ui.CloseSysPopupWin("UI/Team/TeamGxShow");
                        }
                        else
                        {
                            Common.facade.SendNotification("mm_top_show_tip");
                        }
                    }


                }
            }

            if (msg.roleInfo.roleid == mSelfRoleVO.roleId)
            {
                // Old and new ids are read before the merge below replaces sporeId.
                if (msg.roleInfo.sporeId != mSelfRoleVO.sporeId)
                {
                    Hashtable hts = new Hashtable();
                    hts["oldsporeId"] = mSelfRoleVO.sporeId;
                    hts["newsporeId"] = msg.roleInfo.sporeId;
                    Common.facade.SendNotification("vv_refresh_role_spore", hts);
                }
            }

            // The merge must come after the comparisons above, which need the cached values from
            // before this reply.
            mSelfRoleVO = RoleVO.Parse(mSelfRoleVO, msg.roleInfo);

            
            // The body is the level computed above, 0 when no level gain is reported.
            Common.facade.SendNotification("mv_refresh_role_info_succ", lv);
        }
    }

    void onSessionExpire(RemoteMessageVO data)
    {
        isSessionExpire = true;
        // The dialog's callback, onReConnect, rebuilds the connection through DoLinkLoginServer.
        Confirm.ShowConfirm(onReConnect, Lang.Get("txt_loss_connect"), Lang.Get("txt_reconnect"));

        Common.facade.SendNotification("mv_session_expire");
    }

    void onReConnect()
    {
        DoLinkLoginServer();
    }

    void onChangeEquipBack(RemoteMessageVO data)
    {
        GS2CChangeEquipBack msg = data.MsgData as GS2CChangeEquipBack;

        if (data.ErrorCode == 0)
        {
            // The cached equip id is updated, then the id is also sent as the body.
            mSelfRoleVO.equipId = msg.equipId;


            Common.facade.SendNotification("mv_change_equip_succ", msg.equipId);
        }
    }

    public void DoChangeEquipAsk(int equipId)
    {
        Common.gServer.SendMsg(new C2GSChangeEquipAsk(equipId));
    }

    /// <summary>
    /// New password from the last DoChangePwdAsk, saved to PlayerPrefs when the change succeeds.
    /// </summary>
    string new_pwd = string.Empty;

    void onChangePassword(RemoteMessageVO data)
    {
        GS2CChangePassword msg = data.MsgData as GS2CChangePassword;


        if (data.ErrorCode == 0)
        {
            PlayerPrefs.SetString("pwd", new_pwd);
            Common.facade.SendNotification("mv_change_pwd_succ");
        }
    }

    public void DoChangePwdAsk(string old, string npwd)
    {
        Common.gServer.SendMsg(new C2GSChangePassword(old, npwd));
        new_pwd = npwd;
    }

    void onGetOtherRoleBack(RemoteMessageVO data)
    {
        GS2CGetOtherRoleBack msg = data.MsgData as GS2CGetOtherRoleBack;


        if (data.ErrorCode == 0)
        {
            // Replaces the selected-role object, so earlier changes made by praise or photo
            // deletion belong to the old object.
            RoleInfoVO vo = RoleInfoVO.Parse(msg);
            mRoleInfoVO = vo;
            Common.facade.SendNotification("mv_get_other_role_succ");
        }
    }

    public void DoGetOtherRoleAsk(long roleId)
    {
        Common.gServer.SendMsg(new C2GSGetOtherRoleAsk(roleId));
    }

    /// <summary>
    /// -1 means no login is pending. DoLoginAsk sets it to the type sent, and onLoginBack reads it
    /// and resets it on success.
    /// </summary>
    int lastLoginType = -1;

    void onCreateRoleBack(RemoteMessageVO data)
    {
        GS2CCreateRoleBack msg = data.MsgData as GS2CCreateRoleBack;


        if (data.ErrorCode == 0)
        {
            // Resets pm_serialize_roleId, requests the server id, flags the new role, and saves
            // the returned account id for later logins.
            Common.pm_serialize_roleId = -1;

            DoGetServerIdAsk();

            Common.isCreateRole = true;

            PlayerPrefs.SetString("accId", msg.accountId);

            Common.facade.SendNotification("mv_create_role_succ");
        }
        else
        {
            Common.facade.SendNotification("mv_create_role_fail");
        }
    }

    public void DoCreateRoleAsk(string accId, string pwd, string nick, int type, string devId, string code = "")
    {
        // A version message goes out before the create request, as in DoLoginAsk. The device label
        // is the fixed "android" string, and code defaults to empty.
        Common.gServer.SendMsg(new C2GSVersionAsk(1));
        string adid = "android";
        Common.gServer.SendMsg(new C2GSCreateRoleAsk(accId, pwd, nick, type, devId, adid,code));
    }

    void onGetNicknameBack(RemoteMessageVO data)
    {
        GS2CGetNicknameBack msg = data.MsgData as GS2CGetNicknameBack;

        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification("mv_get_nickname_succ",msg.nickname);
        }
    }

    public void DoGetNicknameAsk()
    {
        Common.gServer.SendMsg(new C2GSGetNicknameAsk());
    }

    void getIP(string ip)
    {
        Common.ipInfo.getIP(ip);
    }

    public void DoSetAddrAsk()
    {
        // Truncates long city names in Common.city itself. Example: "Springfield" has 11
        // characters and becomes "Sprin...". Five characters or fewer pass unchanged, and a later
        // call leaves "Sprin..." as it is.
        if (Common.city.Length >= 6)
        {
            Common.city = Common.city.Substring(0, 5) + "...";
        }
        Common.gServer.SendMsg(new C2GSSetAddrAsk(Common.country_id, Common.city));
    }

    void onLoginBack(RemoteMessageVO data)
    {
        // Reset on every login reply, so onContention's retry budget starts again.
        maxConnect = 0;
        GS2CLoginBack msg = data.MsgData as GS2CLoginBack;

        if (data.ErrorCode == 0)
        {
            // A successful device login (type 0) drops saved credentials, leaving only the
            // returned accId. checkLogin then keeps using type 0, because no pwd key is present.
            if (lastLoginType == 0)
            {
                PlayerPrefs.DeleteKey("accId");
                PlayerPrefs.DeleteKey("pwd");
            }
            lastLoginType = -1;
            PlayerPrefs.SetString("accId", msg.accountId);

            Common.isLoginSucc = true;

            // Pending iOS purchase data is handed on for verification once a login succeeds.
            if (Common.ios_data_list != null)
            {
                Common.facade.SendNotification("ios_iap_verify_order_ask", Common.ios_data_list);
            }
            // A fresh login clears cached items and role, requests the server id, resolves the IP,
            // and switches window. A relogin after a lost connection skips all of that and only
            // clears the flags.
            if (!IsGameEndLogin)
            {
                Common.pm_serialize_roleId = -1;

                clearInfo();
                DoGetServerIdAsk();
                getIP(msg.ip);

                // An empty account id goes to LoginWin; otherwise the main window opens after
                // mv_login_succ.
                if (msg.accountId == string.Empty)
                {//游客登录
                    Common.ui.SwitchWin("UI/Main/LoginWin", null, true, false);
                }
                else
                {//正式账号登录
                    Common.facade.SendNotification("mv_login_succ");
                    string winName = "UI/Main/MainUIWin";

                    Common.ui.SwitchWin(winName, null,true );
                }
            }
            else
            {
                IsGameEndLogin = false;
                Common.IsAutoReconnect = false;
            }

            // Runs after both fresh logins and relogins.
            DoArrowFlagAsk(1);
        }
        else
        {
            // These two error codes open the account change pop instead of retrying.
            if (data.ErrorCode == 14001 || data.ErrorCode == 105)
            {//登录顶号
                Common.ui.OpenPopUpWindow("UI/Info/ChangeAccIdPop");
            }
            else
            {
                // A device login with type 0 is sent after the saved credentials are deleted.
                // Because needShowLoginWin is cleared below, a failure of that fallback does not
                // retry again.
                if (needShowLoginWin)
                {
                    PlayerPrefs.DeleteKey("accId");
                    PlayerPrefs.DeleteKey("pwd");
                    DoLoginAsk(Common.devId, string.Empty, 0);
                }
            }


            
        }
        needShowLoginWin = false;
    }


    void clearInfo()
    {
        // Drops inventory and own role before a fresh login repopulates them.
        mItemDic.Clear();
        mSelfRoleVO = new RoleVO();
    }

    public void DoLoginAsk(string devId, string pwd, int type,bool isfirst = false)
    {
        // A version message is sent ahead of every login. isfirst is passed only with the login
        // message itself.
        Common.gServer.SendMsg(new C2GSVersionAsk(1));
        Common.lastLoginDevId = devId;
        lastLoginType = type;

        Common.gServer.SendMsg(new C2GSLoginAsk(devId, pwd, type), isfirst);
    }


    void onChangePicBack(RemoteMessageVO data)
    {
        GS2CChangePicBack msg = data.MsgData as GS2CChangePicBack;

        if (data.ErrorCode == 0)
        {
            // The body is the picture id echoed by the server.
            Common.facade.SendNotification("mv_change_picid_succ", msg.picId);
        }
    }

    public void DoChangePicAsk(int picBaseId)
    {
        Common.gServer.SendMsg(new C2GSChangePicAsk(picBaseId));
    }

    void onBattleInfoBack(RemoteMessageVO data)
    {
        GS2CBattleInfoBack msg = data.MsgData as GS2CBattleInfoBack;

        if (data.ErrorCode == 0)
        {
            // The battle info list is rebuilt from the reply on success.
            mBsxxList.Clear();
            for (int i = 0; i < msg.battleInfo.Count; i++)
            {
                BsxxVO vo = BsxxVO.Parse(msg.battleInfo[i]);
                mBsxxList.Add(vo);
            }
            Common.facade.SendNotification("mv_battle_info_list_succ");
        }
    }

    public void DoBattleInfoAsk()
    {
        Common.gServer.SendMsg(new C2GSBattleInfoAsk());
    }

    void onRoleInfoBack(RemoteMessageVO data)
    {
        GS2CRoleInfoBack msg = data.MsgData as GS2CRoleInfoBack;

        if (data.ErrorCode == 0)
        {
            // Builds a new role from the reply, then copies in fields that travel beside it.
            // voiceFlag goes to a global.
            mSelfRoleVO = RoleVO.Parse(msg.role);
            mSelfRoleVO.pingbiState = msg.pingbiState;
            mSelfRoleVO.sporeId = msg.sporeId;
            mSelfRoleVO.flowernum = msg.Flower;
            mSelfRoleVO.lbnum = msg.radio;
            Common.voiceFlag = msg.voiceFlag;
            Common.facade.SendNotification("mv_role_info_succ");
        }
    }

    public void DoRoleInfoAsk()
    {
        Common.gServer.SendMsg(new C2GSRoleInfoAsk());
    }

    void onBindRoleBack(RemoteMessageVO data)
    {
        GS2CBindRoleBack msg = data.MsgData as GS2CBindRoleBack;

        if (data.ErrorCode == 0)
        {
            // Saves the bound account and password from the reply, so the next checkLogin uses
            // account login (type 1).
            PlayerPrefs.SetString("accId", msg.accountId);
            PlayerPrefs.SetString("pwd", msg.password);

            Common.facade.SendNotification("mv_bind_role_succ");
        }
        else
        { 
        }
    }

    public void DoBindRoleAsk(string oldAccId, string accId, string pwd, string code)
    {
        Common.gServer.SendMsg(new C2GSBindRoleAsk(oldAccId, accId, pwd, code));
    }

    public void checkLogin(bool isfirst = false)
    {
        int logintype = 0;
        string devid = Common.devId;
        string pwd = string.Empty;

        // Both keys present means an account login (type 1) with the saved accId and pwd.
        // Otherwise it is a device login (type 0) with Common.devId and an empty password.
        if (PlayerPrefs.HasKey("pwd")&&PlayerPrefs.HasKey("accId"))
        {
            logintype = 1;
            pwd = PlayerPrefs.GetString("pwd");
            devid = PlayerPrefs.GetString("accId");
        }
        // Arms the single device-login fallback in onLoginBack.
        needShowLoginWin = true;
        DoLoginAsk(devid, pwd, logintype,isfirst);
    }

    /// <summary>
    /// 重新连接
    /// </summary>
    public void DoLinkLoginServer()
    {
        // After a session expiry, IsGameEndLogin is left unchanged, normally false after the last
        // login reply. onLoginBack then runs the full fresh-login path with clearInfo and a window
        // switch.
        if (!isSessionExpire)
        {
            IsGameEndLogin = true;
        }
        isSessionExpire = false;

        // The old connection is closed before connecting to Common.host and Common.port. The
        // address is recorded as the last one used, the battle connection flag is cleared, and
        // login starts again.
        Common.gServer.isConnecting = true;
        Common.gServer.Close();
        Common.gServer.Connect(Common.host, Common.port);
        Common.lastIP = Common.host;
        Common.lastPort = Common.port;
        Common.isContentBattle = false;
        checkLogin(true);
    }

    public ItemVO getItemVO(int id)
    {
        // ItemVO.Parse(id) is built on every call and returned only when the id is not held, so
        // unowned items report whatever count Parse gives.
        ItemVO vo = ItemVO.Parse(id);

        if (mItemDic.ContainsKey(id))
        {
            vo = mItemDic[id];
        }

        return vo;
    }

    public int sortRequireRole(AvatarVO a, AvatarVO b)
    {
        // Comparison for sorting avatars by progress, highest jindu first; equal values keep no
        // defined order.
        if (a.jindu > b.jindu)
        {
            return -1;
        }
        else if (a.jindu < b.jindu)
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }

    public void checkJinDu(AvatarVO aSelf, bool needCheckmin = true)
    {
        AvatarVO avo = aSelf;

        // For an avatar not yet obtained, progress is measured against the requirements of its
        // base minimum avatar when needCheckmin is true.
        if (!aSelf.isGet&&needCheckmin)
        {
            avo = AvatarVO.Parse(aSelf.local.baseIdMinId);
        }

        int already = 0;
        int total = 0;
        foreach (int itemId in avo.local.requireDic.Keys)
        {
            int ner = avo.local.requireDic[itemId];
            int has = getItemVO(itemId).num;
            // Each requirement is capped at its need. Example: needs A 10 and B 5 while holding A
            // 4 and B 9 gives 4 + 5 = 9 of 15.
            has = has > ner ? ner : has;
            total += ner;
            already += has;
        }

        float jingu = 0;
        // No requirements leaves progress at 0 rather than dividing by zero.
        if (total != 0)
        {
            jingu = already * 1.0f / total;
        }

        // Scaled to a whole percent by truncation, so 9 of 15 gives 60 and 2 of 3 gives 66. Both
        // the measured avatar and aSelf receive it.
        avo.jindu = (int)(jingu * 100);
        aSelf.jindu = avo.jindu;

    }

    public bool hasItem(AvatarVO a)
    {
        // True only when every requirement is met; an empty requirement list yields true. Counts
        // come through getItemVO, so unowned ids use the count from ItemVO.Parse.
        bool isfull = true;
        foreach (int itemId in a.local.requireDic.Keys)
        {
            int ner = a.local.requireDic[itemId];
            int has = getItemVO(itemId).num;
            if (has < ner)
            {
                isfull = false;
                break;
            }
        }
        return isfull;
    }

    /// <summary>
    /// 合成条件是否已经满足
    /// </summary>
    public bool isItemHechengFull(ItemVO vo)
    {
        // Unlike hasItem, an item missing from mItemDic counts as 0 here. An empty heChengDic
        // yields true.
        bool isfull = true;
        foreach (int itemId in vo.localvo.heChengDic.Keys)
        {
            int ner = vo.localvo.heChengDic[itemId];
            int has = 0;
            if (mItemDic.ContainsKey(itemId))
            {
                has = mItemDic[itemId].num;
            }
            if (has < ner)
            {
                isfull = false;
                break;
            }
        }
        return isfull;
    }
}
