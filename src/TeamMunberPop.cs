/*
 * Action popup for one team member. TeamMumberWinMediator.onPopClick opens it with that member's
 * TeamMumberVO. OnShow stores the VO, enables the vice button from isSetFDZ and picks its text
 * from teamjob. setBtn enables the zrhz button only for teamState 1 and lays the three buttons out
 * at x -185, 0 and 185. The remove and vice actions each ask for confirmation through Alert; when
 * the answer is 1, they send a TeamModel request and close the popup.
 */
using UnityEngine;

public class TeamMunberPop : GWindow
{
    public GameObject m_btn_out;
    public GameObject m_btn_setfdz;
    public UILabel m_txt_setfdz;

    public GameObject m_btn_close;
    public GameObject m_btn_zrhz;

    TeamMumberVO mvo;

    TeamModel mTeamModel;
    InfoModel mInfoModel;

    void Awake()
    {
        mTeamModel = Common.facade.RetrieveModel("TeamModel") as TeamModel;
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;

        UIEventListener.Get(m_btn_out).onClick = onTeamOutClick;
        
        UIEventListener.Get(m_btn_setfdz).onClick = onTeamFDZClick;

        UIEventListener.Get(m_btn_close).onClick = onCloseClick;

        UIEventListener.Get(m_btn_zrhz).onClick = onZrhzClick;
    }

    void onZrhzClick(GameObject go)
    {
        if (mInfoModel.selfRoleVO.teamState == 1)
        {
            // Only teamState 1 can open the transfer popup, which receives the member's roleId.
            // This popup then closes itself.
            Common.ui.OpenPopUpWindow("UI/Team/TranfserCodePop", mvo.roleId, true);
            Common.ui.ClosePopUpWinByName(winName);
        }
    }


    void onCloseClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    void onTeamOutClick(GameObject go)
    {
        Alert.ShowAlert(callOutBack, Lang.Get("alert_out_team_tip"), false, false);
    }

    void callOutBack(int isOk)
    {
        // Any answer other than 1 sends nothing and keeps the popup open.
        if (isOk == 1)
        {
            this.mTeamModel.DoRemoveTeamAsk(this.mvo.roleId);
            Common.ui.ClosePopUpWinByName(winName);
        }
    }


    void onTeamFDZClick(GameObject go)
    {
        if (mvo != null)
        {
            // A member already at teamjob 2 gets the removal prompt and request value 2. Anyone
            // else gets the set prompt and value 1.
            if (mvo.teamjob != 2)
            {
                Alert.ShowAlert(callSetFDZBack, Lang.Get("m_team_set_fdz_tip_1"), false, false);
            }
            else
            {
                Alert.ShowAlert(callDelFDZBack, Lang.Get("m_team_del_fdz_tip_2"), false, false);
            }
        }
    }

    void callDelFDZBack(int isOk)
    {
        if (isOk == 1 && mvo != null)
        {
            this.mTeamModel.DoSetViceleaderAsk(this.mvo.roleId, 2);
            Common.ui.ClosePopUpWinByName(winName);
        }
    }

    void callSetFDZBack(int isOk)
    {
        if (isOk == 1 && mvo != null)
        {
            this.mTeamModel.DoSetViceleaderAsk(this.mvo.roleId, 1);
            Common.ui.ClosePopUpWinByName(winName);
        }
    }

    public void updateFDZ()
    {
        if (mvo != null)
        {
            // When isSetFDZ is false the button is disabled and its label keeps its previous text.
            m_btn_setfdz.GetComponent<UIButton>().isEnabled = mvo.isSetFDZ;
            if (mvo.isSetFDZ)
            {
                if (mvo.teamjob == 2)
                {
                    m_txt_setfdz.text = Lang.Get("m_team_fdz_tip_2");
                }
                else
                {
                    m_txt_setfdz.text = Lang.Get("m_team_fdz_tip_1");
                }
            }
        }
    }

    public override void OnShow(object data = null)
    {
        // Null data keeps the previous member and the previous button states.
        if (data != null)
        {
            mvo = data as TeamMumberVO;
            updateFDZ();
            setBtn();
        }
    }

    void setBtn()
    {
        bool isbool = false;
        if (mInfoModel.selfRoleVO.teamState == 1)
        {
            isbool = true;
        }
        else
        {
            isbool = false;

        }
        m_btn_zrhz.GetComponent<UIButton>().isEnabled = isbool;

        m_btn_zrhz.transform.localPosition = new Vector3(-185f, 0, 0);
        m_btn_setfdz.transform.localPosition = new Vector3(0, 0, 0);
        m_btn_out.transform.localPosition = new Vector3(185f, 0, 0);
    }
}
