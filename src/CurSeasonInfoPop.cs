/*
 * Shows the description text of the SeasonRankVO passed to OnShow, for example the player's own
 * season rank sent by RankSeasonWinMediator, and closes itself by name.
 */
using UnityEngine;
using Game.FrameWork.Interfaces;

public class CurSeasonInfoPop : GWindow {
	public UILabel m_txt_cur_info;
	public GameObject m_btn_close;
	private SeasonRankVO mvo;
	void Awake () {
		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
	}

	private void onCloseClick(GameObject go) {
		Common.ui.ClosePopUpWinByName(winName);
	}
	override
	public void OnShow(object data = null) {
		mvo = (data as SeasonRankVO);
		m_txt_cur_info.text = mvo.localvo.desc;
	}
}
