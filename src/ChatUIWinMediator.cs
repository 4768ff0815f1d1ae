using UnityEngine;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

/// <summary>
/// Chat window that NavigationWin builds in its chat panel: one tab per EChatTab (world with the
/// horn and system lines, team, and the private talk with ChatModel.pmRoleId), the lines as
/// ChatItem rows and an input sent to the open tab's channel. NavigationWin destroys it on
/// vv_hide_chat_win, so it registers itself only while shown.
/// </summary>
public class ChatUIWinMediator : GWindow, INoticeResponder
{
	public GameObject m_btn_close;
	public GameObject m_btn_world;
	public GameObject m_btn_team;
	public GameObject m_btn_pm;
	public GameObject m_btn_send;
	public GameObject m_btn_horn;
	public GameObject m_btn_del;
	public UIInput m_input;
	public UILabel m_txt_count;

	public UIScrollView m_scroll_list;
	public UITable m_table_list;

	private ChatModel mChatModel;

	private IList<string> _noticeList = new string[]{
		"mv_chat_back_succ",
		"mv_get_chat_list_succ",
		"mv_send_private_chat_succ",
		"mv_get_chat_count_succ",
		"mv_del_talk_role_succ",
		"mv_buy_radio_succ",
		"mv_send_radio_info_succ",
		"vv_open_chat_win_change"
	};

	void Awake()
	{
		mChatModel = Common.facade.RetrieveModel("ChatModel") as ChatModel;
		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
		UIEventListener.Get(m_btn_world).onClick = onTabClick;
		UIEventListener.Get(m_btn_team).onClick = onTabClick;
		UIEventListener.Get(m_btn_pm).onClick = onTabClick;
		UIEventListener.Get(m_btn_send).onClick = onSendClick;
		UIEventListener.Get(m_btn_horn).onClick = onHornClick;
		UIEventListener.Get(m_btn_del).onClick = onDelClick;
	}

	public IList<string> NotificationList()
	{
		return _noticeList;
	}

	public void NotifyHandler(INotification note)
	{
		switch (note.Type)
		{
			case "mv_chat_back_succ":
				// The line itself comes back in the chat list; only the free count changed.
				m_input.value = string.Empty;
				getCount();
				break;
			case "mv_send_private_chat_succ":
			case "mv_buy_radio_succ":
				m_input.value = string.Empty;
				break;
			case "mv_get_chat_list_succ":
			case "mv_del_talk_role_succ":
			case "mv_send_radio_info_succ":
				updateList();
				break;
			case "mv_get_chat_count_succ":
				onChatCountSucc();
				break;
			case "vv_open_chat_win_change":
				if (note.Body != null)
				{
					mChatModel.selectTabDef = (EChatTab)note.Body;
				}
				showTab();
				break;
		}
	}

	/// <summary>
	/// data is an EChatTab, or null to keep the tab last chosen (ChatModel keeps it).
	/// </summary>
	public override void OnShow(object data = null)
	{
		Common.facade.RegisterResponder(this);
		if (data != null)
		{
			mChatModel.selectTabDef = (EChatTab)data;
		}
		Common.facade.SendNotification("vv_chat_panel_hide", false);
		showTab();
	}

	public override void OnHide()
	{
		Common.facade.RemoveResponder(this);
		MyTools.DestroyChildren(m_table_list.gameObject);
		Common.facade.SendNotification("vv_chat_panel_hide", true);
	}

	private void onCloseClick(GameObject go)
	{
		Common.facade.SendNotification("vv_hide_chat_win");
	}

	private void onTabClick(GameObject go)
	{
		EChatTab tab = EChatTab.world;
		if (go == m_btn_team)
		{
			tab = EChatTab.team;
		}
		else if (go == m_btn_pm)
		{
			tab = EChatTab.pm;
		}
		if (tab != mChatModel.selectTabDef)
		{
			mChatModel.selectTabDef = tab;
			showTab();
		}
	}

	/// <summary>
	/// Shows what the model holds for the tab at once, then asks for the lines the server has
	/// not sent yet.
	/// </summary>
	private void showTab()
	{
		m_btn_horn.SetActive(mChatModel.selectTabDef == EChatTab.world);
		m_btn_del.SetActive(mChatModel.selectTabDef == EChatTab.pm);
		m_txt_count.text = string.Empty;
		updateList();
		mChatModel.DoChatListAsk((int)mChatModel.selectTabDef);
		getCount();
	}

	private void getCount()
	{
		if (mChatModel.selectTabDef != EChatTab.pm)
		{
			mChatModel.DoGetChatCountAsk((int)mChatModel.selectTabDef);
		}
	}

	private void onChatCountSucc()
	{
		if (mChatModel.selectTabDef == EChatTab.world)
		{
			m_txt_count.text = mChatModel.wordFreeTimes.ToString();
		}
		else if (mChatModel.selectTabDef == EChatTab.team)
		{
			m_txt_count.text = mChatModel.guildFreeTimes.ToString();
		}
	}

	private void onSendClick(GameObject go)
	{
		string content = m_input.value;
		if (content == string.Empty)
		{
			return;
		}
		if (mChatModel.selectTabDef == EChatTab.pm)
		{
			if (mChatModel.pmRoleId > 0)
			{
				mChatModel.DoSendPrivateChatAsk(mChatModel.pmRoleId, content);
			}
		}
		else
		{
			mChatModel.DoChatAsk(content, (int)mChatModel.selectTabDef);
		}
	}

	private void onHornClick(GameObject go)
	{
		if (m_input.value != string.Empty)
		{
			mChatModel.DoBuyRadioAsk(m_input.value);
		}
	}

	private void onDelClick(GameObject go)
	{
		if (mChatModel.pmRoleId > 0)
		{
			mChatModel.deleteRole(new List<long> { mChatModel.pmRoleId });
		}
	}

	/// <summary>
	/// Rebuilds the rows of the open tab and marks its lines as read (the counts drive the main
	/// window's chat tip). With no private talk open, the first new private line opens its talk.
	/// </summary>
	private void updateList()
	{
		MyTools.DestroyChildren(m_table_list.gameObject);
		m_scroll_list.ResetPos();
		List<ChatVO> list = new List<ChatVO>();
		switch (mChatModel.selectTabDef)
		{
			case EChatTab.world:
				list.AddRange(mChatModel.worldChatList);
				list.AddRange(mChatModel.hornChatList);
				list.AddRange(mChatModel.sysOnceChatList);
				list.AddRange(mChatModel.sysLoopList);
				list.Sort(sortByTime);
				mChatModel.worldNum = 0;
				mChatModel.hornNum = 0;
				mChatModel.sysOnceNum = 0;
				mChatModel.sysLoopNum = 0;
				break;
			case EChatTab.team:
				list.AddRange(mChatModel.guildChatList);
				mChatModel.guildNum = 0;
				break;
			case EChatTab.pm:
				while (mChatModel.needAddNewsQueue.Count > 0)
				{
					ChatVO vo = mChatModel.needAddNewsQueue.Dequeue();
					if (mChatModel.pmRoleId <= 0)
					{
						mChatModel.pmRoleId = vo.roleId;
					}
				}
				if (mChatModel.pmRoleChatDic.ContainsKey(mChatModel.pmRoleId))
				{
					list.AddRange(mChatModel.pmRoleChatDic[mChatModel.pmRoleId].listChat);
				}
				mChatModel.pmNum = 0;
				break;
		}
		for (int i = 0; i < list.Count; i++)
		{
			ChatItem item = (Common.res.AddChildLocal(m_table_list.gameObject, "UI/Chat/ChatItem") as GameObject).GetComponent<ChatItem>();
			item.vo = list[i];
		}
		m_table_list.repositionNow = true;
	}

	private static int sortByTime(ChatVO a, ChatVO b)
	{
		return a.time.CompareTo(b.time);
	}
}
