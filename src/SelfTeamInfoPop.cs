/*
 * Shows another team's details and lets a player without a team apply. OnShow clears the fields.
 * If data is given, it casts data to a long team id, requests that team's info and shows either
 * the apply button or the close button. The reply notice fills the fields from
 * mInfoModel.otherTeamVO. A successful application shows a tip and swaps the apply button for
 * close. The value -1 marks "none" for team id, expMax and monthRank.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class SelfTeamInfoPop : GWindow, INoticeResponder 
{
	InfoModel mInfoModel;
	TeamModel mTeamModel;

	public UITexture m_team_pic;
	public UILabel m_txt_name;
	public UILabel m_txt_lv;
	public UILabel m_txt_bar_exp;
	public UISlider m_slider_exp;
	public UILabel m_txt_rank;
	public UILabel m_txt_num;
	public UILabel m_txt_exp;
	public UILabel m_txt_leader_name;
	public UILabel m_txt_leader_lv;

	public GameObject m_go_diy_photo;
	public GameObject m_go_sys_photo;
	public UITexture m_t_avatar_diy;
	public UITexture m_t_avatar;


	public UILabel m_txt_notice;

	public UISprite m_s_sex;

	public GameObject m_btn_close;
	public GameObject m_btn_apply;
	public GameObject m_s_close;

	IList<string> _noticeList = new string[]{ "mv_get_other_role_teaminfo_succ", "mv_apply_team_back_succ" };

	void Awake()
	{
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
		mTeamModel = Common.facade.RetrieveModel("TeamModel") as TeamModel;

		UIEventListener.Get(m_s_close).onClick = onCloseClick;
		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
		UIEventListener.Get(m_btn_apply).onClick = onApplyClick;
	}
	void onApplyClick(GameObject go)
	{
		// Apply goes out only when the player has no team and the viewed team exists.
		if(mInfoModel.selfRoleVO.teamId == -1 && mInfoModel.otherTeamVO.teamId != -1)
		{
			mTeamModel.DoApplyTeamAsk(mInfoModel.otherTeamVO.teamId);
		}
	}

	void onCloseClick(GameObject go)
	{
		Common.ui.ClosePopUpWinByName(winName);
	}

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
			case "mv_get_other_role_teaminfo_succ":
				onGetOtherSucc();
			break;

			case "mv_apply_team_back_succ":
			onApplySucc();
			break;
        }
    }
    void onApplySucc()
    {
		Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("apply_team_tip"));
		m_btn_apply.SetActive(false);
		m_btn_close.SetActive(true);
    }

    void onGetOtherSucc()
    {
		// With teamId -1 the fields stay as clearInfo left them.
		if(mInfoModel.otherTeamVO.teamId != -1)
		{
			// expMax -1 means the top level: the bar is full and the label reads "Max".
			if(mInfoModel.otherTeamVO.expMax == -1)
			{
				m_txt_bar_exp.text = "Max";
				m_slider_exp.value = 1;
			}
			else
			{
				m_txt_bar_exp.text = mInfoModel.otherTeamVO.exp + "/" + mInfoModel.otherTeamVO.expMax;
				// The 1f forces float division; for example, 30/120 gives 0.25, where integer
				// division would give 0.
				m_slider_exp.value = mInfoModel.otherTeamVO.exp *1f/ mInfoModel.otherTeamVO.expMax;
			}

			m_txt_exp.text = mInfoModel.otherTeamVO.exp.ToString();

			m_txt_leader_lv.text = Lang.Get("txt_lv_tip") + mInfoModel.otherTeamVO.leaderLv;

			m_txt_leader_name.text = mInfoModel.otherTeamVO.leaderName;
			m_txt_lv.text = mInfoModel.otherTeamVO.teamLv.ToString();
			m_txt_name.text = mInfoModel.otherTeamVO.teamname;
			m_txt_notice.text = mInfoModel.otherTeamVO.notice;
			m_txt_num.text = mInfoModel.otherTeamVO.num + "/" + mInfoModel.otherTeamVO.maxNum;
			if(mInfoModel.otherTeamVO.monthRank == -1)
			{
				m_txt_rank.text = Lang.Get("m_txt_rank_none_tip");
			}
			else
			{
				m_txt_rank.text = mInfoModel.otherTeamVO.monthRank.ToString();
			}

			// A non-empty custom picture id is downloaded; otherwise the built-in icon for tPicId
			// loads asynchronously.
			if(mInfoModel.otherTeamVO.tDiyPicId != string.Empty)
			{
				Common.imgDownload.SetAsyncImage(mInfoModel.otherTeamVO.tDiyPicId , m_team_pic, 1);
			}
			else
			{
				 Common.res.GetHeadIconPicId(mInfoModel.otherTeamVO.tPicId, delegate(UnityEngine.Object asset){                  
                    m_team_pic.GetComponent< UITexture >().mainTexture = asset as Texture;
				    m_team_pic.gameObject.SetActive(true);                  
                }); 
			}


			// The same choice applies to the leader avatar, and it also switches which avatar
			// container is visible.
			if(mInfoModel.otherTeamVO.diyPicId != string.Empty)
			{
				m_go_diy_photo.SetActive(true);
				m_go_sys_photo.SetActive(false);
				Common.imgDownload.SetAsyncImage(mInfoModel.otherTeamVO.diyPicId , m_t_avatar_diy, 1);
				  
			}
			else
			{
				m_go_diy_photo.SetActive(false);
				m_go_sys_photo.SetActive(true);
				   Common.res.GetHeadIconPicId(mInfoModel.otherTeamVO.picId, delegate(UnityEngine.Object asset){                  
                    m_t_avatar.GetComponent< UITexture >().mainTexture = asset as Texture;
				    m_t_avatar.gameObject.SetActive(true);                  
                }); 
			}
			// The sprite name is "sex_" plus leaderSex.
			m_s_sex.spriteName = "sex_"+mInfoModel.otherTeamVO.leaderSex;
		}
    }

	void clearInfo()
	{
		m_go_diy_photo.SetActive(false);
		m_go_sys_photo.SetActive(false);
		m_txt_bar_exp.text = string.Empty;
		m_slider_exp.value = 0;
		m_txt_exp.text = string.Empty;
		m_txt_leader_lv.text =string.Empty;
		m_txt_leader_name.text = string.Empty;
		m_txt_lv.text = string.Empty;
		m_txt_name.text = string.Empty;
		m_txt_notice.text = string.Empty;
		m_txt_num.text = string.Empty;
		m_team_pic.mainTexture = null;
	}

	override public void OnShow(object data = null)
	{
		clearInfo();
		if(data != null)
		{
			// data must be a boxed long; unboxing a boxed int here throws InvalidCastException.
			long teamID = (long)data;
			mInfoModel.DoGetOtherRoleTeamInfoAsk(teamID);

			// _is is true when the player is already in a team, which shows close instead of
			// apply.
			bool _is = mInfoModel.selfRoleVO.teamId == -1 ? false:true;
			m_btn_close.SetActive(_is);
			m_btn_apply.SetActive(!_is);

		
		}
	}

	override public void OnHide()
	{
		clearInfo();
	}
}
