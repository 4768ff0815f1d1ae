/*
 * Shows received-flower notices from InfoModel.flowerTipList one at a time, and each entry stays
 * for three seconds before the next is dequeued. The panel slides in on show. When the queue is
 * empty it slides out and closes itself when the tween ends. Clicking the button opens the
 * sender's social page.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ReceiveFlowerPop : GWindow
{
	public UILabel m_txt_name;
	public UILabel m_txt_num;
	public GameObject m_btn_close;

	InfoModel mInfoModel;

	Vector3 vecIn = new Vector3(0, 0, 0);
	Vector3 vecOut = new Vector3(-280, 0, 0);

	ReceiveFlowerVO mvo;
	// Use this for initialization
	void Awake ()
	{
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
    }
	/// <summary>
	/// Acts only when an entry with a positive roleId is displayed; otherwise the click is ignored.
	/// </summary>
	void onCloseClick(GameObject go)
	{
		//发起玩家
		if (mvo != null && mvo.roleId > 0) {
			System.Collections.Hashtable obj = new System.Collections.Hashtable();
			obj["roleId"] = mvo.roleId;
            Common.ui.OpenPopUpWindow("UI/Social/SocialUIWin", obj, true);
            Common.ui.ClosePopUpWinByName(winName);
		}
	}
	
	public override void OnShow (object data = null)
	{
        checkList();
        showInPos();
	}

    public override void OnHide()
    {
        // Clearing the shared list drops any notices not yet shown, so they are not replayed next
        // time.
        mvo = null;
        mInfoModel.flowerTipList.Clear();
    }

    void checkList()
    {
        if (mInfoModel.flowerTipList.Count <= 0)
        {
            showOutPos();
            return;
        }
        mvo = mInfoModel.flowerTipList.Dequeue();
        m_txt_name.text = mvo.nick;
        m_txt_num.text = Lang.Get("m_receive_flower_num_tip", new object[]{mvo.num});
        StartCoroutine(checkNext());
    }

    void showInPos()
    {
        TweenPosition tp = TweenPosition.Begin(this.gameObject, 0.1f, vecIn);
        tp.from = vecOut;
    }

    void showOutPos()
    {
        TweenPosition tp = TweenPosition.Begin(this.gameObject, 0.1f, vecOut);
        tp.from = vecIn;
        // The slide-out tween calls outFinished on this object, which closes the window.
        tp.callWhenFinished = "outFinished";
        tp.eventReceiver = this.gameObject;
    }
    void outFinished()
    {
        Common.ui.ClosePopUpWinByName(winName);
    }
    IEnumerator checkNext()
    {
        yield return new WaitForSeconds(3.0f);
        checkList();
    }
}
