/*
 * Panel showing another role's team. OnShow clears the fields and shows the join button only when
 * the player has no team (teamId -1). It then requests the selected role's team info, and the
 * reply fills every field from otherTeamVO. If that role has no team, a tip is shown and a
 * tab-change notification sends the social window back to the info tab. The join button applies to
 * the shown team, and a successful apply hides the button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Game.FrameWork.Interfaces;

public class SocialTeamInfoWinMediator : GWindow, INoticeResponder {

    private InfoModel mInfoModel;

    private TeamModel mTeamModel;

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

    public GameObject m_btn_add;

    void Awake()
    {
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        mTeamModel = Common.facade.RetrieveModel("TeamModel") as TeamModel;

        UIEventListener.Get(m_btn_add).onClick = onAddClick;
    }

    void onAddClick(GameObject go)
    {
        // Only a positive team id sends an apply request. Otherwise the click does nothing.
        if (mInfoModel.otherTeamVO.teamId > 0)
        {
            mTeamModel.DoApplyTeamAsk(mInfoModel.otherTeamVO.teamId);
        }
    }

    private IList<string> _noticeList = new string[] {
		"mv_get_other_role_teaminfo_succ",
        "mv_apply_team_back_succ"
	};

    public IList<string> NotificationList()
    {
		return _noticeList;
	}

	public void NotifyHandler (INotification note)
	{
		switch(note.Type)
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
        Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("apply_team_tip"));
        // Hiding the button after a successful apply keeps the player from applying twice while
        // the panel stays open.
        m_btn_add.SetActive(false);
    }

    void onGetOtherSucc()
    {
        // A teamId of -1 means the role has no team. The tab-change request carries the same
        // roleId with the info type, and the fields stay as clearInfo left them.
        if (mInfoModel.otherTeamVO.teamId == -1)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_none_team_tip"));
            Hashtable table = new Hashtable();
            table["roleId"] = mInfoModel.roleInfoVOSelect.roleId;
            table["type"]=ESocialType.info;
            Common.facade.SendNotification("vv_social_tab_change",table);
            return;
            
        }
        // An expMax of -1 marks the highest level, with a full bar and "Max". Otherwise, exp 30 of
        // 120 shows "30/120" and fills the slider to 0.25. The 1f factor keeps the division in
        // floating point.
        if (mInfoModel.otherTeamVO.expMax == -1)
        {
            m_txt_bar_exp.text = "Max";
            m_slider_exp.value = 1f;
        }else{
            m_txt_bar_exp.text = mInfoModel.otherTeamVO.exp + "/" + mInfoModel.otherTeamVO.expMax;
            m_slider_exp.value = mInfoModel.otherTeamVO.exp*1f/mInfoModel.otherTeamVO.expMax;
        } 
            
        m_txt_exp.text = mInfoModel.otherTeamVO.exp.ToString();
        m_txt_leader_lv.text = Lang.Get("txt_lv_tip") + mInfoModel.otherTeamVO.leaderLv;
        m_txt_leader_name.text = mInfoModel.otherTeamVO.leaderName;
        m_txt_lv.text = mInfoModel.otherTeamVO.teamLv.ToString();
        m_txt_name.text = mInfoModel.otherTeamVO.teamname;
        m_txt_notice.text = mInfoModel.otherTeamVO.notice;
        m_txt_num.text = mInfoModel.otherTeamVO.num + "/" + mInfoModel.otherTeamVO.maxNum;
        // A monthRank of -1 shows the no-rank text instead of a number.
        if(mInfoModel.otherTeamVO.monthRank == -1)
        {
            m_txt_rank.text = Lang.Get("m_txt_rank_none_tip");
        }else{
            m_txt_rank.text = mInfoModel.otherTeamVO.monthRank.ToString();
        }

        // A custom team picture id is downloaded. An empty one falls back to loading the head icon
        // for tPicId.
        if (mInfoModel.otherTeamVO.tDiyPicId != string.Empty)
        {
            Common.imgDownload.SetAsyncImage(mInfoModel.otherTeamVO.tDiyPicId,m_team_pic,1);
        }else{
            Common.res.GetHeadIconPicId(mInfoModel.otherTeamVO.tPicId, delegate(Object asset) {
                m_team_pic.GetComponent<UITexture>().mainTexture = (Texture)asset as Texture;
                m_team_pic.gameObject.SetActive(true);
            });
        }

        // The leader's avatar follows the same rule: a custom id shows the custom group, and an
        // empty one loads the system head icon.
        if (mInfoModel.otherTeamVO.diyPicId != string.Empty)
        {
            m_go_diy_photo.SetActive(true);
            m_go_sys_photo.SetActive(false);
            Common.imgDownload.SetAsyncImage(mInfoModel.otherTeamVO.diyPicId,m_t_avatar_diy,1);
        }else{
            m_go_diy_photo.SetActive(false);
            m_go_sys_photo.SetActive(true);
            Common.res.GetHeadIconPicId(mInfoModel.otherTeamVO.picId, delegate(Object asset) {
                m_t_avatar.GetComponent<UITexture>().mainTexture = (Texture)asset as Texture;
                m_t_avatar.gameObject.SetActive(true);
            });
        }

        m_s_sex.spriteName = "sex_" + mInfoModel.otherTeamVO.leaderSex;
    }

    /// <summary>
    /// Blanks the fields so a previous role's team does not show while a new request is pending.
    /// The rank, the sex sprite and the avatar textures are not reset here.
    /// </summary>
    void clearInfo()
    {
        m_go_diy_photo.SetActive(false);
        m_go_sys_photo.SetActive(false);
        m_txt_bar_exp.text = string.Empty;
        m_slider_exp.value = 0f;
        m_txt_exp.text = string.Empty;
        m_txt_leader_lv.text = string.Empty;
        m_txt_leader_name.text = string.Empty;
        m_txt_lv.text = string.Empty;
        m_txt_name.text = string.Empty;
        m_txt_notice.text = string.Empty;
        m_txt_num.text = string.Empty;
        m_team_pic.mainTexture = null;
    }

    public override void OnShow(object data = null)
    {
        Common.facade.RegisterResponder(this);
        clearInfo();
        // Only a player without a team, marked by -1, sees the join button.
        if (mInfoModel.selfRoleVO.teamId == -1)
        {
            m_btn_add.SetActive(true);
        }
        else
        {
            m_btn_add.SetActive(false);
        }


        // The request is sent only for a selected role with a positive id. Otherwise the panel
        // stays cleared.
        if (mInfoModel.roleInfoVOSelect != null && mInfoModel.roleInfoVOSelect.roleId > 0)
        {
            mInfoModel.DoGetOtherRoleTeamInfoAsk(mInfoModel.roleInfoVOSelect.roleId);
        }
    }

    public override void OnHide()
    {
        // Unregistering stops replies that arrive after hiding from filling a closed panel.
        Common.facade.RemoveResponder(this);
        clearInfo();
    }
}
