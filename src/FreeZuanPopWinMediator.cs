/*
 * Shows a player's share rewards and share link, and lets them copy or share it. OnShow sets the
 * static text and asks the store model for share data. The model's reply comes back as the
 * mv_get_share_succ notice, and its Hashtable body fills the four labels. The copy and share
 * buttons then read the link from m_txt_url, so what they do depends on whether that reply has
 * arrived.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Game.FrameWork.Interfaces;

/// <summary>
/// ui中介层,负责具体ui功能 免费领取钻ui
/// </summary>
public class FreeZuanPopWinMediator : GWindow, INoticeResponder
{
    public UILabel m_txt_all_get;
    public UILabel m_txt_day_get;
    public UILabel m_txt_click_get;
    public UILabel m_txt_url;
    public UILabel m_txt_rmb_info;
    public GameObject m_btn_copy;
    public GameObject m_btn_share;
    public GameObject m_btn_back;

    private StoreModel mStoreModel;
    private InfoModel mInfoModel;

    /// <summary>
    /// Notices this window subscribes to; NotifyHandler acts only on the entry listed here.
    /// </summary>
    private IList<string> _noticeList = new List<string>()
    {
        "mv_get_share_succ"
    };

    // Use this for initialization
    private void Awake()
    {
        mStoreModel = (StoreModel)Common.facade.RetrieveModel("StoreModel");
        mInfoModel = (InfoModel)Common.facade.RetrieveModel("InfoModel");

        UIEventListener.Get(m_btn_back).onClick = onBackClick;
        UIEventListener.Get(m_btn_copy).onClick = onCopyClick;
        UIEventListener.Get(m_btn_share).onClick = onShareClick;
    }

    private void onBackClick(GameObject go)
    {
        Common.ui.WinBack();
    }

    private void onShareClick(GameObject go)
    {
        // Falls back to Common.webSite while the link label is still empty, for example before the
        // share data reply has filled it.
        string url = Common.webSite;
        string desc = StaticDataModel.mStaticShareDescDic[5];

        if (m_txt_url.text != string.Empty)
        {
            url = m_txt_url.text;
        }

        Common.shareTools.ShareAPI(desc, url);
    }

    private void onCopyClick(GameObject go)
    {
        string uri = m_txt_url.text;
        // An empty label means no link has been received yet, so a tip is shown instead of
        // copying.
        if (uri == string.Empty)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("my_uri_less"));
        }
        else
        {
            MyTools.copyTextTo(uri);
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("copy_succ_tip"));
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
            case "mv_get_share_succ":
                onGetShareSucc(note.Body);
                break;
        }
    }

    public override void OnShow(object data = null)
    {
        updateInfo();
    }

    private void updateInfo()
    {
        m_txt_rmb_info.text = StaticDataModel.staticRmbInfo;

        // The result is not returned here; it arrives later as the mv_get_share_succ notice
        // handled in NotifyHandler.
        mStoreModel.DoGetShareAsk();
    }

    private void onGetShareSucc(object data)
    {
        updateEmbPanel(data);
    }

    private void updateEmbPanel(object data)
    {
        // The body must be a Hashtable holding the keys invitation, dailyShare, sumShare and
        // myUri, and each value is shown through ToString.
        Hashtable ht = data as Hashtable;
        m_txt_all_get.text = ht["invitation"].ToString();
        m_txt_day_get.text = ht["dailyShare"].ToString();
        m_txt_click_get.text = ht["sumShare"].ToString();
        m_txt_url.text = ht["myUri"].ToString();
    }
}
