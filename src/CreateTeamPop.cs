/*
 * Creates a team. OnShow registers the window as a notice responder and asks TeamModel for
 * creation info. The "mv_get_creat_team_info_succ" reply (a Hashtable) sets the price and the two
 * requirement marks. It enables the rmb button only when both the level and rank requirements are
 * met. Clicking that button checks rmb, then createTeam sends the processed name and notice. The
 * label m_txt_name mirrors the name input as it is typed, and OnHide clears the inputs and
 * unregisters the window.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class CreateTeamPop : GWindow, INoticeResponder
{
	TeamModel mTeamModel;
	InfoModel mInfoModel;
	public GameObject m_btn_rmb;
	public UILabel m_txt_rmb;
	public UILabel m_txt_name;
	public UIInput m_input_name;
	public UIInput m_input_notice;
	public UISprite m_s_need_1;
	public UISprite m_s_need_2;
	public UILabel m_txt_lv_state;
	public UILabel m_txt_duanwei_state;
	public GameObject m_go_notice;
	public GameObject m_go_name;
	/// <summary>
	/// The default price is used until the server reply overwrites it from the "type" key.
	/// </summary>
	int costRmb = 350;

    private IList<string> _noticeList = new string[]{"mv_get_creat_team_info_succ"};

	void Awake()
	{
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
		mTeamModel = Common.facade.RetrieveModel("TeamModel") as TeamModel;

		UIEventListener.Get(m_btn_rmb).onClick = onRmbClick;

		// Fires on every edit of the name input, so the preview label follows each keystroke.
		EventDelegate.Add(m_input_name.onChange,OnNameChange);
	}
	void OnNameChange()
	{
		m_txt_name.text = m_input_name.value;
	}

	void onRmbClick(GameObject go)
	{
		if(mInfoModel.selfRoleVO.rmb < costRmb)
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("rmb_less_tip"));
			return;
		}
		// Type 1 is the rmb creation type passed to DoCreateTeamAsk; the rmb check above has
		// already passed.
		createTeam(1);

	}

	void onCloseClick(GameObject go)
	{
		Common.ui.ClosePopUpWinByName("UI/Team/CreateTeamPop");
	}

	void createTeam(int type)
	{
		// The empty check runs on the name after MyTools.initMsg, so it tests the processed text,
		// not the raw input.
		string name = MyTools.initMsg(m_input_name.value);
		if(name == string.Empty)
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("name_none_tip"));
			return;
		}
		string notice = MyTools.initMsg(m_input_notice.value);

		mTeamModel.DoCreateTeamAsk(name, notice, type);

	}

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
			case "mv_get_creat_team_info_succ":
				onCreateTeamInfoSucc(note.Body);
			break;
        }
    }

    void onCreateTeamInfoSucc(object obj)
    {	
		// Expects the keys type, lvState, rankState, duanwei and lv. int.Parse throws if "type" is
		// not integer text.
		Hashtable info =  obj as Hashtable;

		costRmb = int.Parse(info["type"].ToString());
		// Any value other than "0" counts as met; for example "1" gives true.
		bool state_lv = info["lvState"].ToString() == "0" ? false : true;
		bool state_rank = info["rankState"].ToString() == "0" ? false : true;

		if(state_lv)
		{
			m_s_need_1.spriteName = "XX_dui";

		}
		else
		{
			m_s_need_1.spriteName = "cuo";
		}
		m_s_need_1.MakePixelPerfect();

		if(state_rank)
		{
			m_s_need_2.spriteName = "XX_dui";

		}
		else
		{
			m_s_need_2.spriteName = "cuo";
		}
		m_s_need_2.MakePixelPerfect();

		// Both requirements must hold to enable the button. onRmbClick still checks rmb
		// separately.
		if(state_lv && state_rank )
		{
			m_btn_rmb.GetComponent<UIButton>().isEnabled = true;
		}
		else
		{
			m_btn_rmb.GetComponent<UIButton>().isEnabled = false;
		}

		m_txt_rmb.text = costRmb.ToString();
		m_txt_duanwei_state.text = Lang.Get("m_create_team_duanwei_tip", (info["duanwei"].ToString()));
		m_txt_lv_state.text = Lang.Get("m_create_team_lv_tip", (info["lv"].ToString()));
    }


	override public void OnShow(object data = null)
	{
		// Registration comes before the request so the reply notice reaches this window.
		Common.facade.RegisterResponder(this);

		mTeamModel.DoGetCreatTeamInfoAsk();

		m_input_name.value = string.Empty;
		m_txt_name.text = string.Empty;

		m_input_notice.value = Lang.Get("m_team_none_notice");
	}

	override public void OnHide()
	{
		m_input_name.value = string.Empty;
		m_input_notice.value = Lang.Get("m_team_none_notice");
		m_input_notice.value = string.Empty;

		Common.facade.RemoveResponder(this);
	}

	void Update()
	{

	}
}
