/*
 * Shows a list of RewardDropVO one at a time; each click on the window or on its close button
 * shows the next one, and after the last it closes and sends vv_show_next_reward so the chest
 * reveal can go on.
 */
using UnityEngine;
using System.Collections.Generic;

public class RewardPopWin : GWindow {
	public ItemReward itemreward;
	public UILabel m_txt_title;
	public UILabel m_txt_get_name;
	public GameObject m_btn_close;
	List<RewardDropVO> list = new List<RewardDropVO>();
	void Awake ()
	{
		UIEventListener.Get (gameObject).onClick = onCloseClick;
		UIEventListener.Get (m_btn_close).onClick = onCloseClick;
	}

	private void onCloseClick(GameObject go){
		if (list.Count <= 0) {
			Common.ui.ClosePopUpWinByName (winName);
			Common.facade.SendNotification ("vv_show_next_reward");
		} else {
			showRewardItem();
		}
	}
	
	public override void OnShow (object data = null)
	{
		list = data as List<RewardDropVO>;
		showRewardItem ();
	}

	public override void OnHide ()
	{
		itemreward = null;
	}

	private void showRewardItem ()
	{
		// Takes the first entry off the list, so the list must not be empty here; type 0 is named
		// from the ball table and type 1 from the item table.
		RewardDropVO vo=list[0];
		itemreward.vo = vo;
		list.RemoveAt (0);
		if (vo.type == 0) {
			BallSaticVO temp = StaticDataModel.mStaticBallDic [vo.id];
			m_txt_title.text=Lang.Get("m_tip_get_role");
			m_txt_get_name.text=temp.name;
		} else if (vo.type == 1) {
			ItemStaticVO temp = StaticDataModel.mStaticItemDic [vo.id];
			m_txt_title.text=Lang.Get("m_tip_get_item");
			m_txt_get_name.text=temp.name;
		}

		itemreward.vo = vo;

	}
}
