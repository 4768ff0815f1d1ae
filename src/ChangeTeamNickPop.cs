/*
 * Renames the player's team for a fixed rmb cost. Clicking OK checks that the input is not empty
 * and that the player has enough rmb, then opens a confirmation alert. Only when that alert
 * answers 1 does the name go to TeamModel. The "mv_change_team_name_succ" notice shows a tip and
 * closes the window. The input is cleared on both show and hide.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class ChangeTeamNickPop : GWindow, INoticeResponder
{
    TeamModel mTeamModel;
    InfoModel mInfoModel;
    /// <summary>
    /// The price is compared with selfRoleVO.rmb, shown in m_txt_cost and passed into the
    /// confirmation text.
    /// </summary>
    int costnum = 500;

	public UIInput m_input_nick;
	public GameObject m_btn_ok;
	public GameObject m_btn_close;
	public UILabel m_txt_cost;


    private IList<string> _noticeList = new string[]{"mv_change_team_name_succ"};

	void Awake()
	{
		mTeamModel = Common.facade.RetrieveModel("TeamModel") as TeamModel;
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
		UIEventListener.Get(m_btn_ok).onClick = onChangeClick;
	}
	void onCloseClick(GameObject go)
	{
		Common.ui.ClosePopUpWinByName(winName);
	}

	void onChangeClick(GameObject go)
	{
		string nick = m_input_nick.value;

		// This tests the raw input. The value actually sent is read again after confirmation and
		// passed through MyTools.initMsg.
		if(m_input_nick.value == string.Empty)
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("name_none_tip"));
			return;
		}
		
		if(mInfoModel.selfRoleVO.rmb < costnum)
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("rmb_less_tip"));
			return;
		}
		Alert.ShowAlert(callChangeRmb, Lang.Get("m_change_team_nick_cost_tip", costnum), false, false);
	}

	/// <summary>
	/// Alert callback: 1 means confirmed, and any other value does nothing.
	/// </summary>
	void callChangeRmb(int isOk)
	{
		if(isOk == 1)
		{
			string name = MyTools.initMsg(m_input_nick.value);
			mTeamModel.DoChangeTeamNameAsk(name);
		}
	}

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
			case "mv_change_team_name_succ":
				onChangeTeamNameSucc();
			break;
        }
    }

    void onChangeTeamNameSucc()
    {
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_teamnick_change_tip"));
		Common.ui.ClosePopUpWinByName(winName);
    }


	override public void OnShow(object data = null)
	{
		m_input_nick.value = string.Empty;
		m_txt_cost.text = costnum.ToString();
	}

	override public void OnHide()
	{
		m_input_nick.value = string.Empty;
	}
}
