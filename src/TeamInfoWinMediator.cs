/*
 * Drives the guild info window. Awake fetches the TeamModel, InfoModel and ChatModel from the
 * facade and binds each button to a handler that opens a popup, switches window or sends a
 * notification. OnShow empties the task grid, requests the task list and refreshes the apply and
 * chat badges. The task reply fills the grid and then requests the guild info, and the info reply
 * fills every label, the avatar and the role-based buttons. Most other success notifications only
 * request the guild info again, so the labels are redrawn from that one handler.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Game.FrameWork;
using Game.FrameWork.Interfaces;

///<summary>
///	行会信息窗口控制器
///</summary>
public class TeamInfoWinMediator : GWindow, INoticeResponder
{	
	///行会名称
	public UILabel m_txt_name;
	///行会等级 
	public UILabel m_txt_lv;
	///行会排名
	public UILabel m_txt_rank;
	///本月行会贡献
	public UILabel m_txt_zdgx;
	///会长
	public UILabel m_txt_zddz;
	///行会总成员数
	public UILabel m_txt_cysl;
	///行会公告
	public UILabel m_txt_notice;
	///行会任务
	public UIGrid m_task_grid;

	///进入本会
	public GameObject m_btn_other;
	///退出本会
	public GameObject m_btn_quit;
	///行会商店
	public GameObject m_btn_store;
	///行会成员
	public GameObject m_btn_mumber;
	///退出
	public GameObject m_btn_back;
	///管理行会
	public GameObject m_btn_manager;
	///捐赠
	public GameObject m_btn_donate;
	///申请提示
	public GameObject m_s_apply_tip;
	///行会头像
	public UITexture m_t_avatar;
	///审核中
	public UISprite m_s_shenhe;
	///行会规则
	public GameObject m_btn_desc;
	///行会申请
	public GameObject m_btn_apply;
	///聊天
	public GameObject m_btn_chat;
	/// <summary>
	/// Set from teamInfoVO.jrgx in onTeamInfoSucc.
	/// </summary>
	public UILabel m_txt_jrgx;
	///聊天提示
	public GameObject m_s_chat_tip;
	///信息
	public GameObject m_info_btn;
	///公会币
	public UILabel m_txt_gxb;
	/// <summary>
	/// Role badge container. setAuth shows it only for teamState 1 or 2.
	/// </summary>
	public GameObject m_go_job;
	/// <summary>
	/// setAuth names this sprite "duizhang" for teamState 1 and "fuduiz" for teamState 2.
	/// </summary>
	public UISprite m_s_job;
	///公会币
	public GameObject m_btn_gsx;

	/// <summary>
	/// Looked up by name in Awake and used by every handler, so they must be set before OnShow or
	/// any notification runs.
	/// </summary>
	private TeamModel mTeamModel;
	private InfoModel mInfoModel;
	private ChatModel mChatModel;
	/// <summary>
	/// Returned by NotificationList. NotifyHandler switches on these same strings.
	/// </summary>
	private IList<string> _noticeList = new[]
    { 
		"mv_exit_team_succ",
        "mv_change_notice_succ",
		"mv_get_team_interface_succ",
		"gm_player_team_update",
		"mv_team_info_change",
		"mv_team_pic_upload_success_succ",
		"mv_delete_team_pic_succ",
		"mv_change_team_name_succ",
		"mv_get_guide_donate_succ",
		"mv_get_team_task_succ",
		"gm_player_talk_update",
		"mv_get_chat_list_succ",
		"mv_apply_team_back_succ",
	};
	///构造函数
	public TeamInfoWinMediator():base()
	{
		
	}
    void Awake()
    {
		mTeamModel = Common.facade.RetrieveModel("TeamModel") as TeamModel;
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
		mChatModel = Common.facade.RetrieveModel("ChatModel") as ChatModel;
		// Assigning onClick replaces any handler already on the listener rather than adding to it.
		UIEventListener.Get(m_btn_other).onClick = onOtherClick;
		UIEventListener.Get(m_btn_quit).onClick = onQuitClick;
		UIEventListener.Get(m_btn_store).onClick = onStoreClick;
		UIEventListener.Get(m_btn_mumber).onClick = onMumberClick;
		UIEventListener.Get(m_btn_back).onClick = onBackClick;
		UIEventListener.Get(m_btn_manager).onClick = onManagerClick;
		UIEventListener.Get(m_btn_chat).onClick = onChatClick;
		UIEventListener.Get(m_btn_desc).onClick = onDescClick;
		UIEventListener.Get(m_btn_apply).onClick = onApplyClick; 
		UIEventListener.Get(m_btn_donate).onClick = onDonateClick;
		UIEventListener.Get(m_info_btn).onClick = onInfoClick;
		UIEventListener.Get(m_btn_gsx).onClick = onGxbClick;
		
	}
	///公会币兑换界面
	private void onGxbClick(GameObject go){
		// Opened as a popup, which OnHide closes by name along with the manager and self-info
		// popups.
		Common.ui.OpenPopUpWindow("UI/Team/TeamGXBPop");
	}
    private void onInfoClick(GameObject go)
    {
        // Passes the player's own roleId as the popup data.
        Common.ui.OpenPopUpWindow("UI/Team/SelfTeamInfoPop", mInfoModel.selfRoleVO.roleId);
    }
	private void onDonateClick(GameObject go)
	{
		Common.ui.SwitchWin("UI/Team/TeamDonateUIWin");
	}
	///申请列表
	private void onApplyClick(GameObject go)
	{
		Common.ui.SwitchWin("UI/Team/TeamApplyWin");
	}
	///任务说明
	private void onDescClick(GameObject go)
	{
		Common.ui.OpenPopUpWindow("UI/Team/TeamTaskPop");
	}
	///聊天
	private void onChatClick(GameObject go)
	{
		// Sends a notification instead of opening a window, with EChatTab.team as its body.
		Common.facade.SendNotification("vv_open_chat_win",EChatTab.team);
	}
	///管理行会
	private void onManagerClick(GameObject go)
	{
		Common.ui.OpenPopUpWindow("UI/Team/TeamMangerPOP");
	}
	///行会成员
	private void onMumberClick(GameObject go)
	{
		Common.ui.SwitchWin("UI/Team/TeamMumberWin");
	}
	///行会商店
	private void onStoreClick(GameObject go)
	{
		Common.ui.SwitchWin("UI/Team/TeamStoreUIWin");
	}
	///进入本会
	private void onOtherClick(GameObject go)
	{
		// Goes to TeamWin, the same window that onExitTeamSucc and onSelfTeamInfoChangeSucc switch
		// to.
		Common.ui.SwitchWin("UI/Team/TeamWin");
	}
	///退出主场景
	private void onBackClick(GameObject go)
	{
		string winName = "UI/Main/MainUIWin";
      	Common.ui.SwitchWin(winName);
	}
	///退出本会
	private void onQuitClick(GameObject go)
	{
        // teamState 1 gets QuitCodePop instead of the confirm alert. setAuth hides this button for
        // teamState 1, so this branch matters only if the button is clicked before setAuth runs.
        if (mInfoModel.selfRoleVO.teamState == 1)
        {
            Common.ui.OpenPopUpWindow("UI/Team/QuitCodePop");
        }
        else
        {
            Alert.ShowAlert(callQuitBack, Lang.Get("alert_exit_team_tip"));
        }
	}
	///退出本会确定
	private void callQuitBack(int isOk)
	{
		// The alert's callback receives 1 on confirm, and any other value does nothing. The exit
		// request carries an empty string.
		if(isOk == 1)
		{
			mTeamModel.DoExitTeamAsk(String.Empty);
		}
	}
	public IList<string> NotificationList()
    {
        return _noticeList;
    }
    public void NotifyHandler(INotification note)
    {
		// Types that match no case fall through silently. gm_player_talk_update and
		// mv_get_chat_list_succ both only recompute the chat badge.
		switch(note.Type)
        {
        	case "mv_exit_team_succ":
			onExitTeamSucc();
        	break;
        	case "mv_change_notice_succ":
			onChangeNoticeSucc();
        	break;
			case "mv_get_team_interface_succ":
			onTeamInfoSucc();
			break;
			case "gm_player_team_update":
			onTeamInfoChange();
			break;
			case "mv_team_info_change":
			// note.Body must be a boxed int here, or the cast throws.
			onSelfTeamInfoChangeSucc((int)note.Body);
			break;
			case "mv_team_pic_upload_success_succ":
			onUploadSucc();
			break;
			case "mv_delete_team_pic_succ":
			onDeleteTeamPic();
			break;
			case "mv_change_team_name_succ":
			onChangeTeamNameSucc();
			break;
			case "mv_get_guide_donate_succ":
			onGetGuideDonateSucc();
			break;
			case "mv_get_team_task_succ":
			onGetTeamTaskSucc();
			break;
			case "gm_player_talk_update":
			onTalkUpdate();
			break;
			case "mv_get_chat_list_succ":
			onTalkUpdate();
			break;
			
        }
    }
	///获取行会任务成功
	private void onGetTeamTaskSucc()
	{
		// Old items are destroyed first so that repeated replies don't stack duplicates. One
		// TeamTaskItem is then added per entry, in list order, and an empty list leaves the grid
		// empty.
		MyTools.DestroyChildren(m_task_grid.gameObject);
		for(int i = 0;i < mTeamModel.teamTaskList.Count ;i ++)
		{
			TeamTaskItem obj = Common.res.AddChildLocal(m_task_grid.gameObject, "UI/Team/TeamTaskItem").GetComponent<TeamTaskItem>();
			obj.vo = mTeamModel.teamTaskList[i];
		}
		// repositionNow asks the UIGrid to lay out the new children. The info request that follows
		// is what brings the first full refresh after OnShow.
		m_task_grid.repositionNow = true;
		mTeamModel.DoGetTeamInterfaceAsk();
	}
	///获取引导捐赠成功
	private void onGetGuideDonateSucc()
	{
		// The donate, rename, picture and notice handlers all only re-request guild info and never
		// write the labels themselves.
		mTeamModel.DoGetTeamInterfaceAsk();
	}
	///获取修改名字成功
	private void onChangeTeamNameSucc()
	{
		mTeamModel.DoGetTeamInterfaceAsk();
	}
	///删除行会图片
	private void onDeleteTeamPic()
	{
		mTeamModel.DoGetTeamInterfaceAsk();
	}
	///图片上传成功
	private void onUploadSucc()
	{
		mTeamModel.DoGetTeamInterfaceAsk();
	}
	///自己修改行会信息返回
	private void onSelfTeamInfoChangeSucc(int result)
	{
		// Only result 0 closes every popup and returns to TeamWin. Other values are ignored.
		if(result == 0)
		{
			Common.ui.CloseAllPopUpWin();
			Common.ui.SwitchWin("UI/Team/TeamWin");
		}

	}
	///当前玩家的行会信息发生变化
	private void onTeamInfoChange()
	{
        // The apply badge shows whenever gm_player_msg_update is non-zero.
        bool flag = ClientSocketState.gm_player_msg_update == 0 ? false : true;
        m_s_apply_tip.SetActive(flag);
		//转交会长提示
		if(ClientSocketState.gm_player_change_leader_update == 1 )
		{
			// A fresh info request follows the tip so that the labels and role buttons are
			// recomputed in onTeamInfoSucc.
			ClientSocketState.teamChangeLeaderState = 1 ;
			Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("m_team_leader_succ"));
		 	mTeamModel.DoGetTeamInterfaceAsk();
		}
	}
	///获取行会成功
	private void onTeamInfoSucc()
	{
		//行会人数
		m_txt_cysl.text = mTeamModel.teamInfoVO.teamNum;
		//等级
		m_txt_lv.text = Lang.Get("txt_lv_tip") + mTeamModel.teamInfoVO.lv;
		//名字	
		m_txt_name.text = mTeamModel.teamInfoVO.name;
		
		//公告
		m_txt_notice.text = mTeamModel.teamInfoVO.teamNotice;
		
		//工会币
		m_txt_gxb.text = mTeamModel.teamInfoVO.gxb.ToString();
		
		//排名
		if(mTeamModel.teamInfoVO.monthRank == -1)
		{
			// monthRank -1 means unranked and shows a localized placeholder. Any other value, 0
			// included, is printed as a number.
			m_txt_rank.text = Lang.Get("m_txt_rank_none_tip");
		}
		else
		{
			m_txt_rank.text = mTeamModel.teamInfoVO.monthRank.ToString();

		}
		//会长
		m_txt_zddz.text = mTeamModel.teamInfoVO.leaderName;
		
		//本月贡献
		m_txt_zdgx.text = mTeamModel.teamInfoVO.monthExp.ToString();
		//今日贡献
		m_txt_jrgx.text = mTeamModel.teamInfoVO.jrgx.ToString();
		
		// The review badge is hidden first and turned back on only in the
		// leader-with-pending-picture branch, so it doesn't linger from an earlier refresh.
		m_s_shenhe.gameObject.SetActive(false);
		//logo
		if(mInfoModel.selfRoleVO.teamState == 1 && mTeamModel.teamInfoVO.state != 1)
		{
			//会长
			if(mTeamModel.teamInfoVO.diyBeixuanPicId != String.Empty)
			{
				//有备选图片
				Common.imgDownload.SetAsyncImage(mTeamModel.teamInfoVO.diyBeixuanPicId,m_t_avatar);
				// A leader (teamState 1) whose picture state isn't 1 sees the pending
				// diyBeixuanPicId with a badge named from the state; for example, state 2 gives
				// "photo_state_2". Everyone else, and leaders at state 1, see the approved
				// diyPicId. In either branch an empty id falls back to the stock icon for picId.
				m_s_shenhe.spriteName = "photo_state_" + mTeamModel.teamInfoVO.state;
				m_s_shenhe.gameObject.SetActive(true);
			}else
			{
				//官方默认的头像
				Common.res.GetHeadIconPicId(mTeamModel.teamInfoVO.picId,delegate(UnityEngine.Object asset){
	        		// Sets the texture from the callback's asset ("as Texture" gives null for any
	        		// other asset type) and re-activates the avatar object.
	        		m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture; 
	                m_t_avatar.gameObject.SetActive(true);
	      		});
			}
		}else
		{
			//非会长
			if(mTeamModel.teamInfoVO.diyPicId != String.Empty)
			{
				Common.imgDownload.SetAsyncImage(mTeamModel.teamInfoVO.diyPicId,m_t_avatar);
			}else
			{
				//官方默认的头像
				Common.res.GetHeadIconPicId(mTeamModel.teamInfoVO.picId,delegate(UnityEngine.Object asset){
	        		m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture; 
	                m_t_avatar.gameObject.SetActive(true);
	      		});
			}
		}
		// Runs last so the buttons follow the current teamState, for example after a leader
		// handover.
		setAuth();
	}
	///设置权限
	private void setAuth()
	{
		// teamState 1 hides quit and any other value shows it. Values 1 and 2 show manage, apply
		// and the role badge, so 0 or an unknown value gets the plain member view.
		if(mInfoModel.selfRoleVO.teamState == 1)
		{
			m_btn_quit.SetActive(false);
		}else  
		{
			m_btn_quit.SetActive(true);
		}
		
		if(mInfoModel.selfRoleVO.teamState == 1 || mInfoModel.selfRoleVO.teamState == 2)
		{
			m_btn_manager.SetActive(true);
			m_btn_apply.SetActive(true);
			//职位
			m_go_job.SetActive(true);
			m_s_job.spriteName = mInfoModel.selfRoleVO.teamState == 1 ? "duizhang" : "fuduiz";
		}else
		{
			m_btn_apply.SetActive(false);
			m_btn_manager.SetActive(false);
			m_go_job.SetActive(false);
		}
	}
	///修改公告返回
	private void onChangeNoticeSucc()
	{
		mTeamModel.DoGetTeamInterfaceAsk();
	}
	///离开本会返回
	private void onExitTeamSucc()
	{
		Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("exit_team_succ_tip"));
		Common.ui.SwitchWin("UI/Team/TeamWin");
	}

	///窗口打开的时候
    public override void OnShow(object data = null)
    {
        ClientSocketState.teamNewState = 1;
		// These ClientSocketState flags are only read here and never cleared, so a flag left at 1
		// shows its tip again on each open.
		if(ClientSocketState.gm_player_team_update == 1)
		{
			//提示用户审核通过
			Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("m_team_apply_succ"));
		}
		if(ClientSocketState.gm_player_change_leader_update == 1 )
		{
			ClientSocketState.teamChangeLeaderState = 1 ;
			//提示转交会长
			Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("m_team_leader_succ"));
		}
		// setAuth runs first from the cached teamState, so the buttons are right before any reply
		// arrives. The grid is then emptied and the task request sent, which starts the chain to
		// the info refresh.
		setAuth();
		MyTools.DestroyChildren(m_task_grid.gameObject);
		mTeamModel.DoGetTeamTaskAsk();
		onTeamInfoChange();
		///---获取行会聊天-
		onTalkUpdate();
    }
	private void onTalkUpdate()
	{
		// The chat badge shows if the guild-talk flag is non-zero or guildNum is above 0. For
		// example, flag 0 with guildNum 3 still shows it.
		bool flag = ClientSocketState.gm_player_guild_talk_update == 0 ? false : true;
		bool flag1 = mChatModel.guildNum > 0 ? true : false;
		flag = flag || flag1;
		m_s_chat_tip.SetActive(flag);
	}
	
	///关闭窗口
	public override void OnHide()
    {
        // Clears the task items so that a reopened window starts empty, and closes the three
        // popups this window opens. TeamTaskPop is not closed here.
        MyTools.DestroyChildren(m_task_grid.gameObject);
		Common.ui.ClosePopUpWinByName("UI/Team/TeamMangerPOP");
		Common.ui.ClosePopUpWinByName("UI/Team/TeamGXBPop");
		Common.ui.ClosePopUpWinByName("UI/Team/SelfTeamInfoPop");
    }
	
}
