/*
 * Drives the top navigation bar: level text and progress bar, coin and rmb counts, and the avatar.
 * It also handles buttons for buying coins, paying and opening the player's social page, plus an
 * embedded chat panel. Models are fetched from Common.facade in Awake. The window reacts to the
 * facade notices listed in _noticeList through NotifyHandler, which routes each one to a refresh,
 * tip or chat handler. The chat window is created under m_chat_panel on first open and destroyed
 * on hide, and avatar ids are cached so unchanged images are not reloaded.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class NavigationWin : GWindow, INoticeResponder
{
	public UILabel m_txt_lv;
	public UISlider m_lv_bar;
	public UILabel m_txt_coin;
	public UILabel m_txt_rmb;
	public GameObject m_btn_add_coin;
	public GameObject m_btn_add_rmb;
	public GameObject m_chat_panel;

    InfoModel mInfoModel;
    ChatModel mChatModel;

    public GameObject m_top_left;
    public GameObject m_top_right;
    public GameObject m_go_diy;
    public GameObject m_go_sys;
    public UITexture m_t_avatar;
    public UITexture m_t_avatar_diy;

    public GameObject m_btn_info;

	/// <summary>
	/// Notice names this responder subscribes to; each one needs a matching case in NotifyHandler
	/// to have any effect.
	/// </summary>
	private IList<string> _noticeList = new string[] { 
		"mv_role_info_succ",
        "mv_refresh_role_info_succ",
        "mv_buy_power_succ",
        "vv_share_succ",
        "mv_get_share_coin_succ",
        "vv_open_chat_win",
        "vv_hide_chat_win"
    };

    private int buy_energy_cost = 20;
	
    private GameObject chatwin;

    private Vector3 vecChatOut = new Vector3(-890, 0, 0);
    private Vector3 vecChatIn = new Vector3(0, 0, 0);

    int lastHeadPicId = -2;
    string lastdiyPicId = string.Empty;
	// Use this for initialization
	void Awake ()
	{
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        mChatModel = Common.facade.RetrieveModel("ChatModel") as ChatModel;
		UIEventListener.Get(m_btn_add_coin).onClick = onAddCoinClick;
		UIEventListener.Get(m_btn_add_rmb).onClick = onAddRmbClick;

        UIEventListener.Get(m_btn_info).onClick = onInfoClick;
	}

    private void onInfoClick(GameObject go)
    {
        // A roleId of 0 or less means role data has not loaded yet, so the social page is not
        // opened.
        if (mInfoModel.selfRoleVO.roleId > 0)
        {
            System.Collections.Hashtable obj = new System.Collections.Hashtable();
            obj["roleId"] = mInfoModel.selfRoleVO.roleId;
            Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin", obj, true);
        }
    }

    private void mAddEnergyClick(GameObject go)
    {
		if (mInfoModel.selfRoleVO.rmb < buy_energy_cost) {
			Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("rmb_less_tip"));
			return;
		}
		Alert.ShowAlert(callRmb, Lang.Get("m_buy_energy_tip", new object[]{buy_energy_cost}), false, false);
	}

	void callRmb (int isOk)
	{
		if (isOk == 1) {
			mInfoModel.DoBuyPowerAsk();
		}
	}

	void onAddCoinClick(GameObject go)
	{
        Common.ui.OpenPopUpWindow("UI/Activity/BuyCoinPopWin", null, true);
	}
	void onAddRmbClick(GameObject go)
	{
        // With no payment channel enabled the button does nothing; OnShow also hides it in that
        // case.
        if (!Common.isOpenALiPay && !Common.isOpenIOSIAP && !Common.isOpenWPIAP)
        {
            return;
        }
        Common.ui.OpenPopUpWindow("UI/Pay/PayPopWin", null, true);
	}
	
	/// <summary>
	/// lv is the body of mv_refresh_role_info_succ; any nonzero value shows the level-up popup
	/// before the bar and counters are refreshed.
	/// </summary>
	void onRoleInfoSucc(int lv = 0)
	{
		if (lv != 0)
        {
			Common.ui.ShowTips("UI/Info/LVUpPop", lv);
		}

		m_txt_lv.text = Lang.Get("txt_lv_tip") + mInfoModel.selfRoleVO.lv;
		if (mInfoModel.selfRoleVO.maxExp != -1) {
			// Progress within the current level: exp 150, baseExp 100 and maxExp 300 give 50 / 200
			// = 0.25. Multiplying by 1f forces float division, and a maxExp of -1 fills the bar.
			m_lv_bar.value = (mInfoModel.selfRoleVO.exp - mInfoModel.selfRoleVO.baseExp) * 1f / (mInfoModel.selfRoleVO.maxExp - mInfoModel.selfRoleVO.baseExp);
		} else {
			m_lv_bar.value = 1;
		}
		
		m_txt_coin.text = MyTools.NumFormat(mInfoModel.selfRoleVO.coin);
		m_txt_rmb.text = MyTools.NumFormat(mInfoModel.selfRoleVO.rmb);

        // A custom avatar id takes precedence over the built-in head icon; the download runs only
        // when the id differs from lastdiyPicId.
        if (mInfoModel.selfRoleVO.diyHeadId != string.Empty)
        {
            m_go_diy.SetActive(true);
            m_go_sys.SetActive(false);
            if (lastdiyPicId != mInfoModel.selfRoleVO.diyHeadId)
            {
                Common.imgDownload.SetAsyncImage(mInfoModel.selfRoleVO.diyHeadId, m_t_avatar_diy);
                lastdiyPicId = mInfoModel.selfRoleVO.diyHeadId;
            }
        }
        else
        {
            m_go_diy.SetActive(false);
            m_go_sys.SetActive(true);
            if (lastHeadPicId != mInfoModel.selfRoleVO.headId)
            {
                // The texture is assigned in the asynchronous callback, so the avatar object is
                // shown only once the asset arrives.
                Common.res.GetHeadIconPicId(mInfoModel.selfRoleVO.headId, delegate(UnityEngine.Object asset)
                {
                    m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
                    m_t_avatar.gameObject.SetActive(true);
                });
            }
        }

		
	}
	

	public IList<string> NotificationList ()
	{
		return _noticeList;
	}

	public void NotifyHandler (Game.FrameWork.Interfaces.INotification note)
	{
		switch(note.Type)
		{
		case "mv_role_info_succ":
			onRoleInfoSucc();
			break;
        case "mv_refresh_role_info_succ":
            // This notice and mv_get_share_coin_succ carry an int body; any other body type throws
            // on the cast.
            onRoleInfoSucc((int)note.Body);
            break;
        case "mv_buy_power_succ":
			onPowerSucc();
			break;
        case "vv_share_succ":
            onShareSucc();
            break;
        case "mv_get_share_coin_succ":
            onGetShowCoinSucc((int)note.Body);
            break;
        case "vv_open_chat_win":
            onOpenChatWin(note.Body);
            break;
        case "vv_hide_chat_win":
            hideChatWin();
            break;
		}
	}

    private void onOpenChatWin(object eChatTab)
    {
        if (eChatTab!=null)
        {
            openChatWin(eChatTab);
        }
        else
        {
            openChatWin(null);
        }
    }

    private void onShareSucc()
    {
        mInfoModel.DoGetShareCoinAsk();
    }

    /// <summary>
    /// A count of -1 shows the plain share message; any other value is formatted into the reward
    /// message.
    /// </summary>
    private void onGetShowCoinSucc(int count)
    {
        if (count == -1)
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_share_succ_1"));
        }
        else
        {
            Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_share_succ", new object[] { count }));
        }
        
    }


    private void onPowerSucc()
    {
		Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("m_buy_energy_succ"));
        
    }

	public override void OnShow (object data = null)
	{
        // Refreshes the bar and asks for power time only once role data exists; until then the
        // display waits for the mv_role_info_succ notice.
        if (mInfoModel.selfRoleVO.roleId > 0)
        {
            onRoleInfoSucc();
            mInfoModel.DoGetPowerTimeAsk();
        }

        if (!Common.isOpenALiPay && !Common.isOpenIOSIAP && !Common.isOpenWPIAP)
        {
            m_btn_add_rmb.SetActive(false);
        }
        else
        {
            m_btn_add_rmb.SetActive(true);
        }
	}

	public override void OnHide ()
	{
        if (chatwin != null)
        {
            chatwin.GetComponent<GWindow>().OnHide();
            chatwin = null;
            MyTools.DestroyChildren(m_chat_panel);
        }

        // Resetting the cached ids makes the next onRoleInfoSucc reload the avatars after the
        // window is shown again.
        lastHeadPicId = -2;
        lastdiyPicId = string.Empty;
        Common.ui.ClosePopUpWinByName("UI/Activity/BuyCoinPopWin");
	}

    void setTop()
    {
        // Aspect ratios below 1.4 raise both top corners to y 30: 1024x768 gives 1.33 and y 30,
        // while 1136x640 gives 1.78 and y 0.
        if ((float)Screen.width / (float)Screen.height < 1.4)
        {
            m_top_left.transform.localPosition = new Vector3(m_top_left.transform.localPosition.x, 30, 0);
            m_top_right.transform.localPosition = new Vector3(m_top_right.transform.localPosition.x, 30, 0);
        }
        else
        {
            m_top_left.transform.localPosition = new Vector3(m_top_left.transform.localPosition.x, 0, 0);
            m_top_right.transform.localPosition = new Vector3(m_top_right.transform.localPosition.x, 0, 0); 
        }
    }

    bool isSet = false;

    void openChatWin(object type)
    {
        // Only the first open builds the chat window and tweens it from vecChatOut to vecChatIn
        // over 0.1 s. Later opens forward the tab through vv_open_chat_win_change.
        if (chatwin == null)
        {
            chatwin = Common.res.popWinAddChildLocal(m_chat_panel, "UI/Chat/ChatUIWin");
            TweenPosition tp = TweenPosition.Begin(chatwin, 0.1f, vecChatIn);
            tp.from = vecChatOut;
            chatwin.GetComponent<GWindow>().OnShow(type);
        }
        else
        {
            Common.facade.SendNotification("vv_open_chat_win_change", type);
        }
    }

    void hideChatWin()
    {
        if (chatwin != null)
        {
            chatwin.GetComponent<GWindow>().OnHide();
            chatwin = null;
        }
        
        // Children are destroyed even when no chat window is tracked, clearing anything left under
        // the panel.
        MyTools.DestroyChildren(m_chat_panel);
    }

    void Update()
    {
        if (!isSet)
        {
            setTop();
            isSet = true;
        }
    }
}
