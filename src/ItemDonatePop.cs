/*
 * Lets the player donate package items to the team. OnShow requests the item package.
 * "mv_get_item_pkg_succ" rebuilds the package grid, sorted by guideValue from highest to lowest.
 * Clicking a package cell moves up to selectNum units into the donate grid, and clicking a donate
 * cell moves them back. expadd keeps the running total of guide value being donated and is shown
 * against the remaining capacity, left. The donate button sends every donate cell's id and count.
 * On success the package is requested again and the window closes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class ItemDonatePop : GWindow, INoticeResponder
{

	TeamModel mTeamModel;
	InfoModel mInfoModel;
	/// <summary>
	/// Map item id to cell for each grid, so one id has at most one cell per grid.
	/// </summary>
	Dictionary<int, DomateItemListItem> donateDic = new Dictionary<int, DomateItemListItem>();
	Dictionary<int, DomateItemListItem> pkgDic = new Dictionary<int, DomateItemListItem>();
	public GameObject m_btn_close;
	public UILabel m_txt_max_tip;
	public UIScrollView m_pkg_scroll;
	public UIScrollView m_donate_scroll;
	public UIGrid m_pkg_grid;
	public UIGrid m_donate_grid;
	public UISprite m_s_one;
	public UISprite m_s_ten;
	public UISprite m_s_twenty;
	public GameObject m_btn_donate;
	/// <summary>
	/// Sum of count × guideValue currently in the donate grid. It rises by exp on moves into the
	/// donate grid and falls by exp on moves back.
	/// </summary>
	int expadd = 0;
	/// <summary>
	/// Remaining team capacity, recomputed in setinfo.
	/// </summary>
	int left;

    private IList<string> _noticeList = new string[]{"mv_get_item_pkg_succ", "mv_get_guide_donate_succ"};

	void Awake()
	{
		mTeamModel = Common.facade.RetrieveModel("TeamModel") as TeamModel;
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
		UIEventListener.Get(m_btn_donate).onClick = onDonateClick;

		UIEventListener.Get(m_s_one.gameObject).onClick = onOneClick;
		UIEventListener.Get(m_s_ten.gameObject).onClick = onTenClick;
		UIEventListener.Get(m_s_twenty.gameObject).onClick = onTwentyClick;
	}

	void onOneClick(GameObject go)
	{
		// selectNum is how many units one click moves; setBtn highlights the matching button.
		selectNum = 1;
		setBtn();
	}
	void onTenClick(GameObject go)
	{
		selectNum = 10;
		setBtn();
	}

	void onTwentyClick(GameObject go)
	{
		selectNum = 20;
		setBtn();
	}

	 void onDonateClick(GameObject go)
	 {
		// With nothing chosen, the window just closes without sending a request.
		if(donateDic.Count <= 0)
		{
			Common.ui.ClosePopUpWinByName(winName);
			return;
		}
		List<StItemInfo> _list = new List<StItemInfo>();
		// Each donate cell becomes one StItemInfo with the count it holds right now.
		foreach(DomateItemListItem item in donateDic.Values)
		{
			ItemVO vo = item.vo;
			StItemInfo t = new StItemInfo();
			t.id = vo.id;
			t.num = vo.num;
			_list.Add(t);
		}
		mTeamModel.DoGuideDonateAsk(1, _list);
	 } 

	void onCloseClick(GameObject go)
	{
		Common.ui.ClosePopUpWinByName(winName);
	}

    public IList<string> NotificationList()
    {
        return _noticeList;
    }

    public void NotifyHandler(INotification note)
    {
        switch (note.Type)
        {
			case "mv_get_item_pkg_succ":
				onGetItemPkgSucc();
			break;

			case "mv_get_guide_donate_succ":
				// The package is asked for again so InfoModel's items reflect the donation, then
				// the window closes.
				mInfoModel.DoGetItemPkgAsk();
				Common.ui.ClosePopUpWinByName(winName);
			break;
        }
    }

    void onGetItemPkgSucc()
    {
		updateInfoList();

    }

	override public void OnShow(object data = null)
	{
		mInfoModel.DoGetItemPkgAsk();
	}

	/// <summary>
	/// Higher guideValue sorts first; for example, 5 comes before 2. Equal values return 0, and
	/// List.Sort gives them no fixed order.
	/// </summary>
	int sortGuideValueDesc(ItemVO a, ItemVO b)
	{
		if(a.localvo.guideValue > b.localvo.guideValue)
		{
			return -1;
		}
		
		if(a.localvo.guideValue < b.localvo.guideValue)
		{
			return 1;
		}
		return 0;
			
	}

	
	void updateInfoList()
	{
		// Both grids and both dictionaries are emptied here, so any donate selection in progress
		// is dropped on every package refresh.
		m_pkg_scroll.ResetPos();
		m_donate_scroll.ResetPos();
		MyTools.DestroyChildren(m_pkg_grid.gameObject);
		MyTools.DestroyChildren(m_donate_grid.gameObject);
		setinfo();
		setBtn();
		pkgDic.Clear();
		donateDic.Clear();
		List<ItemVO> _pkgList = new List<ItemVO>();
		// Cells hold the ItemVO objects from mInfoModel.itemDic, so later clicks change their num
		// in place.
		foreach(ItemVO vo in mInfoModel.itemDic.Values)
		{
			_pkgList.Add(vo);
		}
		List<ItemVO> _sortList =  new List<ItemVO>(_pkgList.ToArray());
		_sortList.Sort(sortGuideValueDesc);
		for(int i = 0; i < _sortList.Count; i++)
		{
			ItemVO vo = _sortList[i];
			DomateItemListItem item = null;
			// pkgDic was just cleared, so a cell is reused only when two entries share an id.
			if(pkgDic.ContainsKey(vo.id))
			{
				item= pkgDic[vo.id];

			}
			else
			{
				GameObject go = Common.res.AddChildLocal ( m_pkg_grid.gameObject, "UI/Team/DomateItemListItem"); 
				item = go.GetComponent<DomateItemListItem>();
				item.gameObject.AddComponent<UIDragScrollView>();
			}
			item.vo = vo;
			UIEventListener.Get(item.gameObject).onClick = onPkgInfoClick;
			pkgDic[vo.id] = item;
		}
		m_pkg_grid.repositionNow= true;
	}

	/// <summary>
	/// Applies the single temporary ItemVO in selectChooseList. isDel true moves it from the donate
	/// grid to the package grid, and false moves it the other way. The click handler has already
	/// reduced the source cell's count. Example: a package item has 3 units and selectNum is 10.
	/// Then tmp.num is 3, the package cell reaches 0 and is destroyed, a donate cell with 3 units
	/// appears, and expadd grows by 3 × guideValue.
	/// </summary>
	void updateGrid(bool isDel, int exp) 
	{
		List<ItemVO> _list =  new List<ItemVO>();
		if(isDel)
		{
			_list = new List<ItemVO>(selectChooseList.ToArray());
			for(int i=0; i<_list.Count; i++)
			{
				ItemVO vo = _list[i];
				DomateItemListItem item = null;
				if(donateDic.ContainsKey(vo.id))
				{
					item = donateDic[vo.id];
					ItemVO _vo = item.vo;
					// A source cell left at 0 is destroyed; otherwise its vo is assigned again to
					// refresh its labels.
					if(_vo.num <= 0)
					{
						MyTools.Destroy(item.gameObject);
						donateDic.Remove(vo.id);
					}
					else
					{
						item.vo = _vo;
						donateDic[vo.id] = item;
					}
				}
			} 
			m_donate_grid.repositionNow= true;

			_list = new List<ItemVO>(selectChooseList.ToArray());
			for(int i=0; i<_list.Count; i++)
			{
				ItemVO vo = _list[i];
				DomateItemListItem item = null;
				if(pkgDic.ContainsKey(vo.id))
				{
					item = pkgDic[vo.id];
					ItemVO _vo = item.vo;
					// Merging into an existing cell: tmp takes the sum and replaces the cell's vo.
					// For example, 4 already present plus 10 moved gives 14.
					vo.num += _vo.num;
				}
				else
				{
					GameObject go = Common.res.AddChildLocal ( m_pkg_grid.gameObject, "UI/Team/DomateItemListItem"); 
					item = go.GetComponent<DomateItemListItem>();
					item.gameObject.AddComponent<UIDragScrollView>();
				}
				item.vo = vo;
				UIEventListener.Get(item.gameObject).onClick = onPkgInfoClick;
				pkgDic[vo.id] = item;
			}
			m_pkg_grid.repositionNow= true;

			expadd -= exp;
		}
		else
		{
			_list = new List<ItemVO>(selectChooseList.ToArray());
			for(int i=0; i<_list.Count; i++)
			{
				ItemVO vo = _list[i];
				DomateItemListItem item = null;
				if (pkgDic.ContainsKey(vo.id))
				{
					item = pkgDic[vo.id];
					ItemVO _vo = item.vo;
					if(_vo.num <= 0)
					{
						MyTools.Destroy(item.gameObject);
						pkgDic.Remove(vo.id);
					}
					else
					{
						item.vo = _vo;
						pkgDic[vo.id] = item;
					}
				}
			} 
			m_pkg_grid.repositionNow= true;

			_list = new List<ItemVO>(selectChooseList.ToArray());
			for(int i=0; i<_list.Count; i++)
			{
				ItemVO vo = _list[i];
				DomateItemListItem item = null;
				if (donateDic.ContainsKey(vo.id))
				{
					item = donateDic[vo.id];
					ItemVO _vo = item.vo;
					vo.num += _vo.num;
				}
				else
				{
					GameObject go = Common.res.AddChildLocal ( m_donate_grid.gameObject, "UI/Team/DomateItemListItem"); 
					item = go.GetComponent<DomateItemListItem>();
					item.gameObject.AddComponent<UIDragScrollView>();
				}
				item.vo = vo;
				UIEventListener.Get(item.gameObject).onClick = onDonateInfoClick;
				donateDic[vo.id] = item;
			}
			m_donate_grid.repositionNow= true;

			expadd += exp;
		}
		// The capacity tip is refreshed after expadd changes.
		setinfo();
		_list.Clear();
		selectChooseList.Clear();
	}

	void onDonateInfoClick(GameObject go)
	{
	// exp stays 0 when the clicked cell has no vo.
	int exp = 0;
		selectChooseList.Clear();
		ItemVO vo = go.GetComponent<DomateItemListItem>().vo;
		if(vo != null)
		{
			ItemVO tmp = new ItemVO();
			tmp.id = vo.id;
			tmp.localvo = vo.localvo;
			// A cell holding fewer units than selectNum gives up all it has.
			if(vo.num < selectNum)
			{
				tmp.num = vo.num;
				vo.num = 0;
				exp = tmp.num * tmp.localvo.guideValue;
			} 
			else
			{
				tmp.num = selectNum;
				vo.num -= selectNum;
				exp = selectNum * tmp.localvo.guideValue;
			}
			selectChooseList.Add(tmp);
		}
        updateGrid(true, exp); 
	}
int selectNum = 1;
	List<ItemVO> selectChooseList = new List<ItemVO>();
	void onPkgInfoClick(GameObject go)
	{
	int exp = 0;

	// The check runs before the move is added. So the click that first crosses left still goes
	// through, and setinfo shows the excess in red.
	if(expadd > left)
	{
		return;
	}
		selectChooseList.Clear();
		ItemVO vo = go.GetComponent<DomateItemListItem>().vo;
		if(vo != null)
		{
			ItemVO tmp = new ItemVO();
			tmp.id = vo.id;
			tmp.localvo = vo.localvo;
			if(vo.num < selectNum)
			{
				tmp.num = vo.num;
				vo.num = 0;
				exp = tmp.num * tmp.localvo.guideValue;
			} 
			else
			{
				tmp.num = selectNum;
				vo.num -= selectNum;
				exp = selectNum * tmp.localvo.guideValue;
			}
			selectChooseList.Add(tmp);
		}
        updateGrid(false, exp); 
	}


	override public void OnHide()
	{
		m_pkg_scroll.ResetPos();
		m_donate_scroll.ResetPos();
		MyTools.DestroyChildren(m_pkg_grid.gameObject);
		MyTools.DestroyChildren(m_donate_grid.gameObject);
		selectChooseList.Clear();
		donateDic.Clear();
		pkgDic.Clear();

		// Resets the counters and the 1-unit choice for the next opening.
		expadd = 0;
		left = 0;
		selectNum = 1;
	}

	void setinfo()
	{
		// For example, max 100 and current 70 give left = 30. An expadd of 35 then shows as
		// "[ff0000]35[-]".
		left = mTeamModel.teamItemMax - mTeamModel.teamItemCur;

		string n = expadd.ToString();
		if(expadd > left)
		{
			n = ("[ff0000]" + expadd + "[-]");
		}
		m_txt_max_tip.text = Lang.Get("m_donate_left_tip_3",left, n);
	
	}

	void setBtn()
	{
		// The chosen button gets "Huang" and the others get "lan"; any other value leaves the
		// sprites unchanged.
		switch(selectNum)
		{
			case 1 :
				m_s_one.spriteName = "Huang";
				m_s_ten.spriteName = "lan";
				m_s_twenty.spriteName = "lan";
			break;
			case 10 :
				m_s_one.spriteName = "lan";
				m_s_ten.spriteName = "Huang";
				m_s_twenty.spriteName = "lan";
			break;
			case 20 :
				m_s_one.spriteName = "lan";
				m_s_ten.spriteName = "lan";
				m_s_twenty.spriteName = "Huang";
			break;

		}
	}
}
