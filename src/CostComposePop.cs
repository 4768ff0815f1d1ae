/*
 * Popup that lists the ingredient items needed to combine one item and sends the combine request.
 * OnShow takes the target ItemVO, shows its name and coin cost, and builds one CostItem for each
 * entry in its heChengDic. It uses one grid when there are exactly two ingredients and the other
 * grid otherwise. It posts vv_cost_compose_pop with 1 on show and 0 on close so CostInfoPop can
 * slide aside. Clicking an ingredient opens this same popup for that ingredient.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork;
using Game.FrameWork.Interfaces;

public class CostComposePop : GWindow, INoticeResponder
{
	public UILabel m_txt_name;
	public CostItem m_cost_item;
	public GameObject m_btn_hecheng;
	public GameObject m_btn_close;
	public UILabel m_txt_cost;
	public UIGrid m_list_grid;
	public UIGrid m_list_grid_two;
	
	public GameObject m_two;
	public GameObject m_three;
	
	/// <summary>
	/// Tween targets: OnShow slides the window from vecIn to 200 units to the right.
	/// </summary>
	private Vector3 vecOut = new Vector3(200, 0, 0);
	private Vector3 vecIn = new Vector3(0, 0, 0);
	
	private InfoModel mInfoModel;
	private EvolveModel mEvolveModel;
	
	/// <summary>
	/// Set when a combine request is sent and cleared by the success or failure notice, OnShow and
	/// OnHide, so repeat clicks are ignored while a reply is pending.
	/// </summary>
	private bool isHechenging=false;
	
	private ItemVO mvo;
	
	IList<string> _noticeList = new string[]{	
		"mv_get_hecheng_item_succ",
		"mv_get_hecheng_item_fail",
		"mv_get_item_pkg_succ"
	}; 
	
	private void Awake(){
		mInfoModel=Common.facade.RetrieveModel("InfoModel") as InfoModel;
		mEvolveModel=Common.facade.RetrieveModel("EvolveModel") as EvolveModel;
		
		UIEventListener.Get(m_btn_close).onClick=onCloseClick;
		UIEventListener.Get(m_btn_hecheng).onClick=onHechengClick;
	}
	
	private void onHechengClick(GameObject go){
		if (isHechenging) {
			return;
		}
		mEvolveModel.DoGetHechengItemAsk(mvo.id);
		isHechenging = true;
	}
	
	private void onCloseClick(GameObject go){
		Common.facade.SendNotification("vv_cost_compose_pop",0);
		Common.ui.ClosePopUpWinByName(winName);
	}
	
	public IList<string> NotificationList()
	{
		return _noticeList;
	}
	
	public void NotifyHandler(INotification note){
		switch (note.Type) {
		case "mv_get_hecheng_item_succ":
			onHechengsucc();
			break;
		case "mv_get_hecheng_item_fail":
			isHechenging = false;
			break;
		case "mv_get_item_pkg_succ":
			onGetItemPkgSucc();
			break;
		}
	}
	
	private void onGetItemPkgSucc(){
		updateItem();
	}
	
	private void onHechengsucc(){
		clearInfo();
		isHechenging=false;
	}
	
	public override void OnShow (object data = null)
	{
		// When the server has flagged an item update, the package is requested again; its
		// mv_get_item_pkg_succ reply redraws the ingredient counts through updateItem.
		if (ClientSocketState.gm_player_item_update == 1) {
			mInfoModel.DoGetItemPkgAsk();
		}
		isHechenging = false;
		TweenPosition tp=TweenPosition.Begin(gameObject,0.1f,vecOut);
		tp.from=vecIn;
		Common.facade.SendNotification("vv_cost_compose_pop",1);
		
		mvo = data as ItemVO;
		
		m_cost_item.vo = mvo;
		m_txt_name.text = Lang.Get ("m_compose_tip") + mvo.localvo.name+"：";
		m_txt_cost.text= mvo.localvo.coin.ToString();
		updateItem();
	}
	
	private void updateItem(){
		MyTools.DestroyChildren (m_list_grid.gameObject);
		MyTools.DestroyChildren (m_list_grid_two.gameObject);
		
		// The ingredient count chooses the layout: 2 uses m_list_grid_two under m_two, and any
		// other count, including 0 or 1, uses m_list_grid under m_three.
		int iLen = mvo.localvo.heChengDic.Count;
		
		m_two.SetActive (false);
		m_three.SetActive (false);
		
		if (iLen == 2) {
			m_two.SetActive (true);
		} else {
			m_three.SetActive (true);
		}
		
		foreach (int item in mvo.localvo.heChengDic.Keys) {
			CostItem itm = null;
			if (iLen == 2) {
				itm = Common.res.AddChildLocal (m_list_grid_two.gameObject, "UI/Evolve/CostItem").GetComponent<CostItem> ();
			} else {
				itm = Common.res.AddChildLocal (m_list_grid.gameObject, "UI/Evolve/CostItem").GetComponent<CostItem> ();
			}
			
			
			// Unowned ingredients still get a view object from Parse, while owned ones use the
			// model's entry, which carries the player's count.
			ItemVO costVo = ItemVO.Parse (item);
			
			if (mInfoModel.itemDic.ContainsKey (item)) {
				costVo = mInfoModel.itemDic [item];
			} 
			
			// costNum must be set before vo, because the vo setter reads it to colour the
			// owned/required text.
			itm.costNum = mvo.localvo.heChengDic [item];
			
			itm.vo = costVo;
			
			UIEventListener.Get (itm.gameObject).onClick = onItemClick;
		}
		m_list_grid.repositionNow = true;
		m_list_grid_two.repositionNow = true;
	}
	
	private void onItemClick(GameObject go){
		
		ItemVO vo = go.GetComponent<CostItem> ().vo;
		if (vo != null) {
			Common.ui.OpenPopUpWindow ("UI/Evolve/CostComposePop", vo, true);
		}
	}
	
	public override void OnHide ()
	{
		mvo = null;
		m_cost_item.vo = null;
		clearInfo();
		isHechenging = false;
	}
	
	private void clearInfo(){
		MyTools.DestroyChildren (m_list_grid.gameObject);
		MyTools.DestroyChildren (m_list_grid_two.gameObject);
	}
}
