/*
 * Detail popup for one item: its name, owned count and description, with a combine button shown
 * only when the item has ingredients. The combine button toggles CostComposePop, either opening it
 * with this item or closing it. The popup listens for vv_cost_compose_pop, which slides it 200
 * units left and hides its close button while the combine popup is open. It also redraws the owned
 * count on item-package refreshes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork;
using Game.FrameWork.Interfaces;

public class CostInfoPop : GWindow, INoticeResponder
{
	public CostItem m_cost_item;
	public UILabel m_txt_name;
	public UILabel m_txt_num;
	public UILabel m_txt_info;
	public GameObject m_btn_hecheng;
	public GameObject m_btn_close;
	
	private Vector3 vecOut = new Vector3(-200, 0, 0);
	private Vector3 vecIn = new Vector3(0, 0, 0);
	
	private InfoModel mInfoModel;
	
	/// <summary>
	/// Tracks whether CostComposePop is open, as that popup reports through notifications, and
	/// decides whether the combine button opens or closes it.
	/// </summary>
	private bool isOpenCompose=false;
	
	private ItemVO mvo;
	
	IList<string> _noticeList = new string[]{	
		"vv_cost_compose_pop",
		"mv_get_item_pkg_succ"
	}; 
	
	private void Awake(){
		mInfoModel=Common.facade.RetrieveModel("InfoModel") as InfoModel;
		
		UIEventListener.Get(m_btn_close).onClick=onCloseClick;
		UIEventListener.Get(m_btn_hecheng).onClick=onHechengClick;
	}
	
	private void onHechengClick(GameObject go){
		if (isOpenCompose) {
			// Posting 0 before closing makes this window slide back and show its close button
			// again, just as CostComposePop's own close does.
			Common.facade.SendNotification("vv_cost_compose_pop",0);
			Common.ui.ClosePopUpWinByName ("UI/Evolve/CostComposePop");
		} else {
			Common.ui.OpenPopUpWindow ("UI/Evolve/CostComposePop", mvo, false);
		}
	}
	
	private void onCloseClick(GameObject go){
		Common.ui.ClosePopUpWinByName(winName);
		Common.ui.ClosePopUpWinByName ("UI/Evolve/CostComposePop");
	}
	
	public override void OnShow (object data = null)
	{
		mvo=data as ItemVO;
		
		m_cost_item.vo = mvo;
		m_txt_name.text=mvo.localvo.name;
		m_txt_num.text=Lang.Get("m_item_num_tip",mvo.num);
		m_txt_info.text=mvo.localvo.desc;
		if (mvo.localvo.heChengDic.Count>0) {
			m_btn_hecheng.SetActive(true);
		}else{
			m_btn_hecheng.SetActive(false);
		}
		m_btn_close.SetActive (true);
	}
	
	
	public IList<string> NotificationList()
	{
		return _noticeList;
	}
	
	public void NotifyHandler(INotification note){
		switch (note.Type) {
		case "vv_cost_compose_pop"://是否已经打开了合成面板
			onCostComposePop((int)note.Body);
			break;
		case "mv_get_item_pkg_succ":
			onGetItemPkgSucc();
			break;
		}
	}
	private void onGetItemPkgSucc(){
		
		// An item missing from the package means the player holds none, so the count drops to 0.
		if (mInfoModel.itemDic.ContainsKey (mvo.id)) {
			mvo.num = mInfoModel.itemDic [mvo.id].num;
		}else{
			mvo.num=0;
		}
		m_txt_num.text = Lang.Get ("m_item_num_tip", mvo.num);
	}
	
	private void onCostComposePop(int isopen){
		if (isopen == 1) {
			isOpenCompose = true;
			TweenPosition tp = TweenPosition.Begin (this.gameObject, 0.1f, vecOut);
			tp.from = vecIn;
			m_btn_close.SetActive(false);
		} else {
			isOpenCompose = false;
			TweenPosition tp = TweenPosition.Begin (this.gameObject, 0.1f, vecIn);
			tp.from = vecOut;
			m_btn_close.SetActive(true);
		}
	}
	
	public override void OnHide ()
	{
		mvo = null;
		m_cost_item.vo = null;
		isOpenCompose=false;
	}
}
