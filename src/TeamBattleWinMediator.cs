/*
 * Shows the current team of up to five in a grid, with start, leave and add controls. OnShow
 * registers for notifications and builds the grid; "mv_complete_group_push" rebuilds it and
 * "mv_exit_group_succ" switches to the main UI. When groupLeaderId is -1, the player is drawn as
 * the first slot from their own data, Start is enabled, and leaving closes the sub panel without a
 * request. num counts the drawn slots and gates the add button.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class TeamBattleWinMediator : GWindow,INoticeResponder {
	public UILabel m_txt_num;
	/// <summary>
	/// Set during updateList to the add button instance, or null when the grid is full.
	/// </summary>
	private  GameObject m_btn_add;
	public GameObject m_btn_start;
	public GameObject m_btn_end;
	public UIGrid m_list_grid;

	private BattleModel mBattleModel;
	private InfoModel mInfoModel;
	/// <summary>
	/// Number of slots drawn in the last updateList, including the self slot added when there is no
	/// leader id.
	/// </summary>
	private int num = 0;
	
	private IList<string> _noticeList = new string[] {
		"mv_complete_group_push","mv_exit_group_succ"
	};

	private void Awake(){
		mBattleModel = Common.facade.RetrieveModel ("BattleModel") as BattleModel;
		mInfoModel = Common.facade.RetrieveModel ("InfoModel") as InfoModel;
		//进入
		UIEventListener.Get(m_btn_start).onClick = onStartClick;
		//退出
		UIEventListener.Get(m_btn_end).onClick = onEndClick;
	}

	/// <summary>
	/// 退出
	/// </summary>
	/// <param name="go">Go.</param>
	private void onEndClick(GameObject go){
		// An exit request is sent only when there is a leader id; otherwise the sub panel is
		// closed directly.
		if (mBattleModel.groupLeaderId != -1) {
			mBattleModel.DoExitGroupAsk ();
		} else {
			Common.facade.SendNotification ("vv_close_sub_panel");
		}
	}
	/// <summary>
	/// 添加
	/// </summary>
	/// <param name="go">Go.</param>

	private void onAddClick(GameObject go){
		// Keeps the invite window from opening when five slots are already filled.
		if (num < 5) {
			Common.ui.OpenPopUpWindow ("UI/Battle/TeamBattleAddMumberWin",null,true);
		}
	}
	/// <summary>
	/// 开始游戏
	/// </summary>
	/// <param name="go">Go.</param>

	private void onStartClick(GameObject go){
		//开始普通组队战斗副本
		mBattleModel.DoBeginPlayAsk (2);
	}

	public IList<string> NotificationList ()
	{
		return _noticeList;
	}

	public void NotifyHandler (INotification note)
	{
		switch (note.Type) {
		case "mv_complete_group_push":
			onCompleteGroupSucc ();
			break;
		case "mv_exit_group_succ":
			onExitGroupSucc();
			break;
		}
	}

	private void onExitGroupSucc () {
		clearGroup ();
		
	}

	private void clearGroup () {
		string winName = "UI/Main/MainUIWin";
		Common.ui.SwitchWin (winName,null,true,false);
		Common.facade.SendNotification ("vv_close_sub_panel");
	}

	/// <summary>
	/// 组队成功
	/// </summary>
	private void onCompleteGroupSucc () {
		updateList ();
	}

	/// <summary>
	/// 更新列表
	/// </summary>
	private void updateList () {
		// The grid is emptied and num reset, so each rebuild starts from zero slots.
		MyTools.DestroyChildren (m_list_grid.gameObject);
		num = 0;
		//加入队长
		if (mBattleModel.groupLeaderId == -1) {
			// With groupLeaderId -1, the player's own role data becomes the first slot, with no
			// click handler attached.
			TeamBattleVO leaderVO = new TeamBattleVO();
			leaderVO.isTeam = false;
			leaderVO.roleId = mInfoModel.selfRoleVO.roleId;
			leaderVO.name = mInfoModel.selfRoleVO.nick;
			leaderVO.picId = mInfoModel.selfRoleVO.headId;
			leaderVO.lv = mInfoModel.selfRoleVO.lv;
			leaderVO.diyPicId = mInfoModel.selfRoleVO.diyHeadId;
			TeamBattleItem item = Common.res.AddChildLocal (m_list_grid.gameObject, "UI/Battle/TeamBattleItem").GetComponent<TeamBattleItem> ();
			item.vo = leaderVO;
			num ++;
		}
		
		
		//加入队员
		for (int i =0 ; i < mBattleModel.teamBattleList.Count; i ++) {	
			TeamBattleVO vo = mBattleModel.teamBattleList [i];
			
			TeamBattleItem item = Common.res.AddChildLocal (m_list_grid.gameObject, "UI/Battle/TeamBattleItem").GetComponent<TeamBattleItem> ();
			
			// Marker rule: false for the player's own entry, true when the entry shares the
			// player's teamId and that teamId is not -1, and false otherwise.
			if (vo.roleId == mInfoModel.selfRoleVO.roleId) {
				vo.isTeam = false;
			} else if (vo.teamId == mInfoModel.selfRoleVO.teamId && mInfoModel.selfRoleVO.teamId != -1) {
				vo.isTeam = true;
			} else {
				vo.isTeam = false;
			}

			item.vo = vo;
			UIEventListener.Get(item.gameObject).onClick = onTeamItemInfoClick;
			num ++;
		}

		//加入加号
		m_btn_add = null;
		// For example, the self slot plus three members gives num 4, so the add button is appended
		// and the label reads "(4/5)".
		if (num < 5) {
			m_btn_add = Common.res.AddChildLocal (m_list_grid.gameObject, "UI/Battle/BtnAddFriend");
			UIEventListener.Get(m_btn_add).onClick = onAddClick;

		}

		m_list_grid.repositionNow = true;
		m_txt_num.text = "(" + num + "/5)";

		updateBtn ();
		
	}

	/// <summary>
	/// 打开队员信息
	/// </summary>
	/// <param name="go">Go.</param>
	private void onTeamItemInfoClick(GameObject go){
		TeamBattleVO vo = go.GetComponent<TeamBattleItem> ().vo as TeamBattleVO;
		// Clicking any slot other than the player's own opens the social window for that role.
		if (vo != null && vo.roleId != mInfoModel.selfRoleVO.roleId) {
			Hashtable ht = new Hashtable ();
			ht["roleId"] = vo.roleId;
			Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin",ht,true);
		}
	}

	/// <summary>
	/// 更新按钮状态
	/// </summary>
	private void updateBtn () {
		// Start is enabled only for the leader or when groupLeaderId is -1; the add button, when
		// present, is enabled in both branches.
		if (mInfoModel.selfRoleVO.roleId == mBattleModel.groupLeaderId || mBattleModel.groupLeaderId == -1) {
			if (m_btn_add != null) {
				m_btn_add.GetComponent<UIButton> ().isEnabled = true;
			}
			
			m_btn_start.GetComponent<UIButton> ().isEnabled = true;
		} else {
			if (m_btn_add != null) {
				m_btn_add.GetComponent<UIButton> ().isEnabled = true;
			}
			
			m_btn_start.GetComponent<UIButton> ().isEnabled = false;
		}

	}


	public override void OnShow (object data = null)
	{
		// Registration here is undone in OnHide, so notifications are handled only while the
		// window is shown.
		Common.facade.RegisterResponder (this);
		updateList ();
	}
	
	public override void OnHide ()
	{
		num = 0;
		Common.facade.RemoveResponder (this);
		if (m_btn_add != null) {
			m_btn_add.GetComponent<UIButton> ().isEnabled = false;
		}
		
		m_btn_start.GetComponent<UIButton> ().isEnabled = false;
		MyTools.DestroyChildren (m_list_grid.gameObject);

		// Closes any social window opened from a slot click.
		Common.ui.ClosePopUpWinByName ("UI/Social/SocialUIWin");
	}
}
