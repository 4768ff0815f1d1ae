/*
 * Runs the store window, which has four pages: role, spore, equip and dj. Each time the window is
 * shown it rebuilds a tab strip, and each tab switch clears all four grids and fills only the
 * active page. The dj and equip pages are built at once from static data, and equip entries are
 * merged with the player's own equipment. The role and spore pages are filled only after a chain
 * of model requests and notices, which arrive through NotifyHandler. Purchases run as click,
 * balance check, confirmation alert and then a model request. Reply notices either patch cached
 * item views, kept in per-page dictionaries keyed by id, or fetch the data again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Game.FrameWork.Interfaces;
using System.Linq;

/// <summary>
/// 商城界面控制器
/// </summary>
public class StoreUIWinMediator : GWindow, INoticeResponder
{
    //返回按钮
    public GameObject m_btn_back;
    //充值按钮
    public GameObject m_btn_pay;

    //总控制器
    private StoreModel mStoreModel;
    //人物管理类
    private InfoModel mInfoModel;
    //角色展示的scrollView
    public UIScrollView m_scroll_view_role;
    //角色展示的grid
    public UIGrid m_list_grid_role;
    //tab栏的grid
    public UIGrid m_tab_grid;

    //装备展示的scrollview
    public UIScrollView m_scroll_view_equip;
    //装备展示的grid
    public UIGrid m_list_grid_equip;

    //光环展示的ScrollView
    public UIScrollView m_scroll_view_spore;
    //光环展示的treid
    public UIGrid m_list_grid_spore;

    //角色展示界面
    public GameObject m_go_role;
    //装备展示界面
    public GameObject m_go_equip;
    //光环展示界面
    public GameObject m_go_spore;
    //道具界面
    public GameObject m_go_dj;
    //所有角色
    private Dictionary<int, StoreRoleItem> rStoreDic = new Dictionary<int, StoreRoleItem>();
    //当前选择的道具VO
    private StoreDJVO mSelectDJVO;
    //所有装备
    private Dictionary<int, StoreEquipItem> eStoreDic = new Dictionary<int, StoreEquipItem>();
    //所有光环
    private Dictionary<int, StoreSporeItem> eStoreSporeDic = new Dictionary<int, StoreSporeItem>();

    public UIScrollView m_scroll_view_dj;
    public UIGrid m_list_grid_dj;
    /// <summary>
    /// Holds the dj item views keyed by StoreDJVO id. updateDjList fills it, and setDjInfo walks it
    /// to move the selection highlight.
    /// </summary>
    private Dictionary<int, StoreDJItem> djItemDic = new Dictionary<int, StoreDJItem>();
    //当前操作 选择的角色VO
    private AvatarVO stroeRoleVO;
    //当前操作选择的光环VO 
    private StoreSporeVO storeSporeSelect;
    //当前操作选择的装备VO
    private StoreEquipVO storeEquipVO;
    //当前选择页签
    private EStoreType selectTabDef = EStoreType.role;
    //角色 道具 装备按钮
    public GameObject m_btn_role;
    public GameObject m_btn_item;
    /// <summary>
    /// m_btn_item switches to the chest window. m_btn_yaoqing opens the FreeZuanPopWin popup, and
    /// OnShow shows that button only when Common.isOpenShare is true.
    /// </summary>
    public GameObject m_btn_yaoqing;

    public GameObject m_s_chest_tip;

    /// <summary>
    /// These widgets form the detail panel for the selected dj item. setDjInfo fills the name,
    /// description, owned count and icons, and setCost fills the quantity and total price.
    /// </summary>
    public UILabel m_txt_dj_name;
    public UILabel m_txt_dj_info;
    public UILabel m_txt_dj_choose_num;
    public UILabel m_txt_dj_cost;
    public UILabel m_txt_dj_num;
    public UISprite m_s_dj_icon;
    public UISprite m_s_dj_costtype;
    public GameObject m_btn_buy_dj;
    public GameObject m_btn_buy_dj_jia;
    public GameObject m_btn_buy_dj_jian;
    /// <summary>
    /// Holds the quantity to buy on the dj page. The minus button never takes it below 1, and it is
    /// reset to 1 on hide, after a successful dj purchase and when a different dj item is selected.
    /// </summary>
    private int choosenum = 1;
    public SkeletonAnimation m_spine_chest;
    public SkeletonAnimation m_spine_free;

    /// <summary>
    /// Lists the notice types this window subscribes to through NotificationList. Every entry has a
    /// matching case in NotifyHandler, so a new notice needs an entry in both places.
    /// </summary>
    private IList<string> _noticeList = new string[] {
        "mv_buy_role_succ",
        "mv_buy_equip_succ",
        "mv_get_spore_package_succ",
        "mv_buy_spore_succ",
        "vv_refresh_role_spore",
        "mv_get_new_pic_list_succ",
        "mv_refresh_character_succ",
		"mv_change_picid_succ",
		"mv_buy_item_shop_succ",
		"mv_refresh_role_info_succ"
    };

    /// <summary>
    /// Caches both models from the facade and wires the button handlers once. OnShow then only
    /// rebuilds content and never rewires these buttons.
    /// </summary>
    private void Awake()
    {
        mStoreModel = Common.facade.RetrieveModel("StoreModel") as StoreModel;
        mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
        UIEventListener.Get(m_btn_back).onClick = onBackClick;
        UIEventListener.Get(m_btn_pay).onClick = onPayClick;
        UIEventListener.Get(m_btn_role).onClick = onRoleBtnClick;
        UIEventListener.Get(m_btn_item).onClick = onItemBtnClick;
        UIEventListener.Get(m_btn_yaoqing).onClick = onYaoqingClick;

        UIEventListener.Get(m_btn_buy_dj).onClick = onBuyDjClick;
        UIEventListener.Get(m_btn_buy_dj_jia).onClick = onBuyDjJiaClick;
        UIEventListener.Get(m_btn_buy_dj_jian).onClick = onBuyDjJianClick;
    }
    /// <summary>
    /// Lowers the quantity only while it is above 1, then recomputes the total price text.
    /// </summary>
    private void onBuyDjJianClick(GameObject go)
    {
        if (choosenum > 1)
        {
            --choosenum;
            setCost();
        }
    }
    /// <summary>
    /// Raises the quantity with no upper limit, then recomputes the total, which setCost colors
    /// against the player's balance.
    /// </summary>
    private void onBuyDjJiaClick(GameObject go)
    {
        ++choosenum;
        setCost();
    }
    /// <summary>
    /// Sends the purchase request for the selected dj item with the current quantity, and does
    /// nothing when no item is selected. onBuyItemSucc handles the matching mv_buy_item_shop_succ
    /// notice.
    /// </summary>
    private void onBuyDjClick(GameObject go)
    {
        if (choosenum > 0 && mSelectDJVO != null)
        {
            mStoreModel.DoBuyItemShopAsk(mSelectDJVO.id, choosenum);
        }
    }
    private void onYaoqingClick(GameObject go)
    {
        //弹出福利领取界面

        Common.ui.SwitchWin("UI/Store/FreeZuanPopWin");
    }
    private void onItemBtnClick(GameObject go)
    {
        Common.ui.SwitchWin("UI/Activity/ChestUIWin");
    }
    private void onRoleBtnClick(GameObject go)
    {
        Common.ui.SwitchWin("UI/Evolve/EvolveListUIWin");
    }
    private void onPayClick(GameObject go)
    {
        // Opens the pay window as a popup over the store, unlike the other buttons, which switch
        // away to another window.
        Common.ui.OpenPopUpWindow("UI/Pay/PayPopWin");
    }
    private void onBackClick(GameObject go)
    {
        Common.ui.SwitchWin("UI/Main/MainUIWin");
    }

    public IList<string> NotificationList()
    {
        return _noticeList;
    }
    /// <summary>
    /// Routes model notices by their type string. The body casts are unchecked. The buy-role and
    /// buy-equip notices must carry a boxed int, vv_refresh_role_spore needs a Hashtable and
    /// mv_buy_spore_succ a StoreSporeVO. Any other body type throws, either here or inside the
    /// handler.
    /// </summary>
    public void NotifyHandler(Game.FrameWork.Interfaces.INotification note)
    {
        switch (note.Type)
        {
            case "mv_buy_role_succ":
                onRoleSucc((int)note.Body);
                break;
            case "mv_buy_equip_succ":
                onEquipSucc((int)note.Body);
                break;
            case "mv_get_spore_package_succ":
                onGetSporePkg();
                break;
            case "mv_buy_spore_succ":
                onBuySporeSucc(note.Body as StoreSporeVO);
                break;
            case "vv_refresh_role_spore":
                onRefreshRole(note.Body);
                break;
            case "mv_get_new_pic_list_succ":
                onGetNewPicList();
                break;
            case "mv_refresh_character_succ":
                onRefreshCharacter();
                break;
            case "mv_change_picid_succ":
                onChangePicIDSucc();
                break;
			case "mv_buy_item_shop_succ":
				onBuyItemSucc ();
				break;
            case "mv_refresh_role_info_succ":
                onUpdeteDjInfo();
                break;
        }
    }

    /// <summary>
    /// Re-renders the dj panel after the role info refresh, so the owned count and the price color
    /// use the new balances. setDjInfo returns at once unless the dj tab is active.
    /// </summary>
    private void onUpdeteDjInfo()
    {
        setDjInfo();
    }



	/// <summary>
	/// Resets the quantity to 1 before re-rendering, so the panel shows the price of a single unit
	/// after a successful purchase.
	/// </summary>
	private void onBuyItemSucc(){
		Common.ui.ShowTips ("UI/Common/ShowInfoTip", Lang.Get ("buy_succ_tip"));
        choosenum = 1;
		setDjInfo ();
	}
	/// <summary>
	/// Moves the role highlight to the row whose avatar id equals the player's current picId. Only
	/// rows already in rStoreDic are updated.
	/// </summary>
	private void onChangePicIDSucc(){
		foreach (StoreRoleItem item in rStoreDic.Values) {
			if (item.vo.id==mInfoModel.selfRoleVO.picId) {
					item.isSelect = true;
			} else {
				item.isSelect = false;
			}
		}
	}
	/// <summary>
	/// Follows a character refresh with a new pic list request. Its mv_get_new_pic_list_succ reply
	/// triggers updateRoleList.
	/// </summary>
	private void onRefreshCharacter(){
		mStoreModel.DoGetNewPicListAsk ();
	}
	private void onGetNewPicList(){
		updateRoleList ();
	}
	/// <summary>
	/// Expects a Hashtable whose oldsporeId and newsporeId values parse as ints. A missing key or a
	/// body of another type throws. Clears isSelect on the old spore's view and sets it on the new
	/// one, assigning each vo back through the item's vo property. Ids not on the current page are
	/// ignored.
	/// </summary>
	private void onRefreshRole(object data){
		Hashtable resultHash = data as Hashtable;
		int oldSporeId = int.Parse (resultHash ["oldsporeId"].ToString ());
		int newSporeId = int.Parse (resultHash ["newsporeId"].ToString ());
		if (eStoreSporeDic.ContainsKey (oldSporeId)) {
			StoreSporeVO item = eStoreSporeDic [oldSporeId].vo;
			item.isSelect = false;
			eStoreSporeDic [oldSporeId].vo = item;
		}
		if (eStoreSporeDic.ContainsKey (newSporeId)) {
			StoreSporeVO item = eStoreSporeDic [newSporeId].vo;
			item.isSelect = true;
			eStoreSporeDic [newSporeId].vo = item;
		}
	}

    /// <summary>
    /// Does not patch the bought row. It starts the character refresh, and the role list is rebuilt
    /// after the refresh and pic list notices come back.
    /// </summary>
    private void onRoleSucc(int roleId)
    {
        mInfoModel.DoRefreshCharacterAsk();
    }
	/// <summary>
	/// Shows the success tip first, then updates the cached view. It adds the store entry's
	/// local.num to the equip's lastCount and marks the equip as got, so lastCount 2 with num 3
	/// becomes 5. It then asks InfoModel to refresh equipment. An id that is not on the equip page
	/// skips both the local update and the refresh.
	/// </summary>
	private void onEquipSucc(int equipId){
		Common.ui.ShowTips ("UI/Common/ShowInfoTip", Lang.Get ("buy_succ_tip"));
		if (eStoreDic.ContainsKey (equipId)) {
			StoreEquipVO item = eStoreDic [equipId].vo;
			item.equipVO.lastCount += item.local.num;
			item.equipVO.isGet = true;
			eStoreDic [equipId].vo = item;

			mInfoModel.DoRefreshEquipsAsk ();
		}
	}
    
    /// <summary>
    /// Swaps in the StoreSporeVO carried by the notice. The tip is shown even when that spore has
    /// no view on the current page.
    /// </summary>
    private void onBuySporeSucc(StoreSporeVO svo)
    {
        Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("buy_succ_tip"));
        if (eStoreSporeDic.ContainsKey(svo.id))
        {
            eStoreSporeDic[svo.id].vo = svo;
        }
    }

    /// <summary>
    /// An optional int argument chooses the starting tab by its EStoreType value. Without one, the
    /// current selectTabDef is used, which OnHide resets to role. The pay button is shown when any
    /// of the three payment flags is on.
    /// </summary>
    public override void OnShow(object data = null)
    {
        if (data != null)
        {
            selectTabDef = (EStoreType)((int)data);
        }
        //设置左边tab信息
        initTab();

        if (!Common.isOpenALiPay && !Common.isOpenIOSIAP && !Common.isOpenWPIAP)
        {
            m_btn_pay.SetActive(false);
        }
        else
        {
            m_btn_pay.SetActive(true);
        }
        m_btn_yaoqing.SetActive(Common.isOpenShare);
    }
	/// <summary>
	/// Returns the window to its defaults: quantity 1, role tab, scroll views reset and the role,
	/// equip, tab and spore grids emptied. It clears all four view dictionaries so none holds
	/// destroyed views, drops the chosen role and equip, and closes both pay popups.
	/// </summary>
	public override void OnHide(){
        choosenum = 1;
		selectTabDef = EStoreType.role;
        m_scroll_view_equip.ResetPos();
        m_scroll_view_role.ResetPos();
        m_scroll_view_spore.ResetPos();
        MyTools.DestroyChildren (m_list_grid_role.gameObject);
		MyTools.DestroyChildren (m_list_grid_equip.gameObject);
		MyTools.DestroyChildren (m_tab_grid.gameObject);
		MyTools.DestroyChildren (m_list_grid_spore.gameObject);
		eStoreDic.Clear ();
		rStoreDic.Clear ();
		eStoreSporeDic.Clear ();
        djItemDic.Clear();
		stroeRoleVO = null;
		storeEquipVO = null;
		Common.ui.ClosePopUpWinByName ("UI/Pay/PayPopWin");
		Common.ui.ClosePopUpWinByName ("UI/Pay/ChoosePayWay");
	}
    //初始化左边tab栏信息
    private void initTab()
    {
        // When Common.isOpenRole is 0, the role tab is left out and a pending role selection falls
        // back to spore, so one of the built tabs always matches selectTabDef. Tabs are recreated
        // on every show, the matching one is marked, and getStoreList then fills its page.
        MyTools.DestroyChildren(m_tab_grid.gameObject);
        EStoreType[] typeLst;
        if (Common.isOpenRole == 0)
        {
            typeLst = new EStoreType[]{EStoreType.spore, EStoreType.equip ,EStoreType.dj };
			if (selectTabDef == EStoreType.role) {
				selectTabDef = EStoreType.spore;
			}
        }else{
			typeLst = new EStoreType[] {EStoreType.role, EStoreType.spore , EStoreType.equip ,EStoreType.dj };
		}
        for (int i = 0; i < typeLst.Length; i++)
        {
            GameObject go = Common.res.AddChildLocal(m_tab_grid.gameObject, "UI/Store/StoreTabItem");
            StoreTabItem item = go.GetComponent<StoreTabItem>();
            item.info_type = typeLst[i];
            if (item.info_type == selectTabDef)
            {
                item.setSelectTab();
            }
            UIEventListener.Get(item.gameObject).onClick = onTabClick;
        }
        m_tab_grid.repositionNow = true;
        getStoreList();
    }
    private void onTabClick(GameObject go)
    {
        StoreTabItem item = go.GetComponent<StoreTabItem>();
        // Clicking the tab that is already selected does nothing, so its list is not rebuilt or
        // scrolled back.
        if (item.info_type!=this.selectTabDef)
        {
            this.selectTabDef = item.info_type;
            getStoreList();
        }
    }
    //根据tab栏的信息，获取商城列表
	//刷新scrollview到最开始位置
    private void getStoreList()
    {
        // Clears every page before showing one. It resets all four scroll views, destroys all grid
        // children, drops the dj selection and hides all four page roots. Only the equip and dj
        // pages are filled directly here. The role and spore pages stay empty until their model
        // replies arrive, and the role page stays hidden unless isOpenRole is 1.
        m_scroll_view_equip.ResetPos();
        m_scroll_view_role.ResetPos();
        m_scroll_view_spore.ResetPos();
        m_scroll_view_dj.ResetPos();
        MyTools.DestroyChildren(m_list_grid_role.gameObject);
        MyTools.DestroyChildren(m_list_grid_equip.gameObject);
        MyTools.DestroyChildren(m_list_grid_spore.gameObject);
        MyTools.DestroyChildren(m_list_grid_dj.gameObject);
        m_go_role.SetActive(false);
        m_go_equip.SetActive(false);
        m_go_spore.SetActive(false);
        m_go_dj.SetActive(false);
        mSelectDJVO = null;
        djItemDic.Clear();
        switch (selectTabDef)
        {
            case EStoreType.role:
                if (Common.isOpenRole == 1) {
					m_go_role.SetActive (true);
					mInfoModel.DoRefreshCharacterAsk ();
				}
                break;
            case EStoreType.equip:
                m_go_equip.SetActive(true);
				updateEquipList();
                break;
            case EStoreType.spore:
                m_go_spore.SetActive(true);
                getSporePkg();
                break;
            case EStoreType.dj:
                m_go_dj.SetActive(true);
                updateDjList();
                break;
        }
    }
    private void getSporePkg()
    {
		// Only sends the request; updateSporeList runs when mv_get_spore_package_succ comes back.
		mStoreModel.DoGetSporePackageAsk ();
    }

    private void onChestUpdate()
    {
        bool isChestUpdate = ClientSocketState.gm_player_chest_update == 0 ? false : true;
        m_s_chest_tip.SetActive(isChestUpdate);
        if (isChestUpdate)
        {
            if(m_spine_chest!=null)
                m_spine_chest.Reset();
            if(m_spine_free!=null)
                m_spine_free.Reset();
        }
    }
    //刷新角色列表
    private void updateRoleList()
    {
        // Keeps avatars whose drop list contains 3 and whose costType is 0 or 1. Each kept
        // avatar's lastDay is overwritten from StoreModel.ballTimeDic when that dictionary has its
        // id. A string that does not parse makes TryParse set the day to 0.
        rStoreDic.Clear();
        List<AvatarVO> testLst = new List<AvatarVO>();
        for (int i = 0; i < mInfoModel.selfRoleVO.headAvatarList.Count; i++)
        {
            AvatarVO item = mInfoModel.selfRoleVO.headAvatarList[i];
            if (item.local.drop.Contains(3))
            {
                if (item.local.costType == 0 || item.local.costType == 1)
                {
                    int day = item.lastDay;
                    if (mStoreModel.ballTimeDic.ContainsKey(item.id))
                    {
                        int.TryParse(mStoreModel.ballTimeDic[item.id], out day);
                    }
                    item.lastDay = day;
                    testLst.Add(item);
                }
            }
        }
        // The AvatarVO comparer returns 1 when a has the smaller sortId, so higher sortIds come
        // first. For example, sortIds 2, 9, 5 end up as 9, 5, 2.
        testLst.Sort(sortIdAsc);

        NGUITools.DestroyChildren(m_list_grid_role.gameObject.transform);
        for (int i = 0; i < testLst.Count; i++)
        {
            AvatarVO item = testLst[i];
            GameObject go = Common.res.AddChildLocal(m_list_grid_role.gameObject, "UI/Store/StoreRoleItem");
            StoreRoleItem roleItem = go.GetComponent<StoreRoleItem>();
            roleItem.vo = item;
            if (item.id == mInfoModel.selfRoleVO.picId)
            {
                roleItem.isSelect = true;
            }
            else
            {
                roleItem.isSelect = false;
            }
            UIEventListener.Get(roleItem.m_btn_buy.gameObject).onClick = this.onRoleClick;
			UIEventListener.Get(roleItem.m_t_pic.gameObject).onClick = this.onRoleInfoClick;
			// Add throws if two kept avatars share an id, because rStoreDic is cleared only at the
			// start of this method.
			rStoreDic.Add(item.id, roleItem);
        }
        m_list_grid_role.repositionNow = true;
    }
    private void updateDjList()
    {
        // Builds one view per item-shop entry, in the static dictionary's enumeration order with
        // no sort. The first entry becomes the selection. With no entries the dj page root is
        // hidden again. Because djItemDic is filled by indexer assignment, a repeated id keeps
        // only the last view.
        djItemDic.Clear();
        List<StoreDJVO> testLst = new List<StoreDJVO>();
        foreach (ItemShopStaticVO itemVO in StaticDataModel.mStaticItemShopDic.Values)
        {
            StoreDJVO store = StoreDJVO.Parse(itemVO);
            testLst.Add(store);
        }
        if(testLst.Count>0)
        {
            mSelectDJVO = testLst[0];
        }
        else
        {
            mSelectDJVO = null;
            m_go_dj.SetActive(false);
        }
        MyTools.DestroyChildren(m_list_grid_dj.gameObject);
        for (int i = 0; i < testLst.Count; i++)
        {
            GameObject go = Common.res.AddChildLocal(m_list_grid_dj.gameObject, "UI/Store/StoreDJItem");
            StoreDJItem roleItem = go.GetComponent<StoreDJItem>();
            roleItem.vo = testLst[i];
            UIEventListener.Get(roleItem.gameObject).onClick = onDJClick;
            djItemDic[testLst[i].id] = roleItem;
        }
        m_list_grid_dj.repositionNow = true;
        setDjInfo();
    }
    private void onDJClick(GameObject go)
    {
        StoreDJVO stvo = go.GetComponent<StoreDJItem>().vo;
        // Choosing a different item, or choosing when nothing is selected, resets the quantity to
        // 1 and re-renders. Clicking the item already selected keeps the current quantity.
        if(mSelectDJVO!=null&&mSelectDJVO.id!=stvo.id || mSelectDJVO==null)
        {
            mSelectDJVO = stvo;
            choosenum = 1;
            setDjInfo();
        }
    }

	private void setDjInfo(){
		// Calls made while another tab is active, or with no selection, are ignored. local.type
		// picks the owned count and icon: 12 uses flowernum, 13 uses lbnum and 5 uses energy. Any
		// other type shows 0 and keeps the previous icon sprite.
		if (selectTabDef==EStoreType.dj&&mSelectDJVO!=null) {
			foreach (StoreDJItem item in djItemDic.Values) {
				if (item.vo!=null&&item.vo.id==mSelectDJVO.id) {
					item.isSelect = true;
				} else {
					item.isSelect = false;
				}
			}
            m_txt_dj_name.text = mSelectDJVO.local.name;
            m_txt_dj_info.text = mSelectDJVO.local.desc;
            int haveNum = 0;
            switch(mSelectDJVO.local.type)
            {
                case 12:
                    haveNum = mInfoModel.selfRoleVO.flowernum;
                    m_s_dj_icon.spriteName = "flower";
                    // In NGUI, MakePixelPerfect resizes the widget to the sprite's native size, so
                    // the transform scale set next shrinks from that size.
                    m_s_dj_icon.MakePixelPerfect();
                    m_s_dj_icon.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
                    break;
                case 13:
                    haveNum = mInfoModel.selfRoleVO.lbnum;
                    m_s_dj_icon.spriteName = "xiaolaba";
                    m_s_dj_icon.MakePixelPerfect();
                    m_s_dj_icon.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
                    break;
                case 5:
                    haveNum = mInfoModel.selfRoleVO.energy;
                    m_s_dj_icon.spriteName = "xin";
                    m_s_dj_icon.MakePixelPerfect();
                    m_s_dj_icon.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
                    break;
            }
            m_txt_dj_num.text = haveNum.ToString();
            // A cost type other than 0 or 1 keeps whichever cost sprite was shown before, while
            // setCost compares its total against rmb.
            if (mSelectDJVO.local.costType == 0)
            {
                m_s_dj_costtype.spriteName = "zuans";
            }
            else if (mSelectDJVO.local.costType == 1)
            {
                m_s_dj_costtype.spriteName = "jinb";
            }
            m_s_dj_costtype.MakePixelPerfect();
            m_s_dj_costtype.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            setCost();
		}
	}
    private void setCost()
    {
        // Does nothing without a selected dj item, so the quantity label is not updated until one
        // is selected.
        if(mSelectDJVO!=null)
        {
            m_txt_dj_choose_num.text = choosenum.ToString();
            string color = string.Empty;
            // The total is quantity times unit price and is compared with the currency of the
            // cost type (1 coins, else premium currency), so 3 units at a price of 20 show "x60",
            // in blue when the balance is at least 60 and red otherwise.
            int cost = (choosenum * mSelectDJVO.local.price);
            if (cost<=(mSelectDJVO.local.costType == 1 ? mInfoModel.selfRoleVO.coin : mInfoModel.selfRoleVO.rmb))
            {
                color = "[0000ff]";
            }
            else
            {
                color = "[ff0000]";
            }
            // NGUI reads the leading [rrggbb] prefix as a color tag for the rest of the label
            // text.
            m_txt_dj_cost.text = color + "x" + cost.ToString();
        }
    }
	/// <summary>
	/// The clicked picture is a direct child of the row, so the parent object carries the
	/// StoreRoleItem whose avatar is passed to the popup.
	/// </summary>
	private void onRoleInfoClick(GameObject go){
		GameObject parentgo = go.transform.parent.gameObject;
		StoreRoleItem item = parentgo.GetComponent<StoreRoleItem> ();
		if (item.vo != null) {
			Common.ui.OpenPopUpWindow ("UI/Evolve/RoleGetWayPop", item.vo);
		}
	}


	/// <summary>
	/// Orders equip entries by ascending local sortId. List.Sort is not stable, so entries with
	/// equal sortIds keep no guaranteed order.
	/// </summary>
	public static int sortIdAsc(StoreEquipVO a, StoreEquipVO b){
		if (a.equipVO.localVO.sortId < b.equipVO.localVO.sortId)
		{
			return -1;
		}
		else if (a.equipVO.localVO.sortId > b.equipVO.localVO.sortId)
		{
			return 1;
		}
		else
		{
			return 0;
		}
	}
	/// <summary>
	/// Returns 1 when a has the smaller sortId, so spores are listed with higher sortIds first.
	/// </summary>
	public static int sortIdAsc(StoreSporeVO a, StoreSporeVO b){
		if (a.local.sortId < b.local.sortId)
		{
			return 1;
		}
		else if (a.local.sortId > b.local.sortId)
		{
			return -1;
		}
		else
		{
			return 0;
		}
	}
	public static int sortIdAsc(AvatarVO a, AvatarVO b){
		if (a.local.sortId < b.local.sortId)
		{
			return 1;
		}
		else if (a.local.sortId > b.local.sortId)
		{
			return -1;
		}
		else
		{
			return 0;
		}
	}
    //点击角色购买
	private void onRoleClick(GameObject go){
		// Keeps the clicked avatar in stroeRoleVO for the confirmation callbacks. costType 1
		// checks coin and costType 0 checks rmb against local.cost. A short coin balance stops
		// with a tip. A short rmb balance offers the pay popup when a payment channel is open, and
		// otherwise shows a tip. Any other cost type does nothing.
		GameObject parentgo = go.transform.parent.gameObject;
		stroeRoleVO = parentgo.GetComponent<StoreRoleItem> ().vo;
		if (stroeRoleVO.local.costType == 1)
		{
			if (mInfoModel.selfRoleVO.coin<stroeRoleVO.local.cost) {
				Common.ui.ShowTips ("UI/Common/ShowInfoTip", Lang.Get ("coin_less_tip"));
				return;
			}
			Alert.ShowAlert (new Alert.AlertResultHandler (callRoleCoin), Lang.Get ("store_buy_role_coin_tip", stroeRoleVO.local.cost), false, false);
		}
		else if (stroeRoleVO.local.costType == 0)
		{
			if (mInfoModel.selfRoleVO.rmb<stroeRoleVO.local.cost) {	
                if (Common.isOpenALiPay || Common.isOpenIOSIAP || Common.isOpenWPIAP)
                {
                    Alert.ShowAlert(new Alert.AlertResultHandler(callPayBack), Lang.Get("rmb_less_tip") + "," + Lang.Get("go_buy_pay_tip"), false, false);
                }
                else
                {
                    Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("rmb_less_tip"));
                }
				
				return;
			}
			Alert.ShowAlert (new Alert.AlertResultHandler (callRoleRmb), Lang.Get ("store_buy_role_rmb_tip", stroeRoleVO.local.cost), false, false);
		}

	}
	/// <summary>
	/// Alert result 1 means the player confirmed, and only then is the pay popup opened.
	/// </summary>
	private void callPayBack(int isOk){
		if (isOk == 1) {
			Common.ui.OpenPopUpWindow ("UI/Pay/PayPopWin");
		}
	}
	/// <summary>
	/// Both role confirmation callbacks send the same buy request for the avatar stored at click
	/// time. The balance is not checked again here.
	/// </summary>
	private void callRoleRmb(int isOk){
		if (isOk == 1) {
			mStoreModel.DoBuyPicAsk (stroeRoleVO.id);
		}
	}

	private void callRoleCoin(int isOk){
		if (isOk==1) {
			mStoreModel.DoBuyPicAsk(stroeRoleVO.id);
		}
	}

	//刷新装备列表
	private void updateEquipList(){
		// Pairs every equip-store entry with the player's own EquipVO, or a freshly parsed one,
		// then sorts by ascending sortId. This grid is not emptied here because getStoreList does
		// that before calling. eStoreDic.Add throws if two listed entries share an id.
		eStoreDic.Clear ();
        List<StoreEquipVO> testLst = new List<StoreEquipVO> ();
		foreach (EquipStoreStaticVO stroeVO in StaticDataModel.mStaticEStoreDic.Values) {
			EquipVO equipVO=chooseEquip(stroeVO.itemId);
			StoreEquipVO store = StoreEquipVO.Parse (stroeVO,equipVO);
			testLst.Add (store);
		}

		testLst.Sort (sortIdAsc);
        for (int i = 0; i < testLst.Count; i++)
        {
            StoreEquipVO item = testLst[i];
			// Entries with local.type -1 never get a row.
			if (item.local.type==-1) {
				continue;
			}
			// An equip that is owned and has both lastDay and lastCount equal to -1 is left out of
			// the list.
			if (item.equipVO.isGet && item.equipVO.lastDay == -1 && item.equipVO.lastCount == -1)
			{
				continue;
			}
			GameObject go = Common.res.AddChildLocal(m_list_grid_equip.gameObject, "UI/Store/StoreEquipItem");
			StoreEquipItem roleItem = go.GetComponent<StoreEquipItem>();
			roleItem.vo = item;
			UIEventListener.Get(roleItem.m_btn_buy.gameObject).onClick = this.onEquipClick;
			UIEventListener.Get(roleItem.m_t_pic.gameObject).onClick = this.onEquipInfoClick;
			eStoreDic.Add (item.id, roleItem);
        }
        m_list_grid_equip.repositionNow = true;
    }

    private void onGetSporePkg()
    {
        updateSporeList();
    }

    private void updateSporeList()
	{
		// Walks all static spore entries and uses the player's entry from StoreModel.sporeList
		// when there is one, or a parsed default otherwise. Null results are skipped. The list is
		// sorted with higher sortIds first, and the grid is rebuilt and scrolled back to the
		// start.
		eStoreSporeDic.Clear ();
		List<StoreSporeVO> sporeLst = new List<StoreSporeVO>();
		foreach (SporeStaticVO vo in StaticDataModel.mStaticSporeDic.Values) {
			StoreSporeVO sporeVO = getSporevo(vo.id);
            if (sporeVO != null)
            {
                sporeLst.Add(sporeVO);
            }
		}
		sporeLst.Sort (sortIdAsc);
        MyTools.DestroyChildren(m_list_grid_spore.gameObject);
        m_scroll_view_spore.ResetPos();
		for (int i = 0; i < sporeLst.Count; i++)
        {
            StoreSporeVO item = sporeLst[i];
            GameObject go = Common.res.AddChildLocal(m_list_grid_spore.gameObject, "UI/Store/StoreSporeItem");
            StoreSporeItem roleItem = go.GetComponent<StoreSporeItem>();
            roleItem.vo = item;
            UIEventListener.Get(roleItem.m_btn_buy.gameObject).onClick = this.onBuySporeClick;
			UIEventListener.Get(roleItem.m_t_pic.gameObject).onClick = this.onSporeChangeClick;
			eStoreSporeDic.Add (item.id, roleItem);
        }
        m_list_grid_spore.repositionNow = true;
    }

    #region 光环购买

    private void onBuySporeClick(GameObject go)
    {
        // The buy button is a direct child of the row. The row's vo is kept in storeSporeSelect
        // for buyspore and its confirmation callback.
        GameObject parentgo = go.transform.parent.gameObject;
		storeSporeSelect = parentgo.GetComponent<StoreSporeItem> ().vo;
		buyspore ();
    }
	//购买光环
	private void buyspore(){
		// Does nothing when timeOver is "-1". coinType 0 checks coin and any other value checks
		// rmb, both against local.price, and both confirmations go through callSporeRmb. When rmb
		// is short and no payment channel is open, it returns without a tip.
		if (storeSporeSelect.timeOver != "-1") {
			if (storeSporeSelect.local.coinType == 0) {
				if (mInfoModel.selfRoleVO.coin<storeSporeSelect.local.price) {
					Common.ui.ShowTips ("UI/Common/ShowInfoTip", Lang.Get ("coin_less_tip"));
					return;
				}
				Alert.ShowAlert (new Alert.AlertResultHandler (callSporeRmb), Lang.Get ("store_buy_spore_coin_tip", storeSporeSelect.local.price), false, false);
			}else {
				if (mInfoModel.selfRoleVO.rmb<storeSporeSelect.local.price) {
                if (Common.isOpenALiPay || Common.isOpenIOSIAP || Common.isOpenWPIAP)
                {
                    Alert.ShowAlert(new Alert.AlertResultHandler(callPayBack), Lang.Get("rmb_less_tip") + "," + Lang.Get("go_buy_pay_tip"), false, false);
                }
				
				return;
			}
				Alert.ShowAlert (new Alert.AlertResultHandler (callSporeRmb), Lang.Get ("store_buy_spore_rmb_tip", storeSporeSelect.local.price), false, false);
			}
		} 
	}
    private void callSporeRmb(int isOk)
    {
        if (isOk == 1)
        {
            mStoreModel.DoBuySporeAsk(storeSporeSelect.id);
        }
    }
	//切换环绕
    private void onSporeChangeClick(GameObject go)
    {
        // An owned spore that is not the current one sends a change request. The owned current
        // spore does nothing, and an unowned spore goes through the buy flow.
        GameObject parentgo = go.transform.parent.gameObject;
		storeSporeSelect = parentgo.GetComponent<StoreSporeItem> ().vo;
		if (storeSporeSelect.isGet && !storeSporeSelect.isSelect) {
			mStoreModel.DoChangeSporeAsk (storeSporeSelect.id);
		} else if(!storeSporeSelect.isGet){
			buyspore ();
		}
    }
	//获取光环VO
	private StoreSporeVO getSporevo(int id){
		// Searches StoreModel.sporeList linearly. StoreSporeVO is a reference type, so setting
		// isSelect on a match changes the entry held in the model. A spore not in the list is
		// parsed from its id.
		StoreSporeVO sv=null;
		bool inList = false;
		for (int i = 0; i < mStoreModel.sporeList.Count; i++) {
			StoreSporeVO spore = mStoreModel.sporeList [i];
			if (spore.id == id) {
				inList = true;
				sv = spore;
				if (sv.id == mInfoModel.selfRoleVO.sporeId) {
					sv.isSelect = true;
				} else {
					sv.isSelect = false;
				}
				break;
			}
		}
		if (!inList) {
			sv=StoreSporeVO.Parse(id);
		}
		return sv;

	}
	#endregion


	private void onEquipInfoClick(GameObject go){
		GameObject parentgo = go.transform.parent.gameObject;
		// Opens the equip info popup for the row's EquipVO, and does nothing when it is null.
		StoreEquipItem item = parentgo.GetComponent<StoreEquipItem> ();
		if (item.vo.equipVO != null) {
			Common.ui.OpenPopUpWindow ("UI/Info/EquipInfoPop", item.vo.equipVO);
		}
	}
    private EquipVO chooseEquip(int id)
    {
        // Returns the player's own EquipVO when the id is in equipList, so its isGet and counts
        // show in the store. Otherwise it returns a new EquipVO parsed from the id.
        EquipVO equipVO;
        for (int i = 0; i < mInfoModel.selfRoleVO.equipList.Count; i++)
        {
            equipVO = mInfoModel.selfRoleVO.equipList[i];
            if (equipVO.id == id)
            {
                return equipVO;
            }
        }
        equipVO = EquipVO.Parse(id);
        return equipVO;
    }
    //点击装备购买
	private void onEquipClick(GameObject go){
		GameObject parentgo = go.transform.parent.gameObject;
		// Keeps the clicked entry in storeEquipVO for the confirmation. Type 1 pays coin against
		// costCoin, and every other type pays rmb against costRMB. A short coin balance shows a
		// tip. A short rmb balance offers the pay popup only when a payment channel is open, and
		// otherwise returns silently.
		storeEquipVO = parentgo.GetComponent<StoreEquipItem> ().vo;
		if (storeEquipVO.local.type == 1)
		{
			if (mInfoModel.selfRoleVO.coin<storeEquipVO.local.costCoin) {
				Common.ui.ShowTips ("UI/Common/ShowInfoTip",Lang.Get("coin_less_tip"));
				return;
			}

			Alert.ShowAlert (new Alert.AlertResultHandler (callEquipCoin), Lang.Get ("store_buy_equip_coin_tip", storeEquipVO.local.costCoin), false, false);
		}
		else 
		{
			if (mInfoModel.selfRoleVO.rmb<storeEquipVO.local.costRMB) {
                if (Common.isOpenALiPay || Common.isOpenIOSIAP || Common.isOpenWPIAP)
                {
                    Alert.ShowAlert(new Alert.AlertResultHandler(callPayBack), Lang.Get("rmb_less_tip") + "," + Lang.Get("go_buy_pay_tip"), false, false);
                }
				return;
			}
			Alert.ShowAlert (new Alert.AlertResultHandler (callEquipRmb), Lang.Get ("store_buy_equip_rmb_tip", storeEquipVO.local.costRMB), false, false);
		}

	}

	/// <summary>
	/// Both equip confirmation callbacks send the same buy request. onEquipSucc handles the
	/// mv_buy_equip_succ notice that follows.
	/// </summary>
	private void callEquipRmb(int isOk){
		if (isOk == 1) {
			mStoreModel.DoBuyEquipAsk (storeEquipVO.id);
		}
	}

	private void callEquipCoin(int isOk){
		if (isOk==1) {
			mStoreModel.DoBuyEquipAsk(storeEquipVO.id);
		}
	}
}
