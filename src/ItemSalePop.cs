/*
 * Popup that sells a chosen quantity of one item. OnShow takes the ItemVO, the add, minus and max
 * buttons set the count, and updateInfo shows the count and the coin return. The sale button sends
 * DoSellItemAsk with the id and count. The success notice shows a tip and closes the popup, while
 * a failure leaves it open.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using Game.FrameWork;

public class ItemSalePop : GWindow,INoticeResponder
{
	public ItemListItem m_cost_item;
	public GameObject m_btn_close;
	public GameObject m_btn_sale;
	public UILabel m_txt_name;
	public UILabel m_txt_num;
	public UILabel m_txt_sale_cost;
	public UILabel m_txt_sale_choose;
	public UILabel m_txt_get_num;
	public GameObject m_btn_add;
	public GameObject m_btn_minus;
	public GameObject m_btn_max;

	private InfoModel mInfoModel;

	private ItemVO selectVO;
	/// <summary>
	/// Reset to 1 on show and to 0 on hide.
	/// </summary>
	private int choosenum = 1;

	private IList<string> _noticeList = new string[]
	{
		"mv_sale_item_succ",
		"mv_sale_item_fail"
	};

	private void Awake()
	{
		mInfoModel = Common.facade.RetrieveModel ("InfoModel") as InfoModel;
		UIEventListener.Get (this.m_btn_close).onClick = onCloseClick;
		UIEventListener.Get (this.m_btn_sale).onClick = this.onSaleClick;
		UIEventListener.Get (this.m_btn_add).onClick = this.onAddClick;
		UIEventListener.Get (this.m_btn_minus).onClick = this.onMinusClick;
		UIEventListener.Get (this.m_btn_max).onClick = this.onMaxClick;
	}

	private void onMaxClick(GameObject go)
	{
		// Jumps to the whole owned amount.
		choosenum = selectVO.num;
		updateInfo();
	}
	
	private void onMinusClick(GameObject go)
	{
		// Minus stops at 1 and add stops at selectVO.num, so the count stays between 1 and num
		// while num is at least 1.
		if(choosenum <= 1)return;
		choosenum --;
		updateInfo();
	}
	
	private void onAddClick(GameObject go)
	{
		if(choosenum >= selectVO.num)return;
		choosenum ++;
		updateInfo();
	}

	/// <summary>
	/// Shows chosen/owned and choosenum times salecoin: choosing 3 of 5 at 10 coin each shows 3/5
	/// and 30.
	/// </summary>
	private void updateInfo()
	{
		m_txt_sale_choose.text = choosenum.ToString() + "/" + selectVO.num;
		m_txt_get_num.text = (choosenum * selectVO.localvo.salecoin).ToString();
	}

	private void onSaleClick(GameObject go)
	{
		mInfoModel.DoSellItemAsk(selectVO.id,choosenum);
	}

	private void onCloseClick(GameObject go)
	{
		Common.ui.ClosePopUpWinByName (winName);
	}

	public IList<string> NotificationList ()
	{
		return this._noticeList;
	}
	
	public void NotifyHandler (INotification note)
	{
		switch (note.Type)
		{
		case "mv_sale_item_succ":
			onSaleItemSucc();
			break;
		case "mv_sale_item_fail":
			break;
		}
	}

	private void onSaleItemSucc()
	{
		Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("m_item_succ_tip"));
		// ItemListWinMediator also receives this notice and updates its list from it.
		Common.ui.ClosePopUpWinByName(winName);
	}

	public override void OnShow (object data = null)
	{
		choosenum = 1;
		if(data != null)
		{
			this.selectVO = data as ItemVO;
			m_txt_name.text = selectVO.localvo.name;
			m_cost_item.vo = this.selectVO;
			m_txt_num.text = Lang.Get("m_item_num_tip",selectVO.num);
			m_txt_sale_cost.text = selectVO.localvo.salecoin.ToString();
			updateInfo();
		}
	}

	public override void OnHide()
	{
		choosenum = 0;
	}
}
