/*
 * Pre-battle popup that shows the player's energy, lists owned equips for selection, runs an
 * energy cooldown countdown and starts a self game. Clicks send requests through InfoModel and
 * BattleModel, and the replies come back as notifications that NotifyHandler routes to the
 * matching refresh method. OnShow either asks for an equip refresh first, when the socket state
 * flags an equip update, or builds the list at once; both paths reach updateInfo, which also
 * chains a power-time request that restarts the cooldown label. Selection state lives in equipDic
 * and curEquipItem, which OnHide clears together with the spawned items.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class BattleBeginPop : GWindow ,INoticeResponder {
	public UILabel m_txt_life;
	public UILabel m_txt_energy;
	public UILabel m_txt_cur_energy;
	public UILabel m_txt_reward;

	public UIScrollView m_scroll_skill;
	public UIGrid m_grid_skill;

	public GameObject m_btn_start;
	public GameObject m_btn_close;
	public GameObject m_btn_quit;
	public GameObject m_btn_add_energy;
	public GameObject m_btn_vh_info;
	public UILabel m_txt_cooldown;

	private BattleModel mBattleModel;
	private InfoModel mInfoModel;

	/// <summary>
	/// Maps an equip id to the item spawned for it. Only owned equips are added, and onEquipSucc
	/// looks ids up here, so a confirmed id must belong to an owned equip.
	/// </summary>
	private Dictionary<int,SkillChooseItem> equipDic=new Dictionary<int, SkillChooseItem>();
	private SkillChooseItem curEquipItem=null;
	/// <summary>
	/// Price, in the role's rmb balance, of one energy purchase; it is checked before the confirm
	/// dialog and shown in its text.
	/// </summary>
	private int buy_energy_cost = 20;
	/// <summary>
	/// Notification types this window answers; each one has a case in NotifyHandler.
	/// </summary>
	private IList<string> _noticeList = new string[]{"mv_begin_play_succ",
		"mv_change_equip_succ","mv_buy_power_succ",
		"mv_refresh_role_info_succ"
	,"mv_refresh_equips_succ","mv_get_power_time_succ"};
	void Awake ()
	{
		mBattleModel = Common.facade.RetrieveModel ("BattleModel") as BattleModel;
		mInfoModel = Common.facade.RetrieveModel ("InfoModel") as InfoModel;
		UIEventListener.Get (m_btn_start).onClick = onStartClick;
		UIEventListener.Get (m_btn_close).onClick = onQuitClick;
		UIEventListener.Get (m_btn_quit).onClick = onQuitClick;
		UIEventListener.Get (m_btn_add_energy).onClick = mAddEnergyClick;
		UIEventListener.Get (m_btn_vh_info).onClick = onVHInfoClick;
	}

	private void onVHInfoClick (UnityEngine.GameObject go)
	{
		Common.ui.OpenPopUpWindow ("UI/Battle/VHInfoPop",null,true);
	}

	private void mAddEnergyClick (UnityEngine.GameObject go)
	{
		// The balance is checked first so the confirm dialog only appears when the purchase is
		// affordable; with 15 rmb and a cost of 20, the tip is shown instead.
		if (mInfoModel.selfRoleVO.rmb < buy_energy_cost) {
			Common.ui.ShowTips ("UI/Common/ShowInfoTip", Lang.Get ("rmb_less_tip"));
			return;
		}
		Alert.ShowAlert (callRmb, Lang.Get ("m_buy_energy_tip", buy_energy_cost), false, false);
	}

	private void callRmb (int isOk)
	{
		// The alert callback passes 1 for confirm; any other value drops the purchase.
		if (isOk == 1) {
				mInfoModel.DoBuyPowerAsk ();
		}
	}

	private void onQuitClick (UnityEngine.GameObject go)
	{
		Common.ui.ClosePopUpWinByName (winName);
	}

	private void onStartClick (UnityEngine.GameObject go)
	{
		// A start needs at least one energy; at zero or below, a tip is shown and no request is
		// sent.
		if (mInfoModel.selfRoleVO.energy <= 0) {
			Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("energy_less_tip"));
			return;
		}
		ClientSocketState.gsRewardUpdateState=1;
		mBattleModel.DoBeginPlayAsk((int)Common.GameType.SELF_GAME);
	}
	#region INoticeResponder implementation

	public IList<string> NotificationList()
	{
		return _noticeList;
	}


	public void NotifyHandler(Game.FrameWork.Interfaces.INotification note)
	{
		switch(note.Type)
		{
		case "mv_begin_play_succ":
			onBeginPlaySucc();
			break;
		case "mv_change_equip_succ":
			// The body carries the newly equipped id, or -1 when the equip was taken off.
			onEquipSucc((int)note.Body);
			break;
		case "mv_buy_power_succ":
			onPowerSucc();
			break;
		case "mv_refresh_role_info_succ":
			onRoleInfoSucc();
			break;
		case "mv_refresh_equips_succ":
			onRefrshSucc();
			break;
		case "mv_get_power_time_succ":
			onGetPowerTimeSucc();
			break;
		}
	}

	private void onGetPowerTimeSucc ()
	{
		setLeftTime ();
	}

	private void onRefrshSucc ()
	{
		updateInfo ();
	}

	private void onRoleInfoSucc ()
	{
		// Refreshes the energy label and then asks for the cooldown; the reply arrives as
		// mv_get_power_time_succ and restarts the countdown through setLeftTime.
		m_txt_cur_energy.text = mInfoModel.selfRoleVO.energy.ToString ();
		mInfoModel.DoGetPowerTimeAsk ();
	}



	private void onPowerSucc ()
	{
		Common.ui.ShowTips ("UI/Common/ShowInfoTip", Lang.Get ("m_buy_energy_succ"));
	}


	private void onBeginPlaySucc ()
	{
		// A successful begin-play reply only closes this popup.
		Common.ui.ClosePopUpWinByName (winName);
	}




	#endregion

	public override void OnShow (object data = null)
	{
		// When the socket state flags changed equips, the list is built only after the refresh
		// reply reaches onRefrshSucc; otherwise the current role data is used at once.
		if(ClientSocketState.gm_player_equip_update==1){
			mInfoModel.DoRefreshEquipsAsk ();
		}else{
			updateInfo();
		}
	}
	public override void OnHide ()
	{
		// Removes the spawned items and drops the references, so the next OnShow starts with an
		// empty grid and no selection.
		MyTools.DestroyChildren (m_grid_skill.gameObject);
		m_scroll_skill.ResetPos ();
		curEquipItem = null;
		equipDic.Clear ();
	}

	private void updateInfo ()
	{
		m_txt_energy.text="x1";
		m_txt_life.text="x2";
		onRoleInfoSucc ();
		// Old items are removed first, because each call spawns a fresh item for every owned
		// equip.
		MyTools.DestroyChildren (m_grid_skill.gameObject);
		m_scroll_skill.ResetPos ();
		equipDic.Clear ();
		for (int i = 0; i < mInfoModel.selfRoleVO.equipList.Count; i++) {
			EquipVO vo = mInfoModel.selfRoleVO.equipList [i];
			// Equips that are not owned are skipped, so they get no item and no dictionary entry.
			if (vo.isGet) {
				SkillChooseItem scScript = Common.res.AddChildLocal (m_grid_skill.gameObject, "UI/Battle/SkillChooseItem").GetComponent<SkillChooseItem> ();
				scScript.vo = vo;
				// The currently equipped id marks its item selected and makes it curEquipItem, so
				// onEquipSucc can clear that highlight later.
				if (mInfoModel.selfRoleVO.equipId == vo.id) {
					scScript.isSelect = true;
					curEquipItem = scScript;
				}
				equipDic[vo.id]=scScript;
				UIEventListener.Get (scScript.gameObject).onClick = onEquipClick;
			}
		}
		// Asks the grid to lay out the new children on its next update.
		m_grid_skill.repositionNow = true;

	}

	private void onEquipClick (GameObject go)
	{
		// Clicking the selected item sends -1 to unequip, and clicking any other owned item
		// requests that equip. The highlight changes only when the reply reaches onEquipSucc.
		SkillChooseItem teamItem = go.GetComponent<SkillChooseItem> ();
		if(teamItem.vo.isGet){
			if (!teamItem.isSelect) {
				mInfoModel.DoChangeEquipAsk(teamItem.vo.id);
			}else{
				mInfoModel.DoChangeEquipAsk(-1);
			}
		}
	}
	private void onEquipSucc(int equipId){
		// Clears the old highlight first, then highlights the confirmed id; -1 leaves nothing
		// selected.
		if(curEquipItem!=null){
			curEquipItem.isSelect=false;
		}
		if(equipId!=-1){
			equipDic[equipId].isSelect=true;
			curEquipItem=equipDic[equipId];
		}else{
			curEquipItem=null;
		}
	}

	/// <summary>
	/// Seconds left on the energy cooldown; while isUpdateLeftTime is set, it is recomputed from
	/// the model on every frame.
	/// </summary>
	private int leftTime;
	private bool isUpdateLeftTime;
	/// <summary>
	/// While counting, each frame recomputes the remaining time; once it reaches zero, the label is
	/// cleared and counting stops.
	/// </summary>
	void Update(){
		if (isUpdateLeftTime) {
			if (leftTime > 0) {
				setLeftTime ();
			} else {
				isUpdateLeftTime=false;
				m_txt_cooldown.text=string.Empty;
			}
		}
	}
	private void setLeftTime(){
		// Remaining time is the model's cooldown minus the real seconds since it was recorded: a
		// leftTime of 300 recorded at tick 100, read at 160, gives 240, which is shown through
		// MyTools.TimeFormat.
		leftTime = (int)(mInfoModel.leftTime - (Time.realtimeSinceStartup - mInfoModel.leftTimeTick));
		if (leftTime > 0) {
			isUpdateLeftTime = true;
			m_txt_cooldown.text = MyTools.TimeFormat(leftTime);
		} else {
			isUpdateLeftTime = false;
			m_txt_cooldown.text=string.Empty;
			// When the model's value is -1, no request is sent; any other expired value asks the
			// server again, and the reply restarts the countdown.
			if(mInfoModel.leftTime!=-1){
				mInfoModel.DoGetPowerTimeAsk();
			}

		}
	}
}
