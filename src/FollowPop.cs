/*
 * Shows follow notices one at a time from FriendModel.followTipList. OnShow slides the popup in
 * and dequeues the first notice, then a coroutine dequeues the next one every 3 seconds. When the
 * queue runs dry, the popup slides out and closes itself. Clicking close while a notice is shown
 * opens that player's social window, and OnHide clears whatever is still queued.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FollowPop : GWindow
{
	public UILabel m_txt_name;
	public GameObject m_btn_close;
	
	private FriendModel mFriendModel;
	private FollowTipVO mvo;
	
	Vector3 vecIn = new Vector3(0f,0f,0f);
	Vector3 vecOut = new Vector3(-280,0,0);
	
	void Awake()
	{
		mFriendModel = Common.facade.RetrieveModel("FriendModel") as FriendModel;
		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
	}
	
	void onCloseClick(GameObject go){
		// Opens the social window only when a notice with a positive roleId is showing; otherwise
		// the click does nothing.
		if(mvo != null && mvo.roleId > 0){
			Hashtable ht = new Hashtable();
            ht["roleId"] = mvo.roleId;
			Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin",ht,true);
			Common.ui.ClosePopUpWinByName(winName);	
		}
	}
	
	public override void OnShow(object data = null){
		checkList();
		showInPos();
	}
	
	public override void OnHide(){
		mvo = null;
		mFriendModel.followTipList.Clear();
	}
	
	void checkList(){
		if(mFriendModel.followTipList.Count <= 0){
			showOutPos();
			return;
		}
		// Each dequeued notice is removed for good, so a notice shown once is not shown again.
		mvo = mFriendModel.followTipList.Dequeue();
		m_txt_name.text = mvo.nick;
		StartCoroutine(checkNext());
	}
	
	void showInPos(){
		TweenPosition tp = TweenPosition.Begin(this.gameObject,0.1f,vecIn);	
		tp.from = vecOut;
	}
	
	void showOutPos(){
		TweenPosition tp = TweenPosition.Begin(this.gameObject,0.1f,vecOut);
		tp.from = vecIn;
		// The tween calls outFinished by name on eventReceiver when it ends, so the method name
		// here must match that method exactly.
		tp.callWhenFinished = "outFinished";
		tp.eventReceiver = this.gameObject;
	}
	
	void outFinished(){
		Common.ui.ClosePopUpWinByName(winName);
	}
	
	IEnumerator checkNext(){
		yield return new WaitForSeconds(3f);
		checkList();
	}
}
