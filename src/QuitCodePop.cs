/*
 * Lets the player leave the team with a verification code. The Get button requests a code. On
 * success the window records the time and starts a 60-second cooldown, during which Get is
 * disabled and the label counts down. Update calls setCoolTime every frame while isUpdateCool is
 * set. OK sends the typed code to DoExitTeamAsk, and a successful exit closes the window.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class QuitCodePop : GWindow, INoticeResponder
{

	InfoModel mInfoModel;
	TeamModel mTeamModel;
	public GameObject m_btn_close;
	public GameObject m_btn_get;
	
	public UIInput m_input_code;
	public GameObject m_btn_ok;
	public UILabel m_txt_code_cool;

	float lastSendtime = 0;

	float cool_time_tick = 0;

	int cool_time;

	bool isUpdateCool = false;

	void Awake()
	{
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
		mTeamModel = Common.facade.RetrieveModel("TeamModel") as TeamModel;

		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
		UIEventListener.Get(m_btn_get).onClick = onGetClick;

		UIEventListener.Get(m_btn_ok).onClick = onOkClick;
	}
	void onOkClick(GameObject go)
	{

		string code = m_input_code.value;
		// An empty code is ignored without a tip.
		if(code == string.Empty)
		{
			return;
		}

		mTeamModel.DoExitTeamAsk(code);
	}

	void setCoolTime()
	{
		// Remaining seconds are 60 minus the time since cool_time_tick, truncated; for example,
		// 12.7 s elapsed gives 47. realtimeSinceStartup ignores timeScale.
		cool_time = (int)(60 - (Time.realtimeSinceStartup - cool_time_tick));
		if(cool_time > 0)
		{	
			isUpdateCool = true;
			m_btn_get.GetComponent<UIButton>().isEnabled = false;
			m_txt_code_cool.text = MyTools.TimeFormat((int)cool_time);
		}
		else
		{
			cool_time_tick = 0;
			isUpdateCool = false;
			m_btn_get.GetComponent<UIButton>().isEnabled = true;
			m_txt_code_cool.text = Lang.Get("m_get_code_tip");
		}
	}

	void Update()
	{
		if(isUpdateCool)
		{
			// setCoolTime recomputes cool_time, so the loop ends on the first frame it reaches
			// zero or below.
			if(cool_time > 0)
			{
				setCoolTime();
			}
			else
			{
				isUpdateCool = false;
				cool_time_tick = 0;

				m_btn_get.GetComponent<UIButton>().isEnabled = true;
				m_txt_code_cool.text = Lang.Get("m_get_code_tip");
			}
		}
	}

	void onGetClick(GameObject go)
	{
		mTeamModel.DoDeleteTeamValidationAsk();
	}

	void onCloseClick(GameObject go)
	{
		Common.ui.ClosePopUpWinByName(winName);
	}

	IList<string> _noticeList = new string[]{"mv_exit_team_succ", "mv_delete_team_validation_succ"};

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
			case "mv_exit_team_succ":
				onExitTeamSucc();
			break;

			case "mv_delete_team_validation_succ":
			onGetCodeSucc();
			break;
        }
    }

    void onExitTeamSucc()
    {
		Common.ui.ClosePopUpWinByName(winName);
    }
	void onGetCodeSucc()
	{
		 Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_get_code_succ_tip"));
		 // The start time must be stored before setCoolTime, which measures from it.
		 cool_time_tick = Time.realtimeSinceStartup;
		  setCoolTime();
	}

	override public void OnShow(object data = null)
	{
		
	}
}
