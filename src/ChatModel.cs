/*
 * Keeps the client's chat state: world, guild, horn and system message lists with their counters,
 * private conversations per role, and the tips shown in battle. The facade delivers server replies
 * to NotifyHandler, which routes each notice type to a handler, and the Do...Ask methods send the
 * matching requests. Incoming messages are filed by tunnel number in updateChatVO, and private
 * ones are also written to an XML file named after Common.pm_serialize_roleId. Messages that
 * arrive while that id is -1 wait in beforeLoginQueue until onRoleInfoBack loads the file and
 * replays them.
 */
using UnityEngine;
using System;
using System.Collections;
using Game.FrameWork.Core;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

public class ChatModel : Model,INoticeResponder {
	public const string NAME = "ChatModel";

	/// <summary>
	/// World, guild and horn lists drop their oldest entry once they reach their cap; the two
	/// system lists have no cap here.
	/// </summary>
	private List<ChatVO> mGuildChatList = new List<ChatVO> ();
	private List<ChatVO> mWorldChatList = new List<ChatVO> ();
	private List<ChatVO> mSysOnceChatList = new List<ChatVO>();
	private List<ChatVO> mHornChatList = new List<ChatVO>();
	private List<ChatVO> mSysLoopList = new List<ChatVO>();
	/// <summary>
	/// Private conversations keyed by the other role's id; serializable_pm holds the same entries
	/// and is what gets written, so each change is applied to both.
	/// </summary>
	private Dictionary<long,ChatPmRoleVO> mPmRoleChatDic = new Dictionary<long, ChatPmRoleVO>();
	/// <summary>
	/// Lines for in-battle tips, each list cleared and rebuilt on every matching radio push.
	/// </summary>
	private List<HornTipVO> mSysOnceShowInBattle = new List<HornTipVO> ();
	private List<HornTipVO> mSysLoopShowInBattle = new List<HornTipVO> ();
	private List<HornTipVO> mHornShowInBattle = new List<HornTipVO> ();
	/// <summary>
	/// Counts of messages added since the last reset; views can reset them through the public
	/// setters.
	/// </summary>
	private int mGuildNum = 0;
	private int mWorldNum = 0;
	private int mSysLoopNum = 0;
	private int mSysOnceNum = 0;
	private int mHornNum = 0;
	private int mPmNum = 0;
	/// <summary>
	/// Remaining free sends per channel, filled by onGetChatCountBack.
	/// </summary>
	private int mWorldFreeTimes = 0;
	private int mGuildFreeTimes = 0;
	private int mHornFreeTimes = 0;
	/// <summary>
	/// Type of the latest DoGetChatCountAsk; the reply carries only a count, so it is filed under
	/// this type and only one count request should be pending at a time.
	/// </summary>
	private int lastType = 0;
	public int magNumMax = 30;  //单个频道最多存储最大条数
	public int magHornNumMax = 30; //单个频道最多存储最大条数
	public int msgPmNumMax = 30;  //单个角色最大聊天信息条数
	public int msgPmRoleNumMax = 20; //私聊发消息的最大角色个数
	/// <summary>
	/// Role whose private conversation is open; any value of 0 or less means none, and it returns
	/// to -1 whenever that role is removed.
	/// </summary>
	public long pmRoleId = -1;
	private string selfNick = string.Empty;
	public EChatTab selectTabDef = EChatTab.world;

	/// <summary>
	/// Notice types this model subscribes to; each has a case in NotifyHandler.
	/// </summary>
	private IList<string> _noticeList = new string[] {
		"remote_notice_RoleInfoBack",
		"remote_notice_ChatBack",
		"remote_notice_ChatListBack",
		"remote_notice_GetChatCountBack",
		"remote_notice_SendSmallRadioInfo",
		"remote_notice_SendPicRadioInfo",
		"remote_notice_SendSystemRadioInfo",
		"remote_notice_BuyRadioBack",
		"remote_notice_SendPrivateChatBack",
		"remote_notice_SendSystemNoticeInfoBack",
		"remote_notice_RefreshRoleInfoBack"
	};

	/// <summary>
	/// beforeLoginQueue holds messages received before a role id is known; needAddNewsQueue
	/// collects private messages for the open conversation, or for all when none is open, for a
	/// view to drain.
	/// </summary>
	public Queue<ChatVO> beforeLoginQueue = new Queue<ChatVO>();
	public Queue<ChatVO> needAddNewsQueue = new Queue<ChatVO> ();
	/// <summary>
	/// XmlSerializer payload mirroring mPmRoleChatDic; deserializeXml_pm replaces this instance
	/// with the loaded one.
	/// </summary>
	private SerializableDictionary<long,ChatPmRoleVO> serializable_pm = new SerializableDictionary<long,ChatPmRoleVO>();

	/// <summary>
	/// Registering here routes notices to NotifyHandler as soon as the model exists.
	/// </summary>
	public ChatModel():base(){
		Common.facade.RegisterResponder (this);
	}

	public List<ChatVO> guildChatList {
		get{ return mGuildChatList; }
	}

	public List<ChatVO> worldChatList {
		get{ return mWorldChatList; }
	}

	public List<ChatVO> sysOnceChatList {
		get{ return mSysOnceChatList; }
	}

	public List<ChatVO> hornChatList {
		get{ return mHornChatList; }
	}

	public List<ChatVO> sysLoopList {
		get{ return mSysLoopList; }
	}

	public Dictionary<long,ChatPmRoleVO> pmRoleChatDic {
		get{ return mPmRoleChatDic; }
	}

	/// <summary>
	/// Adds an empty conversation for a role not yet listed and saves; an existing entry is left
	/// untouched.
	/// </summary>
	public void updatePmRoleChatDic(RoleInfoVO mvo) {
		if (!mPmRoleChatDic.ContainsKey (mvo.roleId)) {
			ChatPmRoleVO cpvo = ChatPmRoleVO.Parse (mvo);
			mPmRoleChatDic [mvo.roleId] = cpvo;
			serializable_pm [mvo.roleId] = cpvo;
			serializeXml_pm ();
		}
	}

	/// <summary>
	/// Resets the view flags on every conversation, then saves once after the loop.
	/// </summary>
	public void clearPmRoleChatInfo() {
		foreach (ChatPmRoleVO item in mPmRoleChatDic.Values) {
			item.isDelSelect = false;
			item.isShowDel = false;
			item.isTalkTo = false;
			serializable_pm [item.roleId] = item;
		}
		serializeXml_pm ();
	}
	
	/// <summary>
	/// Collects keys first because a Dictionary cannot be changed while enumerated; the file is
	/// rewritten, then deleted if no conversation remains.
	/// </summary>
	public void clearPmRoleWithoutChatVO(){
		List<long> roleIds = new List<long>();
		foreach(long key in mPmRoleChatDic.Keys){
			if(mPmRoleChatDic[key].listChat.Count <= 0){
				roleIds.Add(key);
			}
		}

		for(int i=0;i<roleIds.Count;i++){
			long key = roleIds[i];
			if(pmRoleId == key){
				pmRoleId = -1;
			}
			if (mPmRoleChatDic.ContainsKey (key)) {
				mPmRoleChatDic.Remove (key);
			}
			if (serializable_pm.ContainsKey (key)) {
				serializable_pm.Remove (key);
			}
		}
		serializeXml_pm ();
		if (serializable_pm.Count <= 0) {
			delXml ();
		}
	}

	public List<HornTipVO> sysOnceShowInBattle {
		get{ return mSysOnceShowInBattle; }
	}

	public List<HornTipVO> sysLoopShowInBattle {
		get{ return mSysLoopShowInBattle; }
	}

	public List<HornTipVO> hornShowInBattle {
		get{ return mHornShowInBattle; }
	}

	public int guildNum {
		get{ return mGuildNum; }
		set{ mGuildNum = value; }
	}

	public int worldNum {
		get{ return mWorldNum; }
		set{ mWorldNum = value; }
	}

	public int sysLoopNum {
		get{ return mSysLoopNum; }
		set{ mSysLoopNum = value; }
	}

	public int sysOnceNum {
		get{ return mSysOnceNum; }
		set{ mSysOnceNum = value; }
	}

	public int hornNum {
		get{ return mHornNum; }
		set{ mHornNum = value; }
	}

	public int pmNum {
		get{ return mPmNum; }
		set{ mPmNum = value; }
	}

	public int wordFreeTimes {
		get{ return mWorldFreeTimes; }
	}

	public int guildFreeTimes {
		get{ return mGuildFreeTimes; }
	}

	public int hornFreeTimes {
		get{ return mHornFreeTimes; }
	}

	//实现INoticeResponder接口
	public IList<string> NotificationList() {
		return _noticeList;
	}
	
	/// <summary>
	/// Bodies are cast with as, so a body of another type reaches the handler as null.
	/// </summary>
	public void NotifyHandler(INotification note) {
		switch(note.Type) {
			case "remote_notice_RoleInfoBack":
				onRoleInfoBack(note.Body as RemoteMessageVO);
				break;
			case "remote_notice_ChatBack":
				onChatback(note.Body as RemoteMessageVO);
				break;
			case "remote_notice_ChatListBack":
				onChatListBack(note.Body as RemoteMessageVO);
				break;
			case "remote_notice_GetChatCountBack":
				onGetChatCountBack(note.Body as RemoteMessageVO);
				break;
			case "remote_notice_SendSmallRadioInfo":
				onSendRadioInfo(note.Body as RemoteMessageVO);
				break;
			case "remote_notice_BuyRadioBack":
				onBuyRadioBack(note.Body as RemoteMessageVO);
				break;
			case "remote_notice_SendPicRadioInfo":
				onSendPicRadioInfo(note.Body as RemoteMessageVO);
				break;
			case "remote_notice_SendSystemRadioInfo":
				onSendSystemRadioInfo(note.Body as RemoteMessageVO);
				break;
			case "remote_notice_SendPrivateChatBack":
				onSendPrivateChatBack(note.Body as RemoteMessageVO);
				break;
			case "remote_notice_SendSystemNoticeInfoBack":
				onSendSystemNoticeInfoBack(note.Body as RemoteMessageVO);
				break;
			case "remote_notice_RefreshRoleInfoBack":
				onRefreshRoleInfoBack(note.Body as RemoteMessageVO);
				break;
		}
	}

	/// <summary>
	/// Runs only when the reported role differs from the loaded one, so repeated info for the same
	/// role keeps the current chat state; a switch clears every list, counter and conversation and
	/// loads that role's saved chats.
	/// </summary>
	private void onRoleInfoBack(RemoteMessageVO data){
		GS2CRoleInfoBack ss = (object)data.MsgData as GS2CRoleInfoBack;
		if (ss.role.roleid != Common.pm_serialize_roleId) {
			// Set first: deserializeXml_pm builds the file path from this id, and the replay
			// inside it files messages only when the id is not -1.
			Common.pm_serialize_roleId = ss.role.roleid;
			mGuildChatList.Clear ();
			mGuildNum = 0;
			mWorldChatList.Clear ();
			mWorldNum = 0;
			mSysOnceChatList.Clear ();
			mSysOnceNum = 0;
			mHornChatList.Clear ();
			mHornNum = 0;
			mSysLoopList.Clear ();
			mSysLoopNum = 0;
			mPmRoleChatDic.Clear ();
			mPmNum = 0;
			serializable_pm.Clear();
			pmRoleId = -1;
			selectTabDef = EChatTab.world;
			deserializeXml_pm ();
		}
	}

	private void onRefreshRoleInfoBack(RemoteMessageVO data){
		GS2CRefreshRoleInfoBack ss = (object)data.MsgData as GS2CRefreshRoleInfoBack;
		if (data.ErrorCode == 0) {
			// A teamId of -1 in the refreshed role info empties guild chat.
			if(ss.roleInfo.teamId == -1){
				mGuildChatList.Clear ();
				mGuildNum = 0;
			}
		}
	}

	private void onSendSystemNoticeInfoBack(RemoteMessageVO data){
		GS2CSendSystemNoticeInfoBack ss = (object)data.MsgData as GS2CSendSystemNoticeInfoBack;
		if (data.ErrorCode == 0) {
			Common.ui.OpenPopUpWindow("UI/Info/SendNoticePop",ss.systemNotice,true);
			Common.facade.SendNotification("mv_send_system_notice_info_succ",ss.systemNotice);
		}
	}

	public void DoSendSystemNoticeInfoAsk() {
		C2GSSendSystemNoticeInfoAsk msg = new C2GSSendSystemNoticeInfoAsk ();
		Common.gServer.SendMsg (msg);
	}
	
	/// <summary>
	/// Keeps only tunnel 3 entries, adding each to the system-once list and, with the localized
	/// system label, to the battle tips; the counter restarts so it equals this push's tunnel 3
	/// count.
	/// </summary>
	private void onSendPicRadioInfo(RemoteMessageVO data) {
		GS2CSendPicRadioInfo ss = (object)data.MsgData as GS2CSendPicRadioInfo;
		if (data.ErrorCode == 0) {
			mSysOnceShowInBattle.Clear();
			mSysOnceNum = 0;
			for(int i=0;i<ss.radioInfo.Count;i++){
				// radioInfo and cosDiyPicList are read by the same index, so the second list must
				// be at least as long as the first.
				ChatVO bvo = ChatVO.Parse(ss.radioInfo[i],ss.cosDiyPicList[i],-1);
				HornTipVO has = new HornTipVO();
				switch (bvo.tunnel) {
					case 3:
						mSysOnceChatList.Add(bvo);
						mSysOnceNum++;
						has.nick = Lang.Get("m_sys_tip") + ": ";
						has.content = bvo.content;
						mSysOnceShowInBattle.Add(has);
					break;
				}
			}
			Common.facade.SendNotification("mv_send_radio_info_succ");
		}
	}
	
	/// <summary>
	/// Replaces the system-loop list with the pushed set and counts only entries whose time was not
	/// in the previous list: old times {10, 20} and pushed {20, 30} give mSysLoopNum 1.
	/// </summary>
	private void onSendSystemRadioInfo(RemoteMessageVO data) {
		GS2CSendSystemRadioInfo ss = (object)data.MsgData as GS2CSendSystemRadioInfo;
		if (data.ErrorCode == 0) {
			mSysLoopShowInBattle.Clear();
			List<long> ticks = new List<long>();
			for(int j=0;j<mSysLoopList.Count;j++){
				ticks.Add(mSysLoopList[j].time);
			}
			mSysLoopList.Clear();
			mSysLoopNum = 0;
			
			for(int i=0;i<ss.radioInfo.Count;i++){
				ChatVO bvo = ChatVO.Parse(ss.radioInfo[i],ss.cosDiyPicList[i],-1);
				HornTipVO has = new HornTipVO();
				switch (bvo.tunnel) {
					case 3:
						mSysLoopList.Add(bvo);
						if(!ticks.Contains(bvo.time)){
							mSysLoopNum++;
						}
						has.nick = Lang.Get("m_sys_tip") + ": ";
						has.content = bvo.content;
						mSysLoopShowInBattle.Add(has);
					break;
				}
			}
			Common.facade.SendNotification("mv_send_radio_info_succ");
		}
	}
	
	/// <summary>
	/// Appends tunnel 4 entries to the capped horn list and rebuilds the battle tips as "speaker:
	/// content"; mHornNum restarts so it counts this push only.
	/// </summary>
	private void onSendRadioInfo(RemoteMessageVO data) {
		GS2CSendSmallRadioInfo ss = (object)data.MsgData as GS2CSendSmallRadioInfo;
		if (data.ErrorCode == 0) {
			mHornShowInBattle.Clear();
			mHornNum = 0;
			for(int i=0;i<ss.radioInfo.Count;i++){
				ChatVO bvo = ChatVO.Parse(ss.radioInfo[i],ss.cosDiyPicList[i],-1);
				HornTipVO har = new HornTipVO();
				switch (bvo.tunnel) {
					case 4:
						if(mHornChatList.Count >= magHornNumMax){
							mHornChatList.RemoveAt(0);
						}
						mHornChatList.Add(bvo);
						mHornNum ++;
						har.nick = bvo.speaker + ": ";
						har.content = bvo.content;
						mHornShowInBattle.Add(har);
					break;
				}
			}
			Common.facade.SendNotification("mv_send_radio_info_succ");
		}
	}

	private void onBuyRadioBack(RemoteMessageVO data) {
		GS2CBuyRadioBack ss = (object)data.MsgData as GS2CBuyRadioBack;
		if (data.ErrorCode == 0) {
			Common.facade.SendNotification("mv_buy_radio_succ");
		}
	}
	
	public void DoBuyRadioAsk(string content) {
		C2GSBuyRadioAsk msg = new C2GSBuyRadioAsk (content);
		Common.gServer.SendMsg (msg);
	}

	/// <summary>
	/// Files the count by lastType: 1 world, 2 guild, 4 horn; for other types nothing is stored but
	/// the success notice is still sent.
	/// </summary>
	private void onGetChatCountBack(RemoteMessageVO data) {
		GS2CGetChatCountBack ss = (object)data.MsgData as GS2CGetChatCountBack;
		if (data.ErrorCode == 0) {
			if(lastType == 1){
				mWorldFreeTimes = ss.count;
			}else if(lastType == 2){
				mGuildFreeTimes = ss.count;
			}else if(lastType == 4){
				mHornFreeTimes = ss.count;
			}
			Common.facade.SendNotification("mv_get_chat_count_succ");
		}
	}
	
	public void DoGetChatCountAsk(int type) {
		lastType = type;
		C2GSGetChatCountAsk msg = new C2GSGetChatCountAsk (type);
		Common.gServer.SendMsg (msg);
	}

	/// <summary>
	/// With a role id known, each message is filed and one notice follows; before that, messages
	/// are only queued and no notice is sent. chatList, cosDiyPicList and friendState must line up
	/// by index.
	/// </summary>
	private void onChatListBack(RemoteMessageVO data) {
		GS2CChatListBack ss = (object)data.MsgData as GS2CChatListBack;
		if (data.ErrorCode == 0) {
			bool isShowTip = false;
			if(ss.chatList.Count > 0){
				for(int i=0;i<ss.chatList.Count;i++){
					ChatVO cvo = ChatVO.Parse(ss.chatList[i],ss.cosDiyPicList[i],ss.friendState[i]);
					if(Common.pm_serialize_roleId != -1){
						isShowTip = true;
						updateChatVO(cvo);
					}else{
						beforeLoginQueue.Enqueue(cvo);
					}
				}
				if(isShowTip){
					Common.facade.SendNotification("mv_get_chat_list_succ");
				}
			}
		}
	}

	/// <summary>
	/// Tunnels 1, 2 and 4 drop index 0 at the cap: with magNumMax 30 and 30 world messages, a new
	/// one keeps the list at 30 while mWorldNum still rises. Tunnel 3 goes to system-once, 5 to
	/// private chat, others are ignored.
	/// </summary>
	private void updateChatVO(ChatVO vo){
		switch (vo.tunnel) {
			case 1:
				if(mWorldChatList.Count >= magNumMax){
					mWorldChatList.RemoveAt(0);
				}
				mWorldChatList.Add(vo);
				mWorldNum ++;
			break;
			case 2:
				if(mGuildChatList.Count >= magNumMax){
					mGuildChatList.RemoveAt(0);
				}
				mGuildChatList.Add(vo);
				mGuildNum ++;
			break;
			case 4:
				if(mHornChatList.Count >= magHornNumMax){
					mHornChatList.RemoveAt(0);
				}
				mHornChatList.Add(vo);
				mHornNum ++;
			break;
			case 3:
				// The system-once list is emptied only when its counter is 0, so resetting
				// sysOnceNum makes the next message start a fresh batch.
				if(mSysOnceNum == 0){
					mSysOnceChatList.Clear();
				}
				mSysOnceChatList.Add(vo);
				mSysOnceNum ++;
			break;
			case 5:
				updatePmMsg(vo);
			break;
		}
	}

	/// <summary>
	/// A new sender may first evict the least recently active conversation; an existing one drops
	/// its oldest message at msgPmNumMax before the duplicate check, then moves lastTalkToTick
	/// forward. Each call saves the file and raises mPmNum.
	/// </summary>
	private void updatePmMsg(ChatVO chatVO){
		if (Common.pm_serialize_roleId != -1) {
			if (!mPmRoleChatDic.ContainsKey (chatVO.roleId)) {
				checkNeedDelPmRole ();
			}
			ChatPmRoleVO cpvo;
			if (mPmRoleChatDic.ContainsKey (chatVO.roleId)) {
				cpvo = mPmRoleChatDic [chatVO.roleId];
				if (cpvo.listChat.Count >= msgPmNumMax) {
					cpvo.listChat.RemoveAt (0);
				}
				checkHasChatByTime (cpvo.listChat, chatVO);
				if (chatVO.time > cpvo.lastTalkToTick) {
					cpvo.lastTalkToTick = chatVO.time;
				}
			} else {
				cpvo = ChatPmRoleVO.Parse (chatVO);
			}
			cpvo.isShowTip = true;
			mPmRoleChatDic [chatVO.roleId] = cpvo;
			serializable_pm[chatVO.roleId] = cpvo;
			serializeXml_pm();
			mPmNum++;
			// pmRoleId of 0 or less means no conversation is open, so every private message is
			// queued for display; otherwise only the open one's.
			if (pmRoleId <= 0 || pmRoleId == cpvo.roleId) {
				needAddNewsQueue.Enqueue (chatVO);
			}
		} else {
			beforeLoginQueue.Enqueue(chatVO);
		}
	}

	/// <summary>
	/// Messages count as the same when their time values match; content is not compared.
	/// </summary>
	private void checkHasChatByTime(List<ChatVO> list,ChatVO curVo){
		bool isHas = false;
		for (int i=0; i<list.Count; i++) {
			if (list[i].time == curVo.time) {
				isHas = true;
				break;
			}
		}
		if (!isHas) {
			list.Add(curVo);
		}
	}

	/// <summary>
	/// Does nothing while no role id is set; FileMode.Create truncates the file each time, and a
	/// failed write deletes it.
	/// </summary>
	private void serializeXml_pm(){
		if (Common.pm_serialize_roleId != -1) {
			string path = Application.persistentDataPath + "/" + Common.pm_serialize_roleId + "_pm.xml";
			
			try {
				using (FileStream stream = new FileStream (path, FileMode.Create)) {
					XmlSerializer xs = new XmlSerializer (serializable_pm.GetType ());
					xs.Serialize (stream, serializable_pm);
				}
			} catch (Exception) {
				MyTools.FileDelete (path);
			}
		}
	}

	/// <summary>
	/// Any error from the delete is swallowed.
	/// </summary>
	private void delXml() {
		try {
			string path = Application.persistentDataPath + "/" + Common.pm_serialize_roleId + "_pm.xml";
			MyTools.FileDelete (path);
		} catch {

		}
	}

	/// <summary>
	/// A file that fails to parse is deleted. The queue is then replayed and the chat list notice
	/// is sent even when no file was loaded.
	/// </summary>
	private void deserializeXml_pm() {
		string path = Application.persistentDataPath + "/" + Common.pm_serialize_roleId + "_pm.xml";
		if (File.Exists (path)) {
			try {
				using (FileStream stream = new FileStream (path, FileMode.Open)) {
					XmlReaderSettings settings = new XmlReaderSettings ();
					// DTD processing is prohibited and no resolver is set, so the file cannot pull
					// in external entities.
					settings.DtdProcessing = DtdProcessing.Prohibit;
					settings.XmlResolver = null;
					using (XmlReader reader = XmlReader.Create (stream, settings)) {
						XmlSerializer xs = new XmlSerializer (serializable_pm.GetType ());
						serializable_pm = (SerializableDictionary<long,ChatPmRoleVO>)xs.Deserialize (reader);
					}
				}
				// The same objects sit in both dictionaries, so these flag resets also reach the
				// entries written later.
				foreach(long key in serializable_pm.Keys){
					mPmRoleChatDic[key] = serializable_pm[key];
					mPmRoleChatDic[key].isTalkTo = false;
					mPmRoleChatDic[key].isShowTip = false;
					mPmRoleChatDic[key].isShowDel = false;
					mPmRoleChatDic[key].isDelSelect = false;
				}
			} catch (Exception) {
				MyTools.FileDelete (path);
			}
		}

		while (beforeLoginQueue.Count > 0) {
			updateChatVO(beforeLoginQueue.Dequeue());
		}
		beforeLoginQueue.Clear ();
		Common.facade.SendNotification("mv_get_chat_list_succ");
	}

	/// <summary>
	/// At msgPmRoleNumMax conversations, removes the one with the smallest lastTalkToTick, the
	/// first found on ties, so empty entries with -1 go first; saves in either case.
	/// </summary>
	private void checkNeedDelPmRole() {
		if (mPmRoleChatDic.Count >= msgPmRoleNumMax) {
			long roleId = 0;
			long minTick = long.MaxValue;
			foreach (ChatPmRoleVO item in mPmRoleChatDic.Values) {
				if (item.lastTalkToTick < minTick) {
					roleId = item.roleId;
					minTick = item.lastTalkToTick;
				}
			}
			if (pmRoleId == roleId) {
				pmRoleId = -1;
			}
			if (mPmRoleChatDic.ContainsKey (roleId)) {
				mPmRoleChatDic.Remove (roleId);
			}
			if (serializable_pm.ContainsKey (roleId)) {
				serializable_pm.Remove (roleId);
			}
		}
		serializeXml_pm ();
	}

	/// <summary>
	/// Ids not present are skipped, and pmRoleId is cleared only for a listed role present in
	/// mPmRoleChatDic; saves once, deletes the file when empty, then notifies.
	/// </summary>
	public void deleteRole(List<long> roleIds){
		for(int i=0;i<roleIds.Count;i++){
			long roleId = roleIds[i];
			if (mPmRoleChatDic.ContainsKey (roleId)) {
				if (pmRoleId == roleId) {
					pmRoleId = -1;
				}
				mPmRoleChatDic.Remove (roleId);
			}
			if (serializable_pm.ContainsKey (roleId)) {
				serializable_pm.Remove (roleId);
			}
		}
		serializeXml_pm ();

		if (serializable_pm.Count <= 0) {
			delXml();
		}

		Common.facade.SendNotification ("mv_del_talk_role_succ");
	}
	
	/// <summary>
	/// Types 1 and 2 also mark world or guild state in ClientSocketState before the request is
	/// sent.
	/// </summary>
	public void DoChatListAsk(int type) {
		if (type == 1) {
			ClientSocketState.worldTalkNewState = 1;
		} else if (type == 2) {
			ClientSocketState.guildTalkNewState = 1;
		}
		C2GSChatListAsk msg = new C2GSChatListAsk (type);
		Common.gServer.SendMsg (msg);
	}
	
	private void onSendPrivateChatBack(RemoteMessageVO data) {
		GS2CSendPrivateChatBack ss = (object)data.MsgData as GS2CSendPrivateChatBack;
		if (data.ErrorCode == 0) {
			Common.facade.SendNotification("mv_send_private_chat_succ");
		}
	}
	
	public void DoSendPrivateChatAsk(long roleId,string content) {
		// Marks the private-chat state before sending.
		ClientSocketState.pmTalkNewState = 1;
		C2GSSendPrivateChatAsk msg = new C2GSSendPrivateChatAsk (roleId, content);
		Common.gServer.SendMsg (msg);
	}
	
	private void onChatback(RemoteMessageVO data) {
		GS2CChatBack ss = (object)data.MsgData as GS2CChatBack;
		if (data.ErrorCode == 0) {
			Common.facade.SendNotification("mv_chat_back_succ");
		}
	}
	
	public void DoChatAsk(string content,int tunnel) {
		C2GSChatAsk msg = new C2GSChatAsk (content,tunnel);
		Common.gServer.SendMsg (msg);
	}

}
