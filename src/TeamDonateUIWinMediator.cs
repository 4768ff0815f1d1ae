/*
 * Runs the team donation window. OnShow requests donation info, whose reply fills the item
 * progress bar and the remaining-donation tip and then requests team data; that reply refreshes
 * the level and contribution labels through setInfo. An rmb donation is checked against the
 * player's balance and confirmed through an alert before DoGuideDonateAsk is sent. The success
 * notice may show a critical banner for two seconds, then re-requests donation info and so
 * restarts the same chain. Item donations open a separate popup, which OnHide closes.
 */
using UnityEngine;
using System.Collections;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;

public class TeamDonateUIWinMediator : GWindow, INoticeResponder
{
    public GameObject m_btn_back;
    public UILabel m_txt_rmb_tip;
    public UISlider m_item_jindu;
    public UILabel m_txt_item_jindu;
    public UILabel m_zuan_cost;

    public GameObject m_btn_rmb;
    public GameObject m_btn_item;

    public UILabel m_txt_gxb;
    public UILabel m_txt_jrgx;
    public UILabel m_txt_zgx;
    public UILabel m_txt_lv;

    public GameObject m_go_baoji;
    public UILabel m_txt_baoji;

    public UILabel m_txt_info_desc;

    private TeamModel mTeamModel;
    private InfoModel mInfoModel;

    /// <summary>
    /// Cost of one rmb donation; it is shown in m_zuan_cost and compared with the player's rmb
    /// balance.
    /// </summary>
    private int costrmb = 68;

    private IList<string> _noticeList = new string[]
    {
        "mv_get_guide_donate_info_succ",
        "mv_get_guide_donate_succ",
        "mv_get_team_interface_succ"
    };

    public TeamDonateUIWinMediator()
    {
    }

    private void Awake()
    {
        mTeamModel = Common.facade.RetrieveModel("TeamModel") as TeamModel;
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        UIEventListener.Get(m_btn_back).onClick = onBackClick;
        UIEventListener.Get(m_btn_rmb).onClick = onRmbClick;
        UIEventListener.Get(m_btn_item).onClick = onItemClick;
    }

    private void onItemClick(GameObject go)
    {
        Common.ui.OpenPopUpWindow("UI/Team/ItemDonatePop");
    }

    private void onRmbClick(GameObject go)
    {
        if(mInfoModel.selfRoleVO.rmb < costrmb)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("rmb_less_tip"));
        }
        else
        {
            // When the current contribution has reached its maximum, the alert uses the text that
            // includes that maximum and passes true as its last argument; otherwise the plain cost
            // prompt passes false.
            if (mTeamModel.teanDonateGXZCur >= mTeamModel.teanDonateGXZMax)
            {
                Alert.ShowAlert(callRmb, Lang.Get("m_rmb_donate_tip_1", mTeamModel.teanDonateGXZMax, costrmb), false, true);
            }
            else
            {
                Alert.ShowAlert(callRmb, Lang.Get("m_rmb_donate_tip", costrmb), false, false);
            }
        }
    }

    private void callRmb(int isOk)
    {
        if (isOk == 1)
        {
            // Called only for the rmb path, with 0 and an empty item list.
            mTeamModel.DoGuideDonateAsk(0, new List<StItemInfo>());
        }
    }

    private void onBackClick(GameObject go)
    {
        Common.ui.WinBack();
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(Game.FrameWork.Interfaces.INotification note)
    {
        switch (note.Type)
        {
            case "mv_get_guide_donate_info_succ":
                onGetInfoSucc();
                break;
            case "mv_get_guide_donate_succ":
                onGuideDonateSucc(note.Body);
                break;
            case "mv_get_team_interface_succ":
                setInfo();
                break;
        }
    }

    private void onGuideDonateSucc(object obj)
    {
        Hashtable ht = obj as Hashtable;
        string baoji = ht["baoji"].ToString();
        string gxb = ht["gxb"].ToString();
        string gxz = ht["gxz"].ToString();

        // The reply carries strings: only "1" shows the banner, and any other value hides and
        // empties it.
        if(baoji == "1")
        {
            m_go_baoji.SetActive(true);
            m_txt_baoji.text = Lang.Get("m_baoji_donate_succ_tip");
            // Started by name so that OnHide can stop it by the same name if the window closes
            // within the two seconds.
            StartCoroutine("hideBaoji");
        }
        else
        {
            m_go_baoji.SetActive(false);
            m_txt_baoji.text = string.Empty;
        }
        mTeamModel.DoGetGuideDonateInfoAsk();
    }

    IEnumerator hideBaoji()
    {
        yield return new WaitForSeconds(2);
        m_go_baoji.SetActive(false);

    }

    private void onGetInfoSucc()
    {
        m_txt_item_jindu.text = mTeamModel.teamItemCur + "/" + mTeamModel.teamItemMax;
        // The 1.0f factor keeps the division in floating point, so 30 of 100 items gives the label
        // 30/100 and a slider value of 0.3.
        m_item_jindu.value = mTeamModel.teamItemCur * 1.0f / mTeamModel.teamItemMax;
        m_txt_info_desc.text = Lang.Get("m_txt_max_team_tip", mTeamModel.teamItemMax);
        setInfo();
        // A count of 0 picks the second tip text, and any other count picks the first.
        if (mTeamModel.teamDonateLeft == 0)
        {
            m_txt_rmb_tip.text = Lang.Get("m_donate_left_tip_2", mTeamModel.teamDonateLeft);
        }
        else
        {
            m_txt_rmb_tip.text = Lang.Get("m_donate_left_tip_1", mTeamModel.teamDonateLeft);
        }
        mTeamModel.DoGetTeamInterfaceAsk();
    }

    private void setInfo()
    {
        m_txt_lv.text = mTeamModel.teamInfoVO.lv.ToString();
        m_txt_zgx.text = mTeamModel.teamInfoVO.exp.ToString();
        m_txt_jrgx.text = mTeamModel.teamInfoVO.jrgx.ToString();
        m_txt_gxb.text = mTeamModel.teamInfoVO.gxb.ToString();
    }

    public override void OnShow(object data = null)
    {
        m_go_baoji.SetActive(false);
        mTeamModel.DoGetGuideDonateInfoAsk();
        m_zuan_cost.text = costrmb.ToString();
        setInfo();
    }

    public override void OnHide()
    {
        Common.ui.ClosePopUpWinByName("UI/Team/ItemDonatePop");
        StopCoroutine("hideBaoji");
    }
}
