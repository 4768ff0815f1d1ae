/*
 * Seven-day sign-in popup that lists one SevenItem per day from ActivityModel. OnShow takes a
 * bool: false asks the server for sign data and builds the list when mv_get_sign_succ arrives,
 * while true builds it at once. Claiming an available day sends a reward request, and its success
 * shows a tip and closes the popup.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class SevenDayPop : GWindow,INoticeResponder {
	public UIGrid m_list_day;
	public UIScrollView m_scroll_view;
	public GameObject m_btn_close;

	private ActivityModel mActivityModel;
	public UILabel m_lb_remain;

	private IList<string> _noticeList = new string[] { "mv_get_sign_succ", "mv_get_sign_reward_succ" };
	void Awake ()
	{
		mActivityModel = Common.facade.RetrieveModel ("ActivityModel") as ActivityModel;
		UIEventListener.Get (m_btn_close.gameObject).onClick = onBtnCloseClick;
	}
	
	private void onBtnCloseClick (UnityEngine.GameObject go)
	{
		Common.ui.ClosePopUpWinByName (winName);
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
		case "mv_get_sign_succ":
			onGetSignSucc();
			break;
		case "mv_get_sign_reward_succ":
			onGetRewardSucc();
			break;
		}
	}
	private void onGetRewardSucc(){
		Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("m_get_succ_tip"));
		Common.ui.ClosePopUpWinByName(winName);
	}
	private void onGetSignSucc(){
		updateList ();
	}
	#endregion

	public override void OnShow (object data = null)
	{
		bool isSign=(bool)data;
		if (!isSign) {
			mActivityModel.DoGetSignAsk ();
		} else {
			updateList ();
		}
	}
	public void updateList(){
		m_scroll_view.ResetPos ();
		m_lb_remain.text=Lang.Get("m_sevenday_remain_tip",mActivityModel.remainDay);
		MyTools.DestroyChildren(m_list_day.gameObject);
		// Rows are placed by hand, starting at 0 and each one cellHeight below the last.
		float h = 0;
		for (int i = 0; i < mActivityModel.sevenList.Count; i++) {
			SevenItem sItem = Common.res.AddChildLocal (m_list_day.gameObject, "UI/Activity/SevenItem").GetComponent<SevenItem>();
			sItem.vo = mActivityModel.sevenList[i];
			UIEventListener.Get(sItem.m_btn_state).onClick=onGetClick;
			sItem.transform.localPosition = new Vector3 (0, h, 0);
			h -= m_list_day.cellHeight;
		}

		// Springs the list to bring day scrollDay into view when that span exceeds the clip
		// height: a cell height of 100, scrollDay 5 and a clip height of 300 move the panel to y
		// 210, while scrollDay 3 leaves it in place.
		float allH = m_list_day.cellHeight * mActivityModel.scrollDay;
		if (allH > m_scroll_view.GetComponent<UIPanel> ().finalClipRegion.w) {
			Vector3 pos = new Vector3 (0, allH + 10 - m_scroll_view.GetComponent<UIPanel> ().finalClipRegion.w, 0);
			SpringPanel.Begin (m_scroll_view.gameObject,pos, 8f);
		}
	}
	private void onGetClick(GameObject go){
		// The button's parent holds the SevenItem; only state 0 sends a claim.
		SevenVO vo=go.transform.parent.GetComponent<SevenItem>().vo;
		if (vo != null&&vo.state==0) {
			mActivityModel.DoGetSignRewardAsk();
		}
	}
	public override void OnHide ()
	{
		m_scroll_view.ResetPos ();
		MyTools.DestroyChildren (m_list_day.gameObject);

	}
}
