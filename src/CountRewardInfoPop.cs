/*
 * Pop-up for one cumulative sign-in reward, which arrives as a SignCountVO in OnShow's data. It
 * lists the reward entries as RewardItems that open a detail pop-up when tapped, and it sets the
 * get button and title from the entry's state and day. A get click sends DoGetSignCountRewardAsk
 * with the day. The success notification closes the window, and OnHide clears the entry and the
 * list.
 */
using Game.FrameWork.Interfaces;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CountRewardInfoPop : GWindow,INoticeResponder {

    public GameObject m_s_close;
    public GameObject m_btn_get;
    public UILabel m_txt_get;
    public UILabel m_txt_title;
    public UIScrollView m_scroll_view;
    public UIGrid m_grid_list;

    private SignCountVO mvo;

    private ActivityModel mActivityModel;

    private IList<string> _noticeList = new string[] {
			"mv_get_sign_count_reward_succ"
		};

	void Awake () {
        mActivityModel = Common.facade.RetrieveModel("ActivityModel") as ActivityModel;

        UIEventListener.Get(m_s_close).onClick = onCloseClick;
        UIEventListener.Get(m_btn_get).onClick = onGetClick;
	}

    #region INoticeResponder implementation

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case "mv_get_sign_count_reward_succ":
                Common.ui.ClosePopUpWinByName(winName);
                break;
        }
    }

    #endregion

    private void onCloseClick(GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    private void onGetClick(GameObject go)
    {
        if (mvo != null)
        {
            mActivityModel.DoGetSignCountRewardAsk(mvo.day);
        }
    }

    public override void OnShow(object data = null)
    {
        // With null data nothing is rebuilt and mvo keeps its value, which OnHide has set to null,
        // so a get click then does nothing.
        if (data != null)
        {
            mvo = data as SignCountVO;
            m_scroll_view.ResetPos();
            //先清空
            MyTools.DestroyChildren(m_grid_list.gameObject);

            for (int i = 0; i < mvo.local.rewards.Count; ++i)
            {
                var go = Common.res.AddChildLocal(m_grid_list.gameObject, "UI/Activity/RewardItem");
                var item = go.GetComponent<RewardItem>();
                item.vo = mvo.local.rewards[i];
                // Lets drags that start on an item still scroll the list.
                item.gameObject.AddComponent<UIDragScrollView>();
                UIEventListener.Get(item.gameObject).onClick = onRewardClick;
            }
            m_grid_list.repositionNow = true;

            // Only state 0 can be claimed. State 1 shows the claimed text, and any other state,
            // such as 2, leaves the button disabled while showing the claim text.
            m_btn_get.GetComponent<UIButton>().isEnabled = mvo.state == 0;
            if (mvo.state == 1)
            {
                m_txt_get.text = Lang.Get("m_state_ylq_tip");
            }
            else
            {
                m_txt_get.text = Lang.Get("m_state_lq_tip");
            }

            // A day of -1 picks the title without a day number; otherwise the day from the local
            // data is filled into the title.
            if (mvo.day == -1)
            {
                m_txt_title.text = Lang.Get("m_ljqd_title_tip_2");
            }
            else
            {
                m_txt_title.text = Lang.Get("m_ljqd_title_tip_1", mvo.local.day);
            }
        }
    }

    private void onRewardClick(GameObject go) 
    {
        var item = go.GetComponent<RewardItem>();
        var vo = item.vo;
        if(vo != null)
        {
            Common.ui.OpenPopUpWindow("UI/Activity/RewardInfoPop", vo);
        }
    }
    public override void OnHide()
    {
        mvo = null;
        m_scroll_view.ResetPos();
        MyTools.DestroyChildren(m_grid_list.gameObject);
    }
}
