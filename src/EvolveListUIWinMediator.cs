/*
 * Window listing the player's head avatars in three stacked sections. The top section holds owned
 * avatars that have a further form, the middle one unowned avatars that can be combined or bought,
 * and the bottom one owned final forms with drop type 2. OnShow requests the item package and
 * clears the grids, and updateHeadList rebuilds them when the package or character refresh notice
 * arrives. The layout is computed by hand: a running height walks downward and each title and grid
 * is placed at it. Clicking a bottom entry requests a picture change, after which the window
 * switches back to the main window.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork;
using Game.FrameWork.Interfaces;

public class EvolveListUIWinMediator : GWindow, INoticeResponder
{
	public UIScrollView m_scroll_view;
	public UIGrid m_grid_get;
	public UIGrid m_grid_not_get;
	public UIGrid m_grid_succ;
	public GameObject m_go_title_succ;
	public GameObject m_go_title;
	
	public GameObject m_btn_back;
	public GameObject m_btn_item;
	public GameObject m_s_item_tip;
	
	private InfoModel mInfoModel;
	private EvolveModel mEvolveModel;
	
	private bool isEvolving=false;
	
	Dictionary<int,CostItem> costItemDic=new Dictionary<int, CostItem>();
	
	IList<string> _noticeList = new string[]{	
		"mv_refresh_character_succ",
		"mv_get_item_pkg_succ",
		"gm_player_item_update",
		"mv_change_picid_succ"
	}; 
	private void Awake(){
		mInfoModel=Common.facade.RetrieveModel("InfoModel") as InfoModel;
		mEvolveModel=Common.facade.RetrieveModel("EvolveModel") as EvolveModel;
		
		UIEventListener.Get(m_btn_back).onClick=onBackClick;
		UIEventListener.Get(m_btn_item).onClick = onItemListClick;
	}
	
	private void onItemListClick(GameObject go){
		Common.ui.SwitchWin ("UI/Evolve/ItemListWin");
	}
	
	private void onBackClick(GameObject go){
		Common.ui.SwitchWin ("UI/Main/MainUIWin");
	}
	
	public IList<string> NotificationList()
	{
		return _noticeList;
	}
	
	public void NotifyHandler(INotification note){
		switch (note.Type) {
		case "mv_refresh_character_succ":
			onRefreshCharacterSucc();
			break;
		case "mv_get_item_pkg_succ":
			onGetItemPkgSucc();
			break;
		case "mv_change_picid_succ":
			onChangePicSucc();
			break;
		case "gm_player_item_update":
			onItemUpdate();
			break;
		}
	}
	
	void onItemUpdate ()
	{
		// The item tip marker shows only while the server's item-update flag equals 1.
		bool isUpdate = ClientSocketState.gm_player_item_update==1?true:false;
		m_s_item_tip.SetActive (isUpdate);
	}
	
	void onChangePicSucc ()
	{
		Common.ui.SwitchWin("UI/Main/MainUIWin");
	}
	
	
	private void onGetItemPkgSucc(){
		updateHeadList ();
	}
	
	private void onRefreshCharacterSucc(){
		updateHeadList();
	}
	
	private void onEvolutionSucc(){
		isEvolving = false;
		mInfoModel.DoRefreshCharacterAsk ();
		if (ClientSocketState.gm_player_item_update == 1) {
			mInfoModel.DoGetItemPkgAsk ();
		}
		costItemDic.Clear ();		
	}

	public override void OnShow (object data = null)
	{
		onItemUpdate ();
		// The scroll resets only when arriving from the main window, so returning from a
		// sub-window keeps the scroll position.
		if ( Common.ui.LastWinName == "UI/Main/MainUIWin") {
			m_scroll_view.ResetPos ();
		}
		
		// Drawing the list waits for the package reply, and clearInfo removes stale entries in the
		// meantime.
		mInfoModel.DoGetItemPkgAsk ();
		clearInfo ();
	}
	
	private void updateHeadList(){
		// Running y coordinate, which starts at 180 and decreases as each section is placed.
		float height = 180;
		
		MyTools.DestroyChildren (m_grid_get.gameObject);
		MyTools.DestroyChildren (m_grid_not_get.gameObject);
		MyTools.DestroyChildren (m_grid_succ.gameObject);
		
		List<AvatarVO> getList = new List<AvatarVO> ();
		List<AvatarVO> notGetList = new List<AvatarVO> ();
		List<AvatarVO> succList = new List<AvatarVO> ();
		
		for (int i=0; i<mInfoModel.selfRoleVO.headAvatarList.Count; i++) {
			AvatarVO vo = mInfoModel.selfRoleVO.headAvatarList [i];
			// Owned avatars that are the final form of their line and have drop type 2 go to the
			// bottom section. This check is separate from the branches below.
			if (vo.isGet && vo.local.baseIdMaxId == vo.id && vo.local.drop.Contains (2)) {
				succList.Add (vo);
			}
			if (vo.isGet) {
				// Owned avatars with a further form go to the top section with the progress bar
				// shown.
				if (vo.local.nextId !=-1) {
					vo.isShowJindu=true;
					vo.isHeCheng=false;
					mInfoModel.checkJinDu(vo,true);
					getList.Add (vo);
				}
			} else if (!vo.isGetBase) {
				if(vo.local.drop.Contains(2)){
					if(vo.local.star==0){
						AvatarVO v=AvatarVO.Parse(vo.local.baseIdMaxId);
						v.isShowJindu=true;
						v.isHeCheng=true;
						mInfoModel.checkJinDu(v,true);						
						notGetList.Add(v);
					}
				}else{
					if (vo.local.drop.Contains(2) && vo.local.id==vo.local.baseIdMaxId) {
						vo.isHeCheng=false;
						mInfoModel.checkJinDu(vo,true);
						notGetList.Add (vo);
					}
					
					if (vo.local.drop.Contains (0)) {
						if (vo.local.costType == 0 || vo.local.costType == 1) {
							if(!vo.isGet || vo.lastDay!=-1){
								vo.isHeCheng=false;
								notGetList.Add (vo);
							}
						}
					}
				}
				
			}
		}
		// The first row's centre sits half a cell below the current height, so the row's top edge
		// lines up with it.
		if (getList.Count > 0) {
			height -= m_grid_get.cellHeight / 2;
		}
		
		m_grid_get.transform.localPosition = new Vector3 (m_grid_get.transform.localPosition.x, height, 0);
		
		// Sorting with RoleVO.sortIdDesc before the items are created sets their order in the
		// grid.
		getList.Sort (RoleVO.sortIdDesc);
		
		
		for (int i=0; i<getList.Count; i++) {
			AvatarVO vo = getList [i];
			EvolveRoleItem itm = Common.res.AddChildLocal (m_grid_get.gameObject, "UI/Evolve/EvolveRoleItem").GetComponent<EvolveRoleItem> ();
			itm.vo = vo;
			UIEventListener.Get (itm.gameObject).onClick = onRoleInfoClick;
		}
		
		if (getList.Count > 0) {
			// Moves past every row of the section and then pulls back 70 units. For example, 7
			// entries at maxPerLine 3 and cellHeight 200 give 3 rows, so height drops by 600 - 70
			// = 530.
			height -= m_grid_get.cellHeight * Mathf.CeilToInt(getList.Count * 1.0f / m_grid_get.maxPerLine) - 70;
		}
		m_grid_get.repositionNow = true;
		
		if (notGetList.Count > 0) {
			// Each later section places its title 25 units lower, then leaves 50 units for the
			// title and half a cell before its grid.
			height -= 25;
			m_go_title.transform.localPosition=new Vector3(m_go_title.transform.localPosition.x,height,0);
			height -= 50;
			m_go_title.SetActive(true);
			height -= m_grid_not_get.cellHeight / 2;
			m_grid_not_get.transform.localPosition = new Vector3 (m_grid_not_get.transform.localPosition.x, height, 0);
			notGetList.Sort (RoleVO.sortIdDesc);
			for (int i=0; i<notGetList.Count; i++) {
				AvatarVO vo = notGetList [i];
				EvolveRoleItem itm = Common.res.AddChildLocal (m_grid_not_get.gameObject, "UI/Evolve/EvolveRoleItem").GetComponent<EvolveRoleItem> ();
				itm.vo = vo;
				UIEventListener.Get (itm.gameObject).onClick = onRoleInfoClick;
			}
			if (notGetList.Count > 0) {
				height-=m_grid_not_get.cellHeight*Mathf.CeilToInt(notGetList.Count*1.0f/m_grid_get.maxPerLine)-70;
			}
			m_grid_not_get.repositionNow = true;
		}else{
			m_go_title.SetActive(false);
		}
		
		if(succList.Count>0){
			height -= 25;
			m_go_title_succ.transform.localPosition=new Vector3(m_go_title_succ.transform.localPosition.x,height,0);
			height -= 50;
			m_go_title_succ.SetActive(true);
			height -= m_grid_succ.cellHeight / 2;
			m_grid_succ.transform.localPosition = new Vector3 (m_grid_succ.transform.localPosition.x, height, 0);
			succList.Sort (RoleVO.sortIdDesc);
			for (int i=0; i<succList.Count; i++) {
				AvatarVO vo = succList [i];
				EvolveRoleItem itm = Common.res.AddChildLocal (m_grid_succ.gameObject, "UI/Evolve/EvolveRoleItem").GetComponent<EvolveRoleItem> ();
				itm.vo = vo;
				// Bottom-section entries use a separate handler that requests a picture change
				// instead of opening details.
				UIEventListener.Get (itm.gameObject).onClick = onSuccRoleInfoClick;
			}
			m_grid_succ.repositionNow = true;
		}else{
			m_go_title_succ.SetActive(false);
		}
	}
	
	void onSuccRoleInfoClick (GameObject go)
	{
		AvatarVO vo = go.GetComponent<EvolveRoleItem>().vo;
		if (vo != null) {
			mInfoModel.DoChangePicAsk(vo.local.id);
		}
	}
	
	private void onRoleInfoClick(GameObject go){
		if (isEvolving) {
			return;
		}
		AvatarVO vo=go.GetComponent<EvolveRoleItem>().vo;
		if(vo!=null){
			// Entries without progress open the get-way popup, while entries with progress switch
			// to the evolve window with that avatar.
			if(!vo.isShowJindu){
				Common.ui.OpenPopUpWindow("UI/Evolve/RoleGetWayPop",vo,true);
			}else{
				Common.ui.SwitchWin ("UI/Evolve/EvolveRoleUIWin", vo);
			}
		}
	}
	
	private void onItemClick(GameObject go){
		ItemVO vo=go.GetComponent<CostItem>().vo;
		if(vo!=null){
			Common.ui.OpenPopUpWindow("UI/Evolve/CostInfoPop",vo,true);
		}
	}
	
	/// <summary>
	/// Returns a view of the form that follows id, or null when that form's nextId is -1.
	/// </summary>
	private AvatarVO getNextAvatarVO(int id){
		AvatarVO vo=AvatarVO.Parse(id);
		if(vo.local.nextId==-1){
			return null;
		}
		vo=AvatarVO.Parse(vo.local.nextId);
		return vo;
	}
	
	public override void OnHide ()
	{	
		clearInfo ();
	}
	
	private void clearInfo(){
		isEvolving=false;
		MyTools.DestroyChildren (m_grid_get.gameObject);
		MyTools.DestroyChildren (m_grid_not_get.gameObject);
		MyTools.DestroyChildren(m_grid_succ.gameObject);
	}
}
