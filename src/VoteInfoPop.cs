/*
 * Vote detail popup. OnShow receives a VoteVO and requests its full info. The info reply builds
 * one option row per option, keyed by option index. Clicking an option stores its index in
 * mSelectIndex and re-marks every row. The vote button sends the stored index with the vote id. On
 * the result notice the popup shows a tip and closes. No selection is allowed once the vote is
 * over or already voted.
 */
using UnityEngine;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;
using System;

public class VoteInfoPop : GWindow, INoticeResponder
{
    public UILabel m_txt_title;
    public UILabel m_txt_info;
    public UIScrollView m_info_scroll;
    public UIGrid m_opt_grid;
    public GameObject m_btn_close;
    public GameObject m_btn_vote;

    private VoteInfoVO mVoteInfoVO;

    private MailModel mMailModel;

    private IList<string> _noticeList = new[]{
        "mv_get_vote_info_succ",
        "mv_vote_result_succ"
    };

    /// <summary>
    /// Option rows keyed by VoteOptVO.index, so an option with a repeated index replaces the
    /// earlier entry.
    /// </summary>
    private Dictionary<int, VoteOptItem> mVOteOptItemDic = new Dictionary<int, VoteOptItem>();

    /// <summary>
    /// -1 means no option selected; the vote button does nothing in that state.
    /// </summary>
    private int mSelectIndex = -1;

    void Awake()
    {
        mMailModel = Common.facade.RetrieveModel("MailModel") as MailModel;
        UIEventListener.Get(m_btn_close).onClick = onCloseClick;
        UIEventListener.Get(m_btn_vote).onClick = onVoteClick;
    }

    private void onVoteClick(UnityEngine.GameObject go)
    {
        // All four conditions must hold: info loaded, vote still open, not yet voted, and an
        // option chosen.
        if (mVoteInfoVO != null && !mVoteInfoVO.isOver && !mVoteInfoVO.isVoted && mSelectIndex != -1)
        {
            mMailModel.DoVoteResultAsk(mSelectIndex, mVoteInfoVO.id);
        }
    }

    private void onCloseClick(UnityEngine.GameObject go)
    {
        Common.ui.ClosePopUpWinByName(winName);
    }

    #region 响应

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
            case "mv_get_vote_info_succ":
                onGetVoteInfoSucc(note.Body as VoteInfoVO);
                break;
            case "mv_vote_result_succ":
                onVoteResultSucc();
                break;
        }
    }

    private void onVoteResultSucc()
    {
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_vote_succ_tip"));
        Common.ui.ClosePopUpWinByName(winName);
    }

    private void onGetVoteInfoSucc(VoteInfoVO voteInfoVO)
    {
        updateMailInfo(voteInfoVO);
    }
    #endregion

    public override void OnShow(object data = null)
    {
        // The data is the VoteVO passed in by the mail window's vote row click.
        if (data == null)
            return;
        VoteVO vo = data as VoteVO;
        mMailModel.DoGetVoteInfoAsk(vo.id);
    }

    public override void OnHide()
    {
        mSelectIndex = -1;
        m_info_scroll.ResetPos();
        MyTools.DestroyChildren(m_opt_grid.gameObject);
    }

    private void updateMailInfo(VoteInfoVO mInfoVo)
    {
        mVoteInfoVO = mInfoVo;
        m_txt_title.text = mVoteInfoVO.title;
        m_txt_info.text = mVoteInfoVO.content;
        // The vote button is enabled only while the vote is open and not yet voted.
        if (mVoteInfoVO.isOver)
        {
            m_btn_vote.GetComponent<UIButton>().isEnabled = false;
        }
        else
        {
            m_btn_vote.GetComponent<UIButton>().isEnabled = !mVoteInfoVO.isVoted;
        }
        MyTools.DestroyChildren(m_opt_grid.gameObject);
        mVOteOptItemDic.Clear();
        for (int i = 0; i < mVoteInfoVO.optlist.Count; i++)
        {
            VoteOptVO vo = mVoteInfoVO.optlist[i];
            VoteOptItem item = (Common.res.AddChildLocal(m_opt_grid.gameObject, "UI/Mail/VoteOptItem") as GameObject).GetComponent<VoteOptItem>();
            item.vo = vo;
            // Set after vo, and its setter shows or hides the percentage label again, so the label
            // matches the vote's state.
            item.isVotedorOver = mVoteInfoVO.isOver || mVoteInfoVO.isVoted;
            UIEventListener.Get(item.gameObject).onClick = OnOptClick;
            mVOteOptItemDic[vo.index] = item;
        }
        m_opt_grid.repositionNow = true;
        // Selection is cleared whenever options are rebuilt, because the previous index may not
        // exist in the new list.
        mSelectIndex = -1;
    }

    /**点击了选项*/
    private void OnOptClick(UnityEngine.GameObject go)
    {
        // Clicks do nothing until info has loaded, or once the vote is over or voted.
        if (mVoteInfoVO == null || mVoteInfoVO != null && (mVoteInfoVO.isVoted || mVoteInfoVO.isOver))
        {
            return;
        }
        VoteOptItem item = go.GetComponent<VoteOptItem>();
        VoteOptVO vo = item.vo;
        if (vo != null && vo.index != mSelectIndex)
        {
            mSelectIndex = vo.index;
            setVoteBtn();
        }
    }

    /// <summary>
    /// Sets isSelect true only for the row whose index equals mSelectIndex and false for all
    /// others.
    /// </summary>
    private void setVoteBtn()
    {
        foreach (VoteOptItem item in mVOteOptItemDic.Values)
        {
            VoteOptVO vo = item.vo;
            if (vo.index == mSelectIndex)
            {
                vo.isSelect = true;
            }
            else
            {
                vo.isSelect = false;
            }
            // Assigning vo again runs the VoteOptItem setter, which redraws the selection mark.
            item.vo = vo;
        }
    }
}
