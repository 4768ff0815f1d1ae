/*
 * Popup that shows one mail and lets the player claim its attachments or delete it. OnShow takes a
 * mail id, clears the view and asks MailModel for the details. The reply comes back as a
 * notification whose body updateMailInfo renders and stores in mvo for the button handlers. Claim
 * and delete requests also go to MailModel, and the popup closes itself when either success
 * notification arrives.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.FrameWork;
using Game.FrameWork.Interfaces;

public class MailInfoPop : GWindow,INoticeResponder {
	/// <summary>
	/// The m_txt_title.
	/// </summary>
	public UILabel m_txt_title;
	/// <summary>
	/// The m_txt_info.
	/// </summary>
	public UILabel m_txt_info;
	/// <summary>
	/// The m_s_isget.
	/// </summary>
	public UISprite m_s_isget;

	/// <summary>
	/// The m_fujin_list.
	/// </summary>
	public UIGrid m_fujin_list;

	/// <summary>
	/// Scroll view holding the attachment grid; it is reset whenever the grid is rebuilt or the
	/// popup hides.
	/// </summary>
	public UIScrollView m_fujian_scroll;
	public UIScrollView m_info_scroll;

	/// <summary>
	/// The m_btn_del.
	/// </summary>
	public GameObject m_btn_del;
	/// <summary>
	/// The m_btn_close.
	/// </summary>
	public GameObject m_btn_close;
	/// <summary>
	/// The m_btn_top_close.
	/// </summary>
	public GameObject m_btn_top_close;
	/// <summary>
	/// The m_btn_get.
	/// </summary>
	public GameObject m_btn_get;
	/// <summary>
	/// The m_fujin_go.
	/// </summary>
	public GameObject m_fujin_go;

	#region MonoBehaviour
	/// <summary>
	/// Mail currently shown; it is null from OnShow until the details arrive, so clicks in that gap
	/// do nothing.
	/// </summary>
	private MailInfoVO mvo;
	IList<string> _noticeList = new string[] {
		MailNote.MV_GET_MAIL_INFO_SUCC,
		MailNote.MV_DELETE_MAIL_SUCC,
		MailNote.MV_GET_ATTACHMENT_SUCC,
	};
	
	MailModel mMailModel;
	
	void Awake(){
		mMailModel = Common.facade.RetrieveModel(MailModel.NAME) as MailModel;
		UIEventListener.Get(m_btn_del).onClick = onDelClick;
		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
		UIEventListener.Get(m_btn_top_close).onClick = onCloseClick;
		UIEventListener.Get(m_btn_get).onClick = onGetClick;
	}

	private void onGetClick(GameObject go){
		if (mvo != null) {
			if(!mvo.isGet && mvo.list_attachment.Count > 0){
				mMailModel.DoGetAttachmentAsk(mvo.id);
			}
		}
	}

	private void onCloseClick(GameObject go){
		Common.ui.ClosePopUpWinByName(winName);
	}

	private void onDelClick(GameObject go){
		if(mvo != null){
			// Deleting asks for confirmation only when the mail still has unclaimed attachments.
			// For example, two attachments with isGet false show the alert, while isGet true or an
			// empty list deletes at once.
			bool flag = mvo.list_attachment.Count>0 ?true :false;
			flag &= !mvo.isGet;
			
			if(flag){
				Alert.ShowAlert(callDelBack,Lang.Get("mail_is_not_get_tip"),false,false);
			}else{
				delmail();
			}

		}

	}

	/// <summary>
	/// Alert callback; only a value of 1 goes on to deletion, and any other answer leaves the mail.
	/// </summary>
	private void callDelBack(int isok){
		if(isok == 1){
				delmail();
		}
	}

	/// <summary>
	/// The delete request takes a list, here holding just this mail's id.
	/// </summary>
	private void delmail(){
		List<long> list = new List<long>();
		list.Add(mvo.id);
		mMailModel.DoDeleteMailAsk(list);
	}



	#endregion


	#region INoticeResponder INoticeResponder
	
	
	public IList<string> NotificationList(){
		return _noticeList;
	}
	
	public void NotifyHandler(INotification note){
		
		switch(note.Type){
		case MailNote.MV_GET_MAIL_INFO_SUCC:
			onGetMailInfoSucc(note.Body as MailInfoVO);
			break;
		case MailNote.MV_DELETE_MAIL_SUCC:
			onDelClickSucc();
			break;
		case MailNote.MV_GET_ATTACHMENT_SUCC:
			ongetAttachmentSucc();
			break;
		}
	}

	private void ongetAttachmentSucc(){
		Common.ui.ClosePopUpWinByName (winName);

	}


	private void onDelClickSucc(){
		Common.ui.ClosePopUpWinByName (winName);
	}


	private void onGetMailInfoSucc(MailInfoVO mailInfoVO){
		updateMailInfo (mailInfoVO);
	}

	public override void  OnShow (object data = null)
	{
		if (data == null) {
			return;
		}
		// data must be a boxed long; null data returns before anything is cleared.
		long mailId = (long)data;
		mvo = null;
		m_txt_title.text = "";
		m_txt_info.text = "";
		mMailModel.DoGetMailInfoAsk (mailId);
		m_info_scroll.ResetPos ();

	}


	
	public override void  OnHide ()
	{
		MyTools.DestroyChildren (m_fujin_list.gameObject);
		m_fujian_scroll.ResetPos ();
	}


	private void updateMailInfo(MailInfoVO mInfoVo){
		mvo = mInfoVo;
		m_txt_title.text = mvo.title;
		m_txt_info.text = mvo.content;
		m_s_isget.gameObject.SetActive (mvo.isGet);
		
		// Old attachment items are destroyed before new ones are added, so repeated info replies
		// do not pile up.
		MyTools.DestroyChildren (m_fujin_list.gameObject);
		m_fujian_scroll.ResetPos ();
		if (mvo.list_attachment.Count <= 0) {
			m_fujin_go.SetActive (false);

		} else {
			m_fujin_go.SetActive(true);
			for (int i = 0; i < mvo.list_attachment.Count; i++) {
				RewardDropVO rdVo = mvo.list_attachment [i];
				RewardItem ri = Common.res.AddChildLocal (m_fujin_list.gameObject, "UI/Activity/RewardItem").GetComponent<RewardItem> ();
				// UIDragScrollView lets drags that start on an item move the attachment scroll
				// view.
				ri.gameObject.AddComponent<UIDragScrollView>();
				ri.vo = rdVo;
				UIEventListener.Get (ri.gameObject).onClick = onRewardClick;
			}
			// Asks the grid to lay out the new children on its next update.
			m_fujin_list.repositionNow = true;
		}
		
		// The close and claim buttons are complementary: exactly one is visible, and claim shows
		// only while attachments exist and are unclaimed.
		bool flag = mvo.list_attachment.Count>0 ?true :false;
		m_btn_close.SetActive (mvo.isGet || !flag);
		m_btn_get.SetActive (!mvo.isGet && flag);
	}
	
	private void onRewardClick(GameObject go){
		RewardDropVO vo = go.GetComponent<RewardItem> ().vo;
		if (vo != null) {
			Common.ui.OpenPopUpWindow("UI/Activity/RewardInfoPop",vo);
		}
	}
	#endregion
}
