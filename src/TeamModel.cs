/*
 * Keeps the client-side state for team features and connects it to the game server. Each public
 * Do...Ask method sends one request through Common.gServer. The reply comes back as a facade
 * notification, and NotifyHandler routes it to a private handler. On a zero error code, a handler
 * copies reply data into the model's lists and counters, then sends a TeamNote notification so
 * views can read the updated properties. A few asks store an argument in a field that their reply
 * handler reads back, so each such ask should be answered before the next one is sent. ApplyInfoVO
 * turns one applicant record from a reply into a view object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
public class TeamModel : Game.FrameWork.Core.Model, Game.FrameWork.Interfaces.INoticeResponder
{
    #region attr
    /// <summary>
    /// Public key constant for this model; nothing in this class reads it.
    /// </summary>
    public const string NAME = "TeamModel";
    /// <summary>
    /// Filled by the random team list reply and overwritten by both the total and monthly rank
    /// replies, so its content depends on whichever of those arrived last.
    /// </summary>
    private List<TeamVO> mTeamList = new List<TeamVO>();
    /// <summary>
    /// Holds the player's own entries from the total or monthly rank reply. Only those two handlers
    /// clear it, so the random list reply leaves it as it was.
    /// </summary>
    private List<TeamVO> mTeamSelfList = new List<TeamVO>();
    /// <summary>
    /// Search results. The by-id and by-name replies both clear and refill it and raise the same
    /// search notification, so a view cannot tell which search produced the list.
    /// </summary>
    private List<TeamVO> mTeamSearchList = new List<TeamVO>();
    

    /// <summary>
    /// Shared by the daily rank and member rank replies, each of which replaces its whole content.
    /// The vice leader reply edits one entry in place.
    /// </summary>
    private List<TeamMumberVO> mTeamMumberList = new List<TeamMumberVO>();
    private List<TeamTaskVO> mTeamTaskList = new List<TeamTaskVO>();

    /// <summary>
    /// Starts as an empty object so reads before the first interface reply don't hit null. That
    /// reply replaces the reference, so a caller that kept the old object won't see new data.
    /// </summary>
    private TeamInfoVO mTeamInfoVO = new TeamInfoVO();
    /// <summary>
    /// Set only by the team shop reply; zero until that reply succeeds.
    /// </summary>
    private int mTeamCoin;
    private List<TeamStoreRoleVO> mTeamStoreList = new List<TeamStoreRoleVO>();
    /// <summary>
    /// This and the four counters below are all set together by the donate info reply and stay zero
    /// until it succeeds.
    /// </summary>
    private int mTeamItemMax;
    private int mTeamItemCur;
    private int mTeamDonateLeft;
    private int mTeamDonateGXZMax;
    private int mTeamDonateGXZCur;
    /// <summary>
    /// Cleared and refilled by the apply list reply; each entry starts with isHandle false.
    /// </summary>
    private List<ApplyInfoVO> mApplyInfoList = new List<ApplyInfoVO>();

    /// <summary>
    /// lastRoleId and laststate remember the vice leader ask, because its reply handler applies
    /// them rather than reading the change from the reply. Both return to zero after any reply,
    /// success or not.
    /// </summary>
    private long lastRoleId;
    private int laststate;
    /// <summary>
    /// Item id from the last shop purchase ask, echoed in the success notification and reset to
    /// zero after the reply.
    /// </summary>
    private int lastbuyId;
    /// <summary>
    /// Team id from the last apply or cancel-apply ask. The two asks share it, so the most recent
    /// of them decides which id both replies report.
    /// </summary>
    private long handleTeamId;
    private static Dictionary<string, int> fd;
    /// <summary>
    /// Returned by NotificationList; each entry here has a matching case in NotifyHandler.
    /// </summary>
    System.Collections.Generic.IList<string> _noticeList = new string[] {
        RemoteNotification.CreateTeamBack,
        RemoteNotification.RandomTeamBack,
        RemoteNotification.ApplyTeamBack,
        RemoteNotification.CancelApplyTeamBack,
        RemoteNotification.ExitTeamBack,
        RemoteNotification.RemoveTeamBack,
        RemoteNotification.InviteTeamBack,
        RemoteNotification.InviteResultBack,
        RemoteNotification.SendInviteResult,
        RemoteNotification.GetTeamInterfaceBack,
        RemoteNotification.GetTeamShopBack,
        RemoteNotification.BuyTeamShopBack,
        RemoteNotification.GetTeamBattleGroupBack,
        RemoteNotification.ChangeNoticeBack,
        RemoteNotification.PushTeamMessageResult,
        RemoteNotification.GetTeamCode,
        RemoteNotification.TeamPicUploadSuccess,
        RemoteNotification.SetViceleaderBack,
        RemoteNotification.GetTeamMonthRankBack,
        RemoteNotification.GetTeamRoleRankBack,
        RemoteNotification.GetTeamTaskBack,
        RemoteNotification.GetTeamSumRankBack,
        RemoteNotification.GetTeamByNameBack,
        RemoteNotification.GetTeamTaskRewardBack,
        RemoteNotification.DeleteTeamPicBack,
        RemoteNotification.GetApplyListBack,
        RemoteNotification.DeleteTeamValidationBack,
        RemoteNotification.GetTeamDailyRankBack,
        RemoteNotification.ChangeTeamNameBack,
        RemoteNotification.GetTeamByIdBack,
        RemoteNotification.GetCreatTeamInfoBack,
        RemoteNotification.GuideDonateBack,
        RemoteNotification.GetGuideDonateInfoBack,
        RemoteNotification.ChangeTailAsk,
        RemoteNotification.SetGuideApplyStateBack,
        RemoteNotification.TransferTeamLeaderBack,
        RemoteNotification.GetTransferCodeBack,
	};
    #endregion

    /// <summary>
    /// Registers with the facade as a responder when constructed, so no separate setup call is
    /// needed before replies can reach NotifyHandler.
    /// </summary>
    public TeamModel()
    {
        Common.facade.RegisterResponder(this);
    }
    #region

    /// <summary>
    /// This getter and the ones below return the live fields, not copies, so the next matching
    /// reply clears and refills the same list a view may still hold or iterate.
    /// </summary>
    public List<TeamVO> teamList
    {
        get { return mTeamList; }
    }

    public List<TeamVO> teamSelfList
    {
        get { return mTeamSelfList; }
    }

    public List<TeamVO> teamSearchList
    {
        get { return mTeamSearchList; }
    }

    public List<TeamMumberVO> teamMumberList
    {
        get { return mTeamMumberList; }
    }

    public List<TeamTaskVO> teamTaskList
    {
        get { return mTeamTaskList; }
    }

    public TeamInfoVO teamInfoVO
    {
        get { return mTeamInfoVO; }
    }

    public List<TeamStoreRoleVO> teamStoreList
    {
        get { return mTeamStoreList; }
    }

    public List<ApplyInfoVO> applyInfoList
    {
        get { return mApplyInfoList; }
    }

    public int teamCoin
    {
        get { return mTeamCoin; }
    }

    public int teamItemMax
    {
        get { return mTeamItemMax; }
    }

    public int teamItemCur
    {
        get { return mTeamItemCur; }
    }

    public int teamDonateLeft
    {
        get { return mTeamDonateLeft; }
    }

    /// <summary>
    /// Exposes mTeamDonateGXZMax, which the donate info reply fills from its teamExpCount field;
    /// the next getter exposes the daily donate count.
    /// </summary>
    public int teanDonateGXZMax
    {
        get { return mTeamDonateGXZMax; }
    }

    public int teanDonateGXZCur
    {
        get { return mTeamDonateGXZCur; }
    }

    #endregion
    #region notify
    public System.Collections.Generic.IList<string> NotificationList()
	{
		return this._noticeList;
	}
	/// <summary>
	/// Routes on note.Type. The body is cast with as, so a body of another type reaches the handler
	/// as null, and every handler then reads data.ErrorCode. A type with no case is ignored.
	/// </summary>
	public void NotifyHandler(Game.FrameWork.Interfaces.INotification note)
	{
		switch (note.Type) {
		case RemoteNotification.CreateTeamBack:
			this.onCreateTeamBack (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.RandomTeamBack:
			this.onGetTeamListBack (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.ApplyTeamBack:
			this.onApplyTeamBack (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.CancelApplyTeamBack:
			this.onCancelApplyTeamBack (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.ExitTeamBack:
			this.onExitTeamBack (note.Body as RemoteMessageVO);
			break;
		
		case RemoteNotification.RemoveTeamBack:
			this.onRemoveTeamBack (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.InviteTeamBack:
			this.onInviteTeamBack (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.InviteResultBack:
			this.onInviteResultBack (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.SendInviteResult:
			this.onSendInviteResult (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.GetTeamInterfaceBack:
			this.onGetTeamInterfaceBack (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.GetTeamShopBack:
			this.onGetTeamShopBack (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.BuyTeamShopBack:
			this.onBuyTeamShopBack (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.GetTeamBattleGroupBack:
			this.onGetTeamBattleGroupBack (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.ChangeNoticeBack:
			this.onChangeNoticeBack (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.PushTeamMessageResult:
			this.onPushTeamMessageResult (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.GetTeamCode:
			this.omGetTeamCode (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.TeamPicUploadSuccess:
			this.onTeamPicUploadSuccess (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.SetViceleaderBack:
			this.onSetViceleaderBack (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.GetTeamMonthRankBack:
			this.onGetTeamMonthRankBack (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.GetTeamRoleRankBack:
			this.onGetTeamRoleRankBack (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.GetTeamTaskBack:
			this.onGetTeamTaskBack (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.GetTeamSumRankBack:
			this.onGetTeamSumRankBack (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.GetTeamByNameBack:
			this.onGetTeamByNameBack (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.GetTeamTaskRewardBack:
			this.onGetTeamTaskRewardBack (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.DeleteTeamPicBack:
			this.onDeleteTeamPicBack (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.GetApplyListBack:
			this.onGetApplyListBack (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.DeleteTeamValidationBack:
			this.onDeleteTeamValidationBack (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.GetTeamDailyRankBack:
			this.onGetTeamDailyRankBack (note.Body as RemoteMessageVO);
			break;		
		case RemoteNotification.ChangeTeamNameBack:
			this.onChangeTeamNameBack (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.GetTeamByIdBack:
			this.onGetTeamByIdBack (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.GetCreatTeamInfoBack:
			this.onGetCreatTeamInfoBack (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.GuideDonateBack:
			this.onGuideDonateBack (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.GetGuideDonateInfoBack:
			this.onGetGuideDonateInfoBack (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.ChangeTailAsk:
			this.onChangeTailBack (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.SetGuideApplyStateBack:
			this.onSetGuideApplyStateBack (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.TransferTeamLeaderBack:
			this.onTransferTeamLeaderBack (note.Body as RemoteMessageVO);
			break;
		case RemoteNotification.GetTransferCodeBack:
			this.onGetTransferCodeBack (note.Body as RemoteMessageVO);
			break;
		}	
	}
	#endregion

    #region remote
    /// <summary>
    /// On success it only raises a notification. A nonzero error code produces no notification,
    /// which holds for every handler here except the delete validation, notice change and shop
    /// purchase replies.
    /// </summary>
    private void onGetTransferCodeBack(RemoteMessageVO data)
    {
        GS2CGetTransferCodeBack body = data.MsgData as GS2CGetTransferCodeBack;
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification(TeamNote.MV_TRANSFER_TEAM_LEADER_CODE_SUCC);
        }
    }
    /// <summary>
    /// The reply is handled by onGetTransferCodeBack and only signals success; no data is stored.
    /// </summary>
    public void DoGetTransferCodeAsk()
    {
        Common.gServer.SendMsg(new C2GSGetTransferCodeAsk(),false);
    }

    private void onTransferTeamLeaderBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification(TeamNote.MV_TRANSFER_TEAM_LEADER_SUCC);
        }
    }
    /// <summary>
    /// Sends the target role id with a code string; the reply only raises a success notification.
    /// </summary>
    public void DoTransferTeamLeaderAsk(long roleId, string code)
    {
        Common.gServer.SendMsg(new C2GSTransferTeamLeaderAsk (roleId, code), false);
    }

    /// <summary>
    /// Copies the state from the reply into the current teamInfoVO before notifying, so listeners
    /// reading teamInfoVO see the server's value rather than the one passed to DoSetTeamApplyState.
    /// </summary>
    private void onSetGuideApplyStateBack(RemoteMessageVO data)
    {
        GS2CSetGuideApplyStateBack body = data.MsgData as GS2CSetGuideApplyStateBack;
        if (data.ErrorCode == 0)
        {
            teamInfoVO.teamApplyState = body.state;
            Common.facade.SendNotification(TeamNote.MV_SET_GUIDE_APPLY_STATE_SUCC);
        }
    }
    private void onChangeTailBack(RemoteMessageVO data)
    {
        GS2CChangeTailAsk body = data.MsgData as GS2CChangeTailAsk;
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification(TeamNote.MV_CHANGE_TAIL_SUCC);
        }
    }

    /// <summary>
    /// The reply is handled by onChangeTailBack, which stores nothing and only notifies on success.
    /// </summary>
    public void DoChangeTailAsk(int id)
    {
        Common.gServer.SendMsg(new C2GSChangeTailAsk (id),false);
    }

    /// <summary>
    /// Overwrites all five donate counters from one reply, so the getters always show values from
    /// the same server snapshot.
    /// </summary>
    private void onGetGuideDonateInfoBack(RemoteMessageVO data)
    {
        GS2CGetGuideDonateInfoBack body = data.MsgData as GS2CGetGuideDonateInfoBack;
        if (data.ErrorCode == 0)
        {
            //资源
            mTeamDonateLeft = body.zuanshiCount;
            // The current and maximum item amounts come from the reply's cailiaoValue and
            // cailiaoShangxian fields.
            mTeamItemCur = body.cailiaoValue;
            mTeamItemMax = body.cailiaoShangxian;

            mTeamDonateGXZCur = body.dailyDonateCount;
            mTeamDonateGXZMax = body.teamExpCount;
            Common.facade.SendNotification(TeamNote.MV_GET_GUIDE_DONATE_INFO_SUCC);
        }
    }

    public void DoGetGuideDonateInfoAsk()
    {
        Common.gServer.SendMsg(new C2GSGetGuideDonateInfoAsk (),false);
    }

    /// <summary>
    /// Results go to listeners only through the notification body, not into model fields.
    /// </summary>
    private void onGuideDonateBack(RemoteMessageVO data)
    {
        GS2CGuideDonateBack body = data.MsgData as GS2CGuideDonateBack;
        if (data.ErrorCode == 0)
        {
            // Each value is converted to a string before going into the table, unlike the creation
            // info reply, which stores values as received. Listeners of this notification must
            // parse the values back.
            Hashtable tempHash = new Hashtable();
            tempHash["baoji"] = body.state.ToString();
            tempHash["gxb"] = body.teamCoin.ToString();
            tempHash["gxz"] = body.teamExp.ToString();
            
            Common.facade.SendNotification(TeamNote.MV_GET_GUIDE_DONATE_SUCC,tempHash);
        }
    }

    public void DoGuideDonateAsk(int type,List<StItemInfo> lists)
    {
        Common.gServer.SendMsg(new C2GSGuideDonateAsk (type,lists),false);
    }

    /// <summary>
    /// Passes the reply's five values to listeners in a Hashtable keyed by the field names, storing
    /// nothing in the model.
    /// </summary>
    private void onGetCreatTeamInfoBack(RemoteMessageVO data)
    {
        GS2CGetCreatTeamInfoBack body = data.MsgData as GS2CGetCreatTeamInfoBack;
        if (data.ErrorCode == 0)
        {
            Hashtable tempHash = new Hashtable();
            tempHash["lvState"] = body.lvState;
            tempHash["rankState"] = body.rankState;
            tempHash["type"] = body.type;
            tempHash["lv"] = body.lv;
            tempHash["duanwei"] = body.duanwei;


            Common.facade.SendNotification(TeamNote.MV_GET_CREAT_TEAM_INFO_SUCC,tempHash);
        }
    }

    /// <summary>
    /// Its reply is handled by onGetCreatTeamInfoBack.
    /// </summary>
    public void DoGetCreatTeamInfoAsk()
    {
        Common.gServer.SendMsg(new C2GSGetCreatTeamInfoAsk(),false);
    }

    private void onChangeTeamNameBack(RemoteMessageVO data)
    {
        GS2CChangeTeamNameBack body = data.MsgData as GS2CChangeTeamNameBack;
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification(TeamNote.MV_CHANGE_TEAM_NAME_SUCC);
        }
    }

    /// <summary>
    /// On success the reply only notifies; the new name is not written to teamInfoVO here.
    /// </summary>
    public void DoChangeTeamNameAsk(string teamName)
    {
        Common.gServer.SendMsg(new C2GSChangeTeamNameAsk (teamName),false);
    }

    /// <summary>
    /// Replaces the member list with the daily ranking, so after this reply teamMumberList no
    /// longer holds the member rank data, and the reverse.
    /// </summary>
    private void onGetTeamDailyRankBack(RemoteMessageVO data)
    {
        GS2CGetTeamDailyRankBack body = data.MsgData as GS2CGetTeamDailyRankBack;
        if (data.ErrorCode == 0)
        {
            mTeamMumberList.Clear();
            for (int i = 0; i < body.teamExpRank.Count; i ++)
            {
                mTeamMumberList.Add(TeamMumberVO.Parse(body.teamExpRank[i]));
            }
            Common.facade.SendNotification(TeamNote.MV_GET_TEAM_DAILY_RANK_SUCC);
        }
    }

    public void DoGetTeamDailyRankAsk()
    {
        Common.gServer.SendMsg(new C2GSGetTeamDailyRankAsk(),false);
    }

    /// <summary>
    /// One of the three handlers that also signal failure, so a view waiting on this check always
    /// gets an answer.
    /// </summary>
    private void onDeleteTeamValidationBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification(TeamNote.MV_DELETE_TEAM_VALIDATION_SUCC);
        }
        else
        {
            Common.facade.SendNotification(TeamNote.MV_DELETE_TEAM_VALIDATION_FAIL);
        }
    }

    public void DoDeleteTeamValidationAsk()
    {
        Common.gServer.SendMsg(new C2GSDeleteTeamValidationAsk (),false);
    }

    /// <summary>
    /// Rebuilds the applicant list from scratch; any isHandle marks set on the previous entries are
    /// lost.
    /// </summary>
    private void onGetApplyListBack(RemoteMessageVO data)
    {
        GS2CGetApplyListBack body = data.MsgData as GS2CGetApplyListBack;
        if (data.ErrorCode == 0)
        {
            mApplyInfoList.Clear();
            for (int i = 0; i < body.applyList.Count; i ++)
            {
                ApplyInfoVO temp =  ApplyInfoVO.Parse(body.applyList[i]);
                mApplyInfoList.Add(temp);
            }
            Common.facade.SendNotification(TeamNote.MV_GET_APPLY_LIST_SUCC);
        }
    }

    public void DoGetApplyListAsk()
    {
        Common.gServer.SendMsg(new C2GSGetApplyListAsk (),false);
    }

    private void onDeleteTeamPicBack(RemoteMessageVO data)
    {
        GS2CDeleteTeamPicBack body = data.MsgData as GS2CDeleteTeamPicBack;
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification(TeamNote.MV_DELETE_TEAM_PIC_SUCC);
        }
    }

    public void DoDeleteTeamPicAsk(string picId)
    {
        Common.gServer.SendMsg(new C2GSDeleteTeamPicAsk(picId),false);
    }

    /// <summary>
    /// Only notifies on success; the task list is not refreshed here, so teamTaskList keeps its
    /// earlier content until DoGetTeamTaskAsk is answered.
    /// </summary>
    private void onGetTeamTaskRewardBack(RemoteMessageVO data)
    {
        GS2CGetTeamTaskRewardBack body = data.MsgData as GS2CGetTeamTaskRewardBack;
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification(TeamNote.MV_GET_TEAM_TASK_REWARD_SUCC);
        }
    }

    public void DoGetTeamTaskRewardAsk(int id)
    {
        Common.gServer.SendMsg(new C2GSGetTeamTaskRewardAsk (id),false);
    }

    /// <summary>
    /// Parses every returned team into the search list. An empty reply still clears the list and
    /// notifies, leaving the view with no results.
    /// </summary>
    private void onGetTeamByIdBack(RemoteMessageVO data)
    {
        GS2CGetTeamByIdBack body = data.MsgData as GS2CGetTeamByIdBack;
        if (data.ErrorCode == 0)
        {
            mTeamSearchList.Clear();
            for (int i = 0; i < body.teamInfo.Count; i ++)
            {
                TeamVO temp =  TeamVO.Parse(body.teamInfo[i]);
                mTeamSearchList.Add(temp);
            }
            Common.facade.SendNotification(TeamNote.MV_SEARCH_TEAM_SUCC);
        }
    }

    public void DoGetTeamByIdAsk(long id)
    {
        Common.gServer.SendMsg(new C2GSGetTeamByIdAsk (id),false);
    }

    /// <summary>
    /// Behaves the same as the by-id handler and raises the same notification.
    /// </summary>
    private void onGetTeamByNameBack(RemoteMessageVO data)
    {
        GS2CGetTeamByNameBack body = data.MsgData as GS2CGetTeamByNameBack;
        if (data.ErrorCode == 0)
        {
            mTeamSearchList.Clear();
            for (int i = 0; i < body.teamInfo.Count; i ++)
            {
                TeamVO temp =  TeamVO.Parse(body.teamInfo[i]);
                mTeamSearchList.Add(temp);
            }
            Common.facade.SendNotification(TeamNote.MV_SEARCH_TEAM_SUCC);
        }
    }
   
    public void DoGetTeamByNameAsk(string teamname)
    {
        Common.gServer.SendMsg(new C2GSGetTeamByNameAsk (teamname),false);
    }

    /// <summary>
    /// Both lists are cleared before either loop runs, so a reply with no mine entries leaves
    /// teamSelfList empty instead of keeping stale entries.
    /// </summary>
    private void onGetTeamSumRankBack(RemoteMessageVO data)
    {
        GS2CGetTeamSumRankBack body = data.MsgData as GS2CGetTeamSumRankBack;
        if (data.ErrorCode == 0)
        {
            mTeamList.Clear();
            mTeamSelfList.Clear();
            for (int i = 0; i < body.sumRank.Count;i ++)
            {
                TeamVO temp = TeamVO.Parse(body.sumRank [i]);
                mTeamList.Add(temp);
            }
            for (int i = 0; i < body.minesumRank.Count; i ++)
            {
                TeamVO temp = TeamVO.Parse(body.minesumRank [i]);
                mTeamSelfList.Add(temp);
            }
            Common.facade.SendNotification(TeamNote.MV_GET_ALL_TEAM_LIST_SUCC);
        }
    }

    public void DoGetTeamSumRankAsk()
    {
        Common.gServer.SendMsg(new C2GSGetTeamSumRankAsk(),false);
    }

    /// <summary>
    /// Replaces the task list in the order the server sent the tasks.
    /// </summary>
    private void onGetTeamTaskBack(RemoteMessageVO data)
    {
        GS2CGetTeamTaskBack body = data.MsgData as GS2CGetTeamTaskBack;
        if (data.ErrorCode == 0)
        {
            mTeamTaskList.Clear();
            for (int i = 0; i < body.teamTask.Count;i ++)
            {
                TeamTaskVO temp = TeamTaskVO.Parse(body.teamTask [i]);
                mTeamTaskList.Add(temp);
            }
            Common.facade.SendNotification(TeamNote.MV_GET_TEAM_TASK_SUCC);
        }
    }

    public void DoGetTeamTaskAsk()
    {
        Common.gServer.SendMsg(new C2GSGetTeamTaskAsk(),false);
    }

    /// <summary>
    /// Refills teamMumberList with the member ranking, replacing any daily ranking loaded earlier.
    /// </summary>
    private void onGetTeamRoleRankBack(RemoteMessageVO data)
    {
        GS2CGetTeamRoleRankBack body = data.MsgData as GS2CGetTeamRoleRankBack;
        if (data.ErrorCode == 0)
        {
            mTeamMumberList.Clear();
            for (int i =0; i < body.roleRank.Count; i ++)
            {
                TeamMumberVO temp = TeamMumberVO.Parse(body.roleRank[i]);
                mTeamMumberList.Add(temp);
            }
            Common.facade.SendNotification(TeamNote.MV_TEAM_ROLE_RANK_SUCC);
        }
    }

    public void DoGetTeamRoleRankAsk()
    {
        Common.gServer.SendMsg(new C2GSGetTeamRoleRankAsk(),false);
    }

    /// <summary>
    /// Same shape as the total rank handler, but it raises the month list notification, so
    /// listeners can tell which ranking now fills teamList.
    /// </summary>
    private void onGetTeamMonthRankBack(RemoteMessageVO data)
    {
        GS2CGetTeamMonthRankBack body = data.MsgData as GS2CGetTeamMonthRankBack;
        if (data.ErrorCode == 0)
        {
            mTeamList.Clear();
            mTeamSelfList.Clear();
            for (int i = 0; i < body.monthRank.Count;i ++)
            {
                TeamVO temp = TeamVO.Parse(body.monthRank [i]);
                mTeamList.Add(temp);
            }
            for (int i = 0; i < body.mineMonthRank.Count; i ++)
            {
                TeamVO temp = TeamVO.Parse(body.mineMonthRank [i]);
                mTeamSelfList.Add(temp);
            }
            Common.facade.SendNotification(TeamNote.MV_GET_MONTH_TEAM_LIST_SUCC);
        }
    }

    public void DoGetTeamMonthRankAsk()
    {
        Common.gServer.SendMsg(new C2GSGetTeamMonthRankAsk(),false);
    }
    /// <summary>
    /// Example: DoSetViceleaderAsk(42, 1) stores 42 and 1. On success, the member whose roleId is
    /// 42 gets teamjob 2, while a stored state of 0 or any other value sets it to 0.
    /// </summary>
    private void onSetViceleaderBack(RemoteMessageVO data)
    {
        GS2CSetViceleaderBack body = data.MsgData as GS2CSetViceleaderBack;
        if (data.ErrorCode == 0)
        {
            // If no member matches, temp ends as the last member scanned, unchanged, or null when
            // the list is empty, and that value is what the notification carries.
            TeamMumberVO temp = null;
            for (int i =0; i < mTeamMumberList.Count;i ++)
            {
                temp = mTeamMumberList[i];
                if (temp.roleId == lastRoleId)
                {
                    if (laststate == 1)
                    {
                        temp.teamjob = 2;
                    }
                    else
                    {
                        temp.teamjob = 0;
                    }
                    break;
                }
            }
            Common.facade.SendNotification(TeamNote.MV_SET_VICELEADER_SUCC,temp);
        }
        // The reset runs on failure too, so a later reply cannot apply these values to a member.
        lastRoleId = 0;
        laststate = 0;
    }

    /// <summary>
    /// The values must be stored before sending, because the reply handler reads them instead of
    /// data from the reply.
    /// </summary>
    public void DoSetViceleaderAsk(long roleId,int state)
    {
        lastRoleId = roleId;
        laststate = state;
        Common.gServer.SendMsg(new C2GSSetViceleaderAsk(roleId,state),false);
    }

    /// <summary>
    /// Only notifies on success; teamInfoVO is not updated with the new picture here.
    /// </summary>
    private void onTeamPicUploadSuccess(RemoteMessageVO data)
    {
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification(TeamNote.MV_TEAM_PIC_UPLOAD_SUCCESS_SUCC);
        }
    }

    /// <summary>
    /// Sends the file id after the upload elsewhere has finished; the reply arrives as
    /// TeamPicUploadSuccess.
    /// </summary>
    public void DoTeamPicUploadSuccessAsk(string fileId)
    {
        Common.gServer.SendMsg(new C2GSTeamPicUploadSuccess (fileId),false);
    }

    /// <summary>
    /// Stores appId and sign on Common before notifying, so listeners of the notification can read
    /// them. The team id travels as the notification body.
    /// </summary>
    private void omGetTeamCode(RemoteMessageVO data)
    {
        GS2CGetTeamCode body = data.MsgData as GS2CGetTeamCode;
        if (data.ErrorCode == 0)
        {
            Common.AccessAppId = body.appId;
            Common.AccessKeySign = body.sign;
            Common.facade.SendNotification(TeamNote.MV_TEAM_GET_CHANGE_PICCODE_SUCC,body.teamId);
        }
    }

    public void DoGetTeamCodeAsk()
    {
        Common.gServer.SendMsg(new C2GSGetTeamCode(),false);
    }

    /// <summary>
    /// No ask in this class produces this message. It forwards body.result unchanged as the body of
    /// the team info change notification.
    /// </summary>
    private void onPushTeamMessageResult(RemoteMessageVO data)
    {
        GS2CPushTeamMessageResult body = data.MsgData as GS2CPushTeamMessageResult;
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification(TeamNote.MV_TEAM_INFO_CHANGE,body.result);
        }
    }

    /// <summary>
    /// Sends a distinct failure notification, so the notice editor can react to a rejected notice.
    /// </summary>
    private void onChangeNoticeBack(RemoteMessageVO data)
    {
        GS2CChangeNoticeBack body = data.MsgData as GS2CChangeNoticeBack;
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification(TeamNote.MV_CHANGE_NOTICE_SUCC);

        }
        else
        {
            Common.facade.SendNotification(TeamNote.MV_CHANGE_NOTICE_FAIL);
        }
    }

    public void DoChangeNoticeAsk(string notice)
    {
        Common.gServer.SendMsg(new C2GSChangeNoticeAsk(notice),false);
    }

    /// <summary>
    /// Only notifies; the battle group data in the reply is not stored in the model.
    /// </summary>
    private void onGetTeamBattleGroupBack(RemoteMessageVO data)
    {
        GS2CGetTeamBattleGroupBack body = data.MsgData as GS2CGetTeamBattleGroupBack;
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification(TeamNote.MV_GET_TEAM_BATTLE_GROUP_SUCC);
        }
    }

    public void DoGetTeamBattleGroupAsk()
    {
        Common.gServer.SendMsg(new C2GSGetTeamBattleGroupAsk(),false);
    }

    /// <summary>
    /// Success carries the id stored by DoBuyTeamShopAsk, so listeners learn which item was bought,
    /// while the failure note carries no id. The stored id is cleared after either outcome.
    /// </summary>
    private void onBuyTeamShopBack(RemoteMessageVO data)
    {
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification(TeamNote.MV_BUY_TEAM_SHOP_SUCC,lastbuyId);
        }
        else
        {
            Common.facade.SendNotification(TeamNote.MV_BUY_TEAM_SHOP_FAIL);
        }
        lastbuyId = 0;
    }

    public void DoBuyTeamShopAsk(int id)
    {
        lastbuyId = id;
        Common.gServer.SendMsg(new C2GSBuyTeamShopAsk(id),false);
    }

    /// <summary>
    /// The coin count and shop list are rebuilt together from one reply.
    /// </summary>
    private void onGetTeamShopBack(RemoteMessageVO data)
    {
        GS2CGetTeamShopBack body = data.MsgData as GS2CGetTeamShopBack;
        if (data.ErrorCode == 0)
        {
            mTeamCoin = body.teamCoin;
            mTeamStoreList.Clear();
            // Maps each spore id to its time string; if an id repeats, the later entry's time
            // wins.
            Dictionary<int, string> dic = new Dictionary<int, string>();
            for (int i =  0; i < body.spores.Count; i ++)
            {
                StSporeInfo temp = body.spores[i];
                dic[temp.id] = temp.time;
            }
            // Builds one entry per item in the static shop table, in that dictionary's enumeration
            // order, so spore ids missing from the table are dropped. For example, with spores for
            // ids 3 and 7, entries 3 and 7 get lefttime and isGet true, and every other entry
            // keeps what Parse gave it.
            foreach (TeamShopStaticVO item in StaticDataModel.mStaticTeamShopDic.Values)
            {
                TeamStoreRoleVO role = TeamStoreRoleVO.Parse(item);
                if (dic.ContainsKey(role.id))
                {
                    role.lefttime = dic[role.id];
                    role.isGet = true;
                }
                mTeamStoreList.Add(role);
            }
            Common.facade.SendNotification(TeamNote.MV_GET_TEAM_SHOP_SUCC);
        }
    }

    public void DoGetTeamShopAsk()
    {
        Common.gServer.SendMsg(new C2GSGetTeamShopAsk(),false);

    }

    /// <summary>
    /// Replaces mTeamInfoVO with a newly parsed object rather than updating the existing one.
    /// </summary>
    private void onGetTeamInterfaceBack(RemoteMessageVO data)
    {
        GS2CGetTeamInterfaceBack body = data.MsgData as GS2CGetTeamInterfaceBack;
        if (data.ErrorCode == 0)
        {
            mTeamInfoVO = TeamInfoVO.Parse(body.teamInterface);
            Common.facade.SendNotification(TeamNote.MV_GET_TEAM_INTERFACE_SUCC);
        }
    }

    public void DoGetTeamInterfaceAsk()
    {
        Common.gServer.SendMsg(new C2GSGetTeamInterfaceAsk(),false);
    }

    /// <summary>
    /// Shows a tip directly instead of raising a notification. A state of 0 picks the
    /// msg_handle_state_0 text, and any other value picks msg_handle_state_1.
    /// </summary>
    private void onSendInviteResult(RemoteMessageVO data)
    {
        GS2CSendInviteResult body = data.MsgData as GS2CSendInviteResult;
        if (data.ErrorCode == 0)
        {
            string result = body.state == 0 ? Lang.Get("msg_handle_state_0") : Lang.Get("msg_handle_state_1");
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("msg_handle_tip", body.nickname, result));
        }
    }
    private void onInviteResultBack(RemoteMessageVO data)
    {
        GS2CInviteResultBack body = data.MsgData as GS2CInviteResultBack;
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification(TeamNote.MV_INVITE_RESULT_SUCC);
        }
    }

    /// <summary>
    /// The message constructor takes state before roleId, the reverse of this method's parameter
    /// order.
    /// </summary>
    public void DoInviteResultAsk(long roleId, int state)
    {
        Common.gServer.SendMsg(new C2GSInviteResultAsk(state, roleId),false);
    }

    private void onInviteTeamBack(RemoteMessageVO data)
    {
        GS2CInviteTeamBack body = data.MsgData as GS2CInviteTeamBack;
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification(TeamNote.MV_INVITE_TEAM_SUCC);
        }
    }

    public void DoInviteTeamAsk(long roleId)
    {
        Common.gServer.SendMsg(new C2GSInviteTeamAsk (roleId),false);
    }

    /// <summary>
    /// Success raises MV_REMOTE_TEAM_SUCC; teamMumberList is not edited here, so a view must
    /// refresh it itself.
    /// </summary>
    private void onRemoveTeamBack(RemoteMessageVO data)
    {
        GS2CRemoveTeamBack body = data.MsgData as GS2CRemoveTeamBack;
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification(TeamNote.MV_REMOTE_TEAM_SUCC);
        }
    }

    public void DoRemoveTeamAsk(long roleId)
    {
        Common.gServer.SendMsg(new C2GSRemoveTeamAsk (roleId),false);
    }

    /// <summary>
    /// Only notifies; the model's team data stays as it was until another reply replaces it.
    /// </summary>
    private void onExitTeamBack(RemoteMessageVO data)
    {
        GS2CExitTeamBack body = data.MsgData as GS2CExitTeamBack;
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification(TeamNote.MV_EXIT_TEAM_SUCC);
        }
    }

    /// <summary>
    /// The code argument is optional and passed to the message as given.
    /// </summary>
    public void DoExitTeamAsk(string code = "")
    {
        Common.gServer.SendMsg(new C2GSExitTeamAsk (code),false);
    }

    /// <summary>
    /// Reports handleTeamId, the value stored by the most recent apply or cancel ask, not an id
    /// read from the reply.
    /// </summary>
    private void onCancelApplyTeamBack(RemoteMessageVO data)
    {
        GS2CCancelApplyTeamBack body = data.MsgData as GS2CCancelApplyTeamBack;
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification(TeamNote.MV_CANCEL_APPLY_TEAM_SUCC, handleTeamId);
        }
    }

    /// <summary>
    /// handleTeamId is set right after sending. A second apply or cancel ask before this reply
    /// arrives overwrites it, so the reply then reports the later id.
    /// </summary>
    public void DoCancelApplyTeamAsk(long teamId)
    {
        Common.gServer.SendMsg(new C2GSCancelApplyTeamAsk (teamId),false);
        handleTeamId = teamId;
    }

    /// <summary>
    /// Like the cancel handler, it reports the stored handleTeamId on success.
    /// </summary>
    private void onApplyTeamBack(RemoteMessageVO data)
    {
        GS2CApplyTeamBack body = data.MsgData as GS2CApplyTeamBack;
        if (data.ErrorCode == 0)
        {
            Common.facade.SendNotification(TeamNote.MV_APPLY_TEAM_BACK_SUCC, handleTeamId);
        }
    }

    public void DoApplyTeamAsk(long teamId)
    {
        Common.gServer.SendMsg(new C2GSApplyTeamAsk(teamId),false);
		handleTeamId = teamId;

    }

    /// <summary>
    /// Only notifies; no team data is loaded here, so the interface must be fetched with
    /// DoGetTeamInterfaceAsk.
    /// </summary>
    private void onCreateTeamBack(RemoteMessageVO data)
    {
        GS2CCreateTeamBack body = data.MsgData as GS2CCreateTeamBack;
        if (data.ErrorCode == 0)
        {

            Common.facade.SendNotification(TeamNote.MV_CREATE_TEAM_SUCC);
        }
    }

    public void DoCreateTeamAsk(string teamname,string notice,int type)
    {
        Common.gServer.SendMsg(new C2GSCreateTeamAsk (teamname,notice,type),false);
    }

    /// <summary>
    /// Handles the random team reply and fills teamList from it.
    /// </summary>
    private void onGetTeamListBack(RemoteMessageVO data)
    {
        GS2CRandomTeamBack body = data.MsgData as GS2CRandomTeamBack;
        if (data.ErrorCode == 0)
        {
            // Clears only mTeamList, so teamSelfList keeps any entries from an earlier rank reply.
            mTeamList.Clear();
            for (int i = 0; i < body.teamInfo.Count; i ++)
            {
                TeamVO temp =  TeamVO.Parse(body.teamInfo[i]);
                mTeamList.Add(temp);
            }
            Common.facade.SendNotification(TeamNote.MV_GET_TEAM_LIST_SUCC);
        }
    }

    public void DoGetTeamListAsk()
    {
        Common.gServer.SendMsg(new C2GSRandomTeamAsk(),false);
    }

    /// <summary>
    /// Its reply is handled by onSetGuideApplyStateBack, which writes the state from the reply into
    /// teamInfoVO.
    /// </summary>
    public void DoSetTeamApplyState(int state)
    {	
        Common.gServer.SendMsg(new C2GSSetGuideApplyStateAsk(state),false);
    }
    #endregion
}
/// <summary>
/// View object for one applicant. isHandle is the only field not taken from the server record, and
/// Parse always sets it false.
/// </summary>
public class ApplyInfoVO
{
    public long roleId;
    public string nickname = string.Empty;
    public int picId;
    public string diyPicId = string.Empty;
    public int score;
    public int title;
    public int sex;
    public int lv;
    public bool isHandle;

    public ApplyInfoVO()
    {

    }

    /// <summary>
    /// Copies the record field by field into a new object each time, so editing the result does not
    /// touch the record.
    /// </summary>
    public static ApplyInfoVO Parse(StApplyInfo st)
    {
        ApplyInfoVO info = new ApplyInfoVO();
        info.roleId = st.roleId;
        info.nickname = st.nickname;
        // picId takes the record's diyPicId, and diyPicId takes cosDiyPicId, so the picture fields
        // do not match the record's names one to one.
        info.picId = st.diyPicId;
        info.diyPicId = st.cosDiyPicId;
        info.score = st.score;
        info.title = st.title;
        info.sex = st.sex;
        info.lv = st.lv;
        info.isHandle = false;
        return info;
    }
}
