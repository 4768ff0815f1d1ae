/*
 * Profile popup for any player, including the local one, showing the role selected in InfoModel.
 * It offers follow, private chat, watch, join, like and block actions. OnShow clears the widgets,
 * registers for notices and draws from InfoModel.roleInfoVOSelect, and "mv_get_other_role_succ"
 * redraws it. Button handlers send requests through FriendModel, InfoModel, BattleModel or
 * ChatModel, and the matching notices update mvo and the widgets. mvo holds the role being shown;
 * it is assigned only when a selected role with a positive roleId is drawn, and the handlers read
 * it without a null check.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class RankRoleInfoPop : GWindow,INoticeResponder{
	public GameObject m_btn_add;
	public GameObject m_btn_team;
	public GameObject m_btn_follow;
	public GameObject m_btn_follow_over;
	public GameObject m_btn_gz;
	public GameObject m_btn_pm;

	public UITexture m_t_avatar;
	public UILabel m_txt_name;
	public UILabel m_txt_lv;
	public UILabel m_txt_bscs;
	public UILabel m_txt_gjcs;

	public UISprite m_s_sex;

	public UITexture m_t_coutry;
	public UILabel m_txt_Ip;

	public UILabel m_txt_fans;
	public UILabel m_txt_follow;
	public UIGrid m_grid_photo;
	public GameObject m_txt_no_photo;

	public UILabel m_txt_zan;
	public UISprite m_btn_zan;
	public UILabel m_txt_jifen;
	public UILabel m_txt_chenghao;
	public GameObject m_go_chenghao;

	public GameObject m_go_diy_photo;
	public GameObject m_go_sys_photo;
	public UITexture m_t_avatar_diy;

	public GameObject m_btn_panel;
	public GameObject m_btn_self_panel;
	public GameObject m_btn_grxx;

	public GameObject m_btn_pingbi;
	public UILabel m_txt_pingbi;
	public GameObject m_s_pingbi;

	public GameObject m_go_rank;
	public GameObject m_go_no_rank;
	public UILabel m_txt_rank;

	public UILabel m_txt_state;
	public UISprite m_s_room;

	public GameObject m_go_hf;
	
	private FriendModel mFriendModel;
	private InfoModel mInfoModel;
	private BattleModel mBattleModel;
	private TeamModel mTeamModel;
	private RoleInfoVO mvo;
	private ChatModel mChatModel;

	private bool isPingbiing;
	private bool isZaning;

	public UILabel m_txt_flynum;
	private bool isSelfZan = false;
	
	/// <summary>
	/// Each name here needs a case in NotifyHandler; "mv_pingbi_list_option_succ" carries the new
	/// block flag as an int body.
	/// </summary>
	private IList<string> _noticeList = new string[] {
		//显示玩家资料
		"mv_get_other_role_succ",
		//关注/取消关注成功
		"mv_follow_change_succ",
		"mv_begin_play_succ",
		"mv_invite_team_succ",
		//点赞成功
		"mv_dian_zan_succ",
		"mv_dian_zan_fail",
		//屏蔽成功
		"mv_pingbi_list_option_fail",
		"mv_pingbi_list_option_succ",
	};
	
	/// <summary>
	/// Models are fetched and click handlers wired once here, so they stay bound across every show
	/// and hide cycle.
	/// </summary>
	void Awake() {
		mFriendModel = Common.facade.RetrieveModel("FriendModel") as FriendModel;
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
		mBattleModel = Common.facade.RetrieveModel ("BattleModel") as BattleModel;
		mTeamModel = Common.facade.RetrieveModel("TeamModel") as TeamModel;
		mChatModel = Common.facade.RetrieveModel("ChatModel") as ChatModel;

		UIEventListener.Get (m_btn_follow).onClick = onFollowClick;
		UIEventListener.Get (m_btn_follow_over).onClick = onFollowOverClick;
		UIEventListener.Get (m_btn_team).onClick = onTeamClick;
		UIEventListener.Get (m_btn_add).onClick = onAddClick;
		UIEventListener.Get (m_btn_pm).onClick = onPmClick;
		UIEventListener.Get (m_btn_gz).onClick = onGuanZClick;
		UIEventListener.Get (m_btn_zan.gameObject).onClick = onZanClick;

		UIEventListener.Get (m_btn_grxx).onClick = onGrxxClick;

		UIEventListener.Get (m_btn_pingbi).onClick = onPingbiClick;
	}

	// 屏蔽/取消
	private void onPingbiClick(GameObject go){
		if(isPingbiing){
			return;
		}

		// Flips the flag so that 0 becomes 1 and 1 becomes 0; any other value is sent unchanged.
		// The local state only changes in onPingbiListOptSucc, once the result notice arrives.
		int ispingbi = mvo.isPingbi;
		// "item": 0 删除 1 屏蔽
		if(ispingbi == 0){
			ispingbi = 1;
		}else if(ispingbi == 1){
			ispingbi = 0;
		}

		mFriendModel.DoPingbiListOptionAsk(mvo.roleId,ispingbi);
	}
	
	// 跳到个人信息界面
	private void onGrxxClick(GameObject go){
		// Opens the full info window, then closes the social popup.
		Common.ui.SwitchWin("UI/Info/InfoUIWin");
		Common.ui.ClosePopUpWinByName("UI/Social/SocialUIWin");
	}

	// 点赞
	private void onZanClick(GameObject go){
		// On the player's own profile, the like button opens the flower popup instead of sending a
		// like.
		if(mvo.roleId == mInfoModel.selfRoleVO.roleId){
			Common.ui.OpenPopUpWindow("UI/Social/FlowerPop");
		}else{
			if(isZaning)
				return;

			// zanstate 0 sends a like and sets isZaning until a result notice arrives; 1 opens the
			// flower popup; any other value does nothing. isSelfZan makes the next setZan play the
			// +1 animation instead of writing the count at once.
			int optionType = mvo.zanstate;
			// "item":0 加赞１　取消
			if(optionType == 0){
				optionType = 1;

				mInfoModel.DoDianzanAsk(mvo.roleId,optionType);

				isZaning = true;
				isSelfZan = true;
			}else if(optionType == 1){
				// 已经点赞则弹出送花界面
				Common.ui.OpenPopUpWindow("UI/Social/FlowerPop");
			}
		}
	}

	// 观战
	private void onGuanZClick(GameObject go){
		// The stored int roomType is cast to ERoomType for the watch request, while
		// DoJoinBattleAsk takes it as a plain int.
		mBattleModel.DoWatchGameAsk(mvo.roleId,(ERoomType)mvo.roomType);
	}

	// 私聊
	private void onPmClick(GameObject go){
		// The chat target and its entry are set before the notice, so the chat window opens on the
		// private tab with this role.
		mChatModel.pmRoleId = mvo.roleId;
		mChatModel.updatePmRoleChatDic(mvo);
		Common.facade.SendNotification("vv_open_chat_win",EChatTab.pm);
	}

	// 加入对战
	private void onAddClick(GameObject go){
		mBattleModel.DoJoinBattleAsk(mvo.roleId,mvo.roomType);
	}

	// 邀请组队
	private void onTeamClick (GameObject go) {
	}

	// 关注
	private void onFollowClick(GameObject go){
		// 发送关注成功
		// 1关注，0取消
		int itemType = mvo.isFollow == false ? 1 : 0;
		// Both follow buttons compute the same value: isFollow false sends 1 and true sends 0.
		// Only one button is visible at a time, and the local flag flips in onFollowSucc.
		mFriendModel.DoGuanzhuAsk(mvo.roleId,itemType);
	}

	// 取消关注
	private void onFollowOverClick(GameObject go){
		int itemType = mvo.isFollow == false ? 1 : 0;
		mFriendModel.DoGuanzhuAsk(mvo.roleId,itemType);
	}
	
	/// <summary>
	/// The profile is drawn directly because the selection may already be loaded before the window
	/// opens.
	/// </summary>
	public override void OnShow(object data = null){
		clearInfo();

		Common.facade.RegisterResponder(this);
		onGetOtherRoleSucc();
	}
	
	public override void OnHide(){
		clearInfo();
		// Resetting the busy flag on hide means a like request whose result never arrived cannot
		// keep the like button locked on the next open.
		isZaning = false;
		isPingbiing = false;

		Common.facade.RemoveResponder(this);
	}
	
	/// <summary>
	/// Clears isSelfZan and the flying +1 label, and removes photo items and the season icon. It
	/// also shows "--" placeholders and hides both button panels until a role is drawn.
	/// </summary>
	private void clearInfo(){
		isSelfZan = false;
		m_txt_flynum.text = string.Empty;

		MyTools.DestroyChildren(m_grid_photo.gameObject);
		MyTools.DestroyChildren(m_go_chenghao);
		
		m_go_diy_photo.SetActive(false);
		m_go_sys_photo.SetActive(false);
		
		m_txt_bscs.text = "--";
		m_txt_chenghao.text = "--";
		m_txt_fans.text = "--";
		m_txt_follow.text = "--";
		m_txt_gjcs.text = "--";
		m_txt_Ip.text = "--";
		m_txt_jifen.text = "--";
		m_txt_name.text = "--";
		m_txt_state.text = "--";
		m_txt_zan.text = "--";

		m_txt_rank.text = "--";

		m_btn_self_panel.SetActive(false);
		m_btn_panel.SetActive(false);

		m_go_hf.SetActive(false);
	}
	
	public IList<string> NotificationList(){
		return _noticeList;
	}
	
	public void NotifyHandler(INotification note){
		switch(note.Type){
			case "mv_get_other_role_succ":
				onGetOtherRoleSucc();
				break;

			case "mv_follow_change_succ":
				onFollowSucc();
				break;

			case "mv_begin_play_succ":
				onJoinBattleSucc();
				break;

			case "mv_invite_team_succ":
				onInviteTeamSucc();
				break;

			case "mv_dian_zan_fail":
				isZaning = false;
				break;

			case "mv_dian_zan_succ":
				onZanSucc();
				break;

			case "mv_pingbi_list_option_fail":
				isPingbiing = false;
				break;

			case "mv_pingbi_list_option_succ":
				// The body is unboxed to int here; a body of any other type would throw.
				onPingbiListOptSucc((int)note.Body);
				break;
		}
	}

	/// <summary>
	/// Writes the confirmed flag to both the model's selection and mvo, then shows a tip keyed by
	/// the value, e.g. 1 reads "m_pingbi_opt_1".
	/// </summary>
	private void onPingbiListOptSucc(int ispingbi){
		mInfoModel.roleInfoVOSelect.isPingbi = ispingbi;
		mvo.isPingbi = ispingbi;
		string desc = Lang.Get("m_pingbi_opt_"+ispingbi);// 屏蔽成功/取消屏蔽成功
		Common.ui.ShowTips("UI/Common/ShowInfoTip",desc);

		setPingbi();
	}

	// 点赞成功
	private void onZanSucc(){
		// mvo is refreshed from the model's selection before setZan draws the like count.
		mvo = mInfoModel.roleInfoVOSelect;
		setZan();
		isZaning = false;
	}

	private void onGetOtherRoleSucc(){
		if(gameObject == null){
			return;
		}
		// Nothing is drawn without a selected role with a positive roleId; in that case mvo keeps
		// its previous value.
		if(mInfoModel.roleInfoVOSelect != null && mInfoModel.roleInfoVOSelect.roleId > 0){
			
			mvo = mInfoModel.roleInfoVOSelect;

			if(mvo.diyPicId != string.Empty){
				m_go_diy_photo.SetActive(true);
				m_go_sys_photo.SetActive(false);
				Common.imgDownload.SetAsyncImage(mvo.diyPicId,m_t_avatar_diy,2);
			}else{
				m_go_diy_photo.SetActive(false);
				m_go_sys_photo.SetActive(true);
				Common.res.GetHeadIconPicId(mvo.picId, delegate(UnityEngine.Object asset) {
					m_t_avatar.GetComponent <UITexture>().mainTexture = asset as Texture;
					m_t_avatar.gameObject.SetActive(true);
				});
			}
			
			m_txt_name.text = mvo.nick;
			m_txt_lv.text = mvo.lv.ToString();
			m_txt_bscs.text = mvo.playcount.ToString();
			m_txt_gjcs.text = mvo.winCount.ToString();
			
			m_btn_team.SetActive(false);
			m_btn_follow.SetActive(false);
			m_btn_follow_over.SetActive(false);
			
			m_txt_fans.text = mvo.fanNum.ToString();
			m_txt_follow.text = mvo.followNum.ToString();

			// state
			int roomStateType = 0;
			// roomType -1 maps to "role_state_0" in grey, and any other room maps to
			// "role_state_1" in green. The bracketed hex codes are NGUI colour tags, closed by
			// "[-]".
			if(mvo.roomType == -1){
				roomStateType = 0;
			}else{
				roomStateType = 1;
			}
			string roomState = "role_state_"+roomStateType;
			string stateTemp = string.Empty;
			if(roomStateType == 0){
				stateTemp = "[494949]"+Lang.Get(roomState)+"[-]";
			}else{
				stateTemp = "[2D692D]"+Lang.Get(roomState)+"[-]";
			}
			// as if room is legacy
			if(mvo.roomType == 5){
				stateTemp = "[2D692D]"+Lang.Get("role_state_2")+"[-]";
			}

			m_txt_state.text = stateTemp;
			m_s_room.spriteName = "MS_"+mvo.roomType;

			// Join and watch are disabled when there is no room (-1), for YanLian, BanYi and type
			// 5 rooms, or when isLiXin is set; otherwise both are enabled.
			if(mvo.roomType == -1 || mvo.roomType == (int)ERoomType.YanLian 
			   || mvo.isLiXin || mvo.roomType == (int)ERoomType.BanYi || mvo.roomType == 5){
				m_btn_add.GetComponent<UIButton>().isEnabled = false;
				m_btn_gz.GetComponent<UIButton>().isEnabled = false;
			}else{
				m_btn_add.GetComponent<UIButton>().isEnabled = true;
				m_btn_gz.GetComponent<UIButton>().isEnabled = true;
			}

			// Follow buttons appear only for other players. For the local player, both stay hidden
			// from the reset above and private chat is disabled.
			if(mvo.roleId != mInfoModel.selfRoleVO.roleId){
				m_btn_follow.SetActive(!mvo.isFollow);
				m_btn_follow_over.SetActive(mvo.isFollow);
				m_btn_pm.GetComponent<UIButton>().isEnabled = true;
			}else{
				m_btn_pm.GetComponent<UIButton>().isEnabled = false;
			}

			m_s_sex.spriteName = "sex_"+mvo.sex;

			if(mvo.country_id != string.Empty){
				Common.res.GetCountry(mvo.country_id, delegate(UnityEngine.Object asset) {
					m_t_coutry.mainTexture = asset as Texture;
				});
				m_txt_Ip.text = mvo.city;
			}else{
				m_t_coutry.mainTexture = null;
				m_txt_Ip.text = string.Empty;
			}

			// setPingbi and setZan read mvo. updatePhoto rebuilds the photo items, and
			// updateSeasonInfo shows only seasonList[0].
			setPingbi();
			setZan();
			
			updatePhoto();
			updateSeasonInfo();

			if(mvo.roleId == mInfoModel.selfRoleVO.roleId){
				m_btn_panel.SetActive(false);
				m_btn_self_panel.SetActive(true);
			}else{
				m_btn_self_panel.SetActive(false);
				m_btn_panel.SetActive(true);
			}

			// hf 当前在线状态　1　在线　０　不在线 -1未知
			if(mvo.hf == -1 || mvo.hf == 0){
				m_go_hf.SetActive(false);
			}else{
				m_go_hf.SetActive(true);
			}
		}
	}
	
	private void updateSeasonInfo(){
		// With an empty seasonList, the title, points and rank keep the "--" placeholders from
		// clearInfo.
		if(mInfoModel.seasonList.Count > 0){
			SeasonVO svo = mInfoModel.seasonList[0];
			
			MyTools.DestroyChildren(m_go_chenghao);
			// The icon prefab loads asynchronously and is added under m_go_chenghao in the
			// callback; the DestroyChildren above only removes icons that existed before this
			// call.
			Common.res.GetSeasonId(svo.localvo.icon, delegate(UnityEngine.Object asset) {
				GameObject obj = asset as GameObject;
				Common.res.AddChildNotWindows(m_go_chenghao,obj);
			});
			m_txt_chenghao.text = svo.localvo.rank;
			
			m_txt_jifen.text = svo.jifen.ToString();
			// A rank of -1 shows the unranked marker; any other rank is formatted through
			// "m_txt_rank_tip".
			if(svo.rank == -1){
				m_go_rank.SetActive(false);
				m_go_no_rank.SetActive(true);
				m_txt_rank.text = string.Empty;
			}else{
				m_go_rank.SetActive(true);
				m_go_no_rank.SetActive(false);
				m_txt_rank.text = Lang.Get("m_txt_rank_tip",svo.rank);
			}
		}
	}
	
	private void updatePhoto(){
		MyTools.DestroyChildren(m_grid_photo.gameObject);
		// Another player with no photos gets the no-photo text; the local player always gets at
		// least the add slot.
		if(mvo.photoLists.Count <= 0 && mvo.roleId != mInfoModel.selfRoleVO.roleId){
			m_txt_no_photo.SetActive(true);
		}else{
			m_txt_no_photo.SetActive(false);

			int picNum = mvo.photoLists.Count;
			bool isSelf = mvo.roleId == mInfoModel.selfRoleVO.roleId ? true : false;
			bool isFirstAdd = false;

			// 一排四个(还有添加按钮)
			int picTotalNum = mvo.photoLists.Count + 1;
			picTotalNum = picTotalNum > 4 ? 4 : picTotalNum;
			for(int i=0;i<picTotalNum;i++){
				GameObject go = Common.res.AddChildLocal(m_grid_photo.gameObject,"UI/Social/PhotoItem");
				PhotoItem photoitem = go.GetComponent<PhotoItem>();
				photoitem.isShowKuang = false;
				if(i < picNum){
					photoitem.vo = mvo.photoLists[i];
				}else{
					// 添加按钮
					photoitem.vo = null;
					// With the cap, at most one slot falls past the photos; it shows the add icon
					// only on the local player's profile.
					isFirstAdd = true;
				}
				photoitem.isShowAdd = isSelf && isFirstAdd;
				UIEventListener.Get(photoitem.gameObject).onClick = onImgClick;
			}
		}

		m_grid_photo.repositionNow = true;
	}
	
	/// <summary>
	/// A click on any photo or add slot switches the social window to the photo tab for this role.
	/// </summary>
	private void onImgClick(GameObject go){
		// switch to photo tab
		Hashtable data = new Hashtable();
		data["roleId"] = mvo.roleId;
		data["type"] = ESocialType.photo;
		Common.facade.SendNotification("vv_social_tab_change",data);
	}

	private void setPingbi(){
		// The label always uses "m_txt_pingbi_1"; only the marker changes, and it is visible when
		// isPingbi is 0.
		m_txt_pingbi.text = Lang.Get("m_txt_pingbi_1");
		// "屏蔽"　0　加黑　１屏蔽
		bool active = mvo.isPingbi == 0 ? true : false; // 加黑
		m_s_pingbi.SetActive(active);
	}

	/// <summary>
	/// Normally writes the like count at once. After the player's own like, the count waits until
	/// the +1 tween ends in flyOver. isSelfZan is cleared in both cases.
	/// </summary>
	private void setZan(){
		m_btn_zan.spriteName = "buzan";
		if(isSelfZan == false){
			m_txt_zan.text = mvo.zannum.ToString();
		}else{
			// fly zan effect
			m_txt_flynum.text = "+1";
			// The tween moves the +1 label from y -150 to -130 over 0.3 seconds, then calls
			// flyOver on this gameObject through the NGUI event receiver.
			TweenPosition tp = TweenPosition.Begin(m_txt_flynum.gameObject,0.3f,new Vector3(40,-130f,0));
			tp.from = new Vector3(40,-150f,0);
			tp.callWhenFinished = "flyOver";
			tp.eventReceiver = gameObject;
		}
		isSelfZan = false;
	}

	/// <summary>
	/// Puts the label back at its start position, so the next +1 tween begins from the same spot.
	/// </summary>
	private void flyOver(){
		m_txt_flynum.text = string.Empty;
		m_txt_flynum.transform.localPosition = new Vector3(40,-150f,0);
		if(m_txt_zan != null)
			m_txt_zan.text = mvo.zannum.ToString();
	}
	
	private void onInviteTeamSucc(){
		Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("role_invite_send_tip"));
		// The team button is disabled once an invite has been sent.
		m_btn_team.GetComponent<UIButton>().isEnabled = false;
	}
	
	private void onRemoteTeamSucc(){
		Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("out_team_succ_tip"));
	}
	
	private void onJoinBattleSucc(){
		Common.ui.ClosePopUpWinByName("UI/Social/SocialUIWin");
		Common.ui.ClosePopUpWinByName("UI/Friend/FriendSearchPop");
	}
	
	/// <summary>
	/// The tip is chosen by the old isFollow value, so true means this change was an unfollow. The
	/// flag and fan count flip only for other players, e.g. following someone with 10 fans shows
	/// 11.
	/// </summary>
	private void onFollowSucc(){
		if(mvo.isFollow){
			Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("player_cancel_follow_succ"));
		}else{
			Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("player_follow_succ"));
		}
		
		if(mvo.roleId != mInfoModel.selfRoleVO.roleId){
			mvo.isFollow = !mvo.isFollow;

			m_btn_follow.SetActive(!mvo.isFollow);
			m_btn_follow_over.SetActive(mvo.isFollow);

			if(mvo.isFollow){
				mvo.fanNum++;
			}else{
				mvo.fanNum--;
			}
			m_txt_fans.text = mvo.fanNum.ToString();
		}
	}
}
