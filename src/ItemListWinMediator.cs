/*
 * Lists the player's items sorted by quality and shows the selected item's details in a panel that
 * slides and scales in and out. OnShow either requests a fresh item package, whose
 * mv_get_item_pkg_succ reply rebuilds the list, or builds the list at once from itemDic. Building
 * opens the panel on the first item, clicking a row selects it, and the sale button opens
 * ItemSalePop for the selection. A mv_sale_item_succ notice carries the sold item id. It either
 * updates that row or, when the item is gone, rebuilds the list and retracts the panel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using Game.FrameWork;

public class ItemListWinMediator : GWindow , INoticeResponder
{
	public GameObject m_btn_back;
	public UIScrollView m_scroll_view;
	public UIGrid m_list_grid;
	public GameObject m_info_panel;
	public GameObject m_btn_sale;
	public ItemListItem m_cost_item;
	public UILabel m_txt_name;
	public UILabel m_txt_num;
	public UILabel m_txt_info;

	/// <summary>
	/// Rows keyed by item id, so a single row can be updated after a sale.
	/// </summary>
	private Dictionary<int,ItemListItem> itemListDic = new Dictionary<int, ItemListItem>();

	private IList<string> _noticeList = new string[]
	{
		"mv_get_item_pkg_succ",
		"mv_sale_item_succ"
	};

	private InfoModel mInfoModel;

	/// <summary>
	/// Tracks whether the panel is out, so infoOut plays the tween only on the first selection and
	/// later selections just refresh the contents.
	/// </summary>
	private bool isShowInfo;
	private ItemVO selectVO;

	/// <summary>
	/// Panel tweens run between these positions: shown is vecOut at scale one, and hidden is vecIn
	/// at scale zero.
	/// </summary>
	private Vector3 vecOut = new Vector3(-250,-25,0);
	private Vector3 vecIn = new Vector3(160,-25,0);
	
	private void Awake()
	{
		mInfoModel = Common.facade.RetrieveModel ("InfoModel") as InfoModel;
		UIEventListener.Get (this.m_btn_sale).onClick = onSaleClick;
		UIEventListener.Get (this.m_btn_back).onClick = this.onBackClick;
	}
	
	private void onBackClick (GameObject go)
	{
		Common.ui.WinBack(null);
	}

	private void onSaleClick(GameObject go)
	{
		if(this.selectVO != null)
		{
			Common.ui.OpenPopUpWindow("UI/Evolve/ItemSalePop",this.selectVO,true);
		}
	}

	private void infoIn()
	{
		TweenPosition tp = TweenPosition.Begin(m_info_panel,0.3f,vecIn);
		TweenScale ts = TweenScale.Begin(m_info_panel,0.3f,Vector3.zero);
		ts.from = Vector3.one;
		tp.from = vecOut;
		selectVO = null;
		isShowInfo = false;
	}

	private void infoOut(ItemVO vo)
	{
		selectVO = vo;
		if(isShowInfo == false)
		{
			isShowInfo = true;
			TweenPosition tp = TweenPosition.Begin(m_info_panel,0.3f,vecOut);
			TweenScale ts = TweenScale.Begin(m_info_panel,0.3f,Vector3.one);
			ts.from = Vector3.zero;
			tp.from = vecIn;
			m_info_panel.SetActive(true);
		}
		updateInfoVO();
	}

	private void updateInfoVO()
	{
		m_cost_item.vo = selectVO;
		m_txt_name.text = selectVO.localvo.name;
		m_txt_num.text = Lang.Get("m_item_num_tip",selectVO.num);
		m_txt_info.text = selectVO.localvo.desc;
	}

	public IList<string> NotificationList ()
	{
		return this._noticeList;
	}
	
	public void NotifyHandler (INotification note)
	{
		switch (note.Type)
		{
		case "mv_get_item_pkg_succ":
			onGetItemPkgSucc();
			break;
		case "mv_sale_item_succ":
			// The body is cast to int as the sold item's id.
			onSaleItemSucc((int)(note.Body));
			break;
		}
	}
	
	private void onSaleItemSucc(int saleId)
	{
		if(mInfoModel.itemDic.ContainsKey(saleId) == true)
		{
			ItemVO vo = mInfoModel.itemDic[saleId];
			this.itemListDic[saleId].vo = vo;
			selectVO = vo;
			updateInfoVO();
		}
		else
		{
			// The tip reads selectVO's name before it is cleared, so this order matters.
			Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("m_item_succ_none",selectVO.localvo.name));
			this.selectVO = null;
			updateInfoList();
			infoIn();
		}
	}
	
	private void onGetItemPkgSucc()
	{
		updateInfoList();
	}

	public override void OnShow (object data = null)
	{
		selectVO = null;
		isShowInfo = false;
		m_info_panel.SetActive(false);
		
		// When the update flag is 1, the list waits for the package reply; otherwise it is built
		// from the current itemDic.
		if(ClientSocketState.gm_player_item_update == 1)
		{
			ClientSocketState.itemUpdateState = 1;
			this.mInfoModel.DoGetItemPkgAsk();
		}
		else
		{
			updateInfoList();
		}
	}

	private void updateInfoList()
	{
		// All rows are destroyed and recreated on each call. The first item after sorting opens in
		// the panel, and an empty item list leaves the panel as it was.
		m_scroll_view.ResetPos();
		MyTools.DestroyChildren(this.m_list_grid.gameObject);
		itemListDic.Clear();
		ItemVO firItem = null;
		List<ItemVO> itemVOList = new List<ItemVO>();
		foreach(ItemVO vo in mInfoModel.itemDic.Values)
		{
			itemVOList.Add(vo);
		}
		itemVOList.Sort(sortQualityDesc);
		for(int i = 0;i < itemVOList.Count;i++)
		{
			ItemVO vo = itemVOList[i];
			
			ItemListItem item = Common.res.AddChildLocal(this.m_list_grid.gameObject,"UI/Evolve/ItemListItem").GetComponent<ItemListItem>();
			item.vo = vo;
			item.gameObject.AddComponent<UIDragScrollView>();
			UIEventListener.Get(item.gameObject).onClick = this.onInfoClick;
			
			itemListDic.Add(vo.id,item);
			if(firItem == null)firItem = vo;
		}
		this.m_list_grid.repositionNow = true;
		if(firItem != null)infoOut(firItem);
	}

	/// <summary>
	/// Orders higher quality first; equal qualities return 0, and List.Sort keeps no fixed order
	/// among them.
	/// </summary>
	private int sortQualityDesc(ItemVO a,ItemVO b)
	{
		if(a.localvo.quality > b.localvo.quality)
		{
			return -1;
		}
		else if(a.localvo.quality < b.localvo.quality)
		{
			return 1;
		}
		return 0;
	}
	
	private void onInfoClick(GameObject go)
	{
		ItemVO vo = go.GetComponent<ItemListItem>().vo;
		if(vo != null)
		{
			infoOut(vo);
		}
	}

	public override void OnHide()
	{
		itemListDic.Clear();
		m_scroll_view.ResetPos();
		MyTools.DestroyChildren(this.m_list_grid.gameObject);
		infoIn();
	}
}
