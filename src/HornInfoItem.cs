/*
 * Shows one horn message at a time from ChatModel and refreshes on mv_send_radio_info_succ, or
 * from Update once 10 seconds have passed. hornShowInBattle has priority, then
 * sysOnceShowInBattle; both are consumed from the front. After those, sysLoopShowInBattle is
 * cycled in order without removing anything. With nothing to show, the background is hidden.
 */
using UnityEngine;
using System.Collections;
using Game.FrameWork.Interfaces;
using System.Collections.Generic;

public class HornInfoItem : GWindow , INoticeResponder
{
	private ChatModel mChatModel;
	
	public UILabel m_txt_nick;
	public UILabel m_txt_horn;
	public UISprite m_horn_bg;
	
	private IList<string> _noticeList = new string[]{
		"mv_send_radio_info_succ"
	};
	
	void Awake()
	{
		 mChatModel = Common.facade.RetrieveModel("ChatModel") as ChatModel;
	}
	
	public IList<string> NotificationList()
	{
		return _noticeList;
	}
	
	public void NotifyHandler(INotification note)
	{	
		switch (note.Type) {
			case "mv_send_radio_info_succ":
				onSendRadioInfoSucc();
			break;
		}
	}
	
	void onSendRadioInfoSucc(){
		updateHornLayer();
	}
	
	int sysLoopShowIndex = 0;
	float lastHornUpdateTime =0;
	
	void updateHornLayer(){
		m_txt_nick.text = string.Empty;
		m_txt_horn.text = string.Empty;
		if(mChatModel.hornShowInBattle.Count > 0){
			HornTipVO htt = mChatModel.hornShowInBattle[0];
			mChatModel.hornShowInBattle.RemoveAt(0);
			m_txt_horn.text = htt.content;
			m_txt_nick.text = htt.nick;
			m_horn_bg.alpha = 0.6f;
			lastHornUpdateTime =  Time.realtimeSinceStartup;
		}else if(mChatModel.sysOnceShowInBattle.Count > 0){
			HornTipVO htt = mChatModel.sysOnceShowInBattle[0];
			mChatModel.sysOnceShowInBattle.RemoveAt(0);
			m_txt_horn.text = htt.content;
			m_txt_nick.text = htt.nick;
			m_horn_bg.alpha = 0.6f;
			lastHornUpdateTime =  Time.realtimeSinceStartup;
		}else if(mChatModel.sysLoopShowInBattle.Count > sysLoopShowIndex){
			HornTipVO htt = mChatModel.sysLoopShowInBattle[sysLoopShowIndex];
			sysLoopShowIndex ++;
			if(sysLoopShowIndex == mChatModel.sysLoopShowInBattle.Count){
				sysLoopShowIndex = 0;
			}
			m_txt_horn.text = htt.content;
			m_txt_nick.text = htt.nick;
			m_horn_bg.alpha = 0.6f;
			lastHornUpdateTime =  Time.realtimeSinceStartup;
		}else{
			sysLoopShowIndex = 0;
			m_horn_bg.alpha = 0;
			lastHornUpdateTime =  Time.realtimeSinceStartup;
		}
		
		// Puts the message just past the nick's printed width so the nick and the message read as
		// one line.
		float lpox = m_txt_nick.transform.localPosition.x;
		float lw = m_txt_nick.printedSize.x;
		m_txt_horn.transform.localPosition =new Vector3(lpox+lw,m_txt_horn.transform.localPosition.y,m_txt_horn.transform.localPosition.z);
	}
	
	void Update(){
		// A lastHornUpdateTime of 0 forces a refresh on the first frame; after that, each branch
		// of updateHornLayer restarts the 10-second wait.
		if(Time.realtimeSinceStartup - lastHornUpdateTime > 10 || lastHornUpdateTime == 0){
			updateHornLayer();	
		}
	}
}
