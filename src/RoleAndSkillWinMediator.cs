/*
 * Window with two tabs, js for avatar choices and equip for equipment, both built from
 * InfoModel.selfRoleVO. OnShow registers for notifications, takes an optional starting tab and
 * calls initTab, which creates the tab buttons and then calls updateList to fill the selected
 * grid. Clicks only send change requests to InfoModel; the highlight moves when the matching
 * success notification arrives, and refresh notifications rebuild the grid. OnHide unregisters,
 * clears the grids and resets to the js tab.
 */
using System.Collections.Generic;
using UnityEngine;
using Game.FrameWork;
using Game.FrameWork.Interfaces;

public class RoleAndSkillWinMediator : GWindow,INoticeResponder
{
	/// <summary>
	/// 英雄头像 资料名称
	/// </summary>
	public UIGrid m_grid_roletab;
	/// <summary>
	/// The m_go_role.
	/// </summary>
	public GameObject m_go_role;
	/// <summary>
	/// The m_go_skill.
	/// </summary>
	public GameObject m_go_skill;
	/// <summary>
	/// The m_scroll_role.
	/// </summary>
	public UIScrollView m_scroll_role;
	/// <summary>
	/// The m_grid_role.
	/// </summary>
	public UIGrid m_grid_role;
	/// <summary>
	/// The m_scroll_skill.
	/// </summary>
	public UIScrollView m_scroll_skill;
	/// <summary>
	/// The m_grid_skill.
	/// </summary>
	public UIGrid m_grid_skill;

	private InfoModel mInfoModel;
	/// <summary>
	/// Tab currently shown; it is reset to js on hide, so a later OnShow without data opens on js.
	/// </summary>
	private ERoleTab selectTabDef = ERoleTab.js;
	/// <summary>
	/// Highlighted items, kept so a success notification can unselect the old one before selecting
	/// the new one. Each is null when the random avatar or no equipment is chosen.
	/// </summary>
	private AvatarItem curAvatarItem=null;
	private EquipItem curEquipItem=null;
	/// <summary>
	/// Random avatar item with picId -1, created anew each time the js grid is built.
	/// </summary>
	private AvatarRandomItem aritem;

	/// <summary>
	/// Items keyed by their vo id, cleared and refilled by updateList; Dictionary.Add throws if two
	/// entries share an id.
	/// </summary>
	private Dictionary<int,AvatarItem> avatarDic = new Dictionary<int, AvatarItem>();
	private Dictionary<int,EquipItem> equipDic = new Dictionary<int, EquipItem>();

	private IList<string> _noticeList = new string[]{
		InfoNote.MV_CHANGE_PICID_SUCC, 
		InfoNote.MV_CHANGE_EQUIP_SUCC, 
		InfoNote.MV_REFRESH_CHARACTER_SUCC,
		InfoNote.MV_REFRESH_EQUIPS_SUCC,
	};

	public RoleAndSkillWinMediator():base(){

	}

	void Awake(){
		mInfoModel = Common.facade.RetrieveModel (InfoModel.NAME) as InfoModel;
	}
	#region INoticeResponder INoticeResponder
	
	
	public IList<string> NotificationList(){
		return _noticeList;
	}
	
	public void NotifyHandler(INotification note){
		
		switch(note.Type){
		case InfoNote.MV_CHANGE_PICID_SUCC:
			onPicSucc(note.Body);
			break;
		case InfoNote.MV_CHANGE_EQUIP_SUCC:
			onEquipSucc(note.Body);
			break;
		case InfoNote.MV_REFRESH_CHARACTER_SUCC:
			onRefrshSucc();
			break;
		case InfoNote.MV_REFRESH_EQUIPS_SUCC:
			onRefrshSucc();
			break;
		}
	}

	private void onRefrshSucc(){
		updateList ();
	}

	/// <summary>
	/// body is the equipped id, or -1 for none. Any other id must be in equipDic, which is filled
	/// only while the equip tab is built.
	/// </summary>
	private void onEquipSucc(object body){
		int equipId = (int)body;
		if(curEquipItem != null){
			curEquipItem.isSelect = false;
		}
		if(equipId != -1){
			equipDic[equipId].isSelect =true;
			curEquipItem = equipDic[equipId];
		}else{
			curEquipItem = null;
		}
	}

	/// <summary>
	/// picId -1 means the random avatar, which is selected instead of a dictionary entry.
	/// </summary>
	private void onPicSucc(object body){
		int picId = (int)body;
		if(curAvatarItem !=null){
			curAvatarItem.isSelect =false;
		}
		if(picId == -1){
			aritem.isSelect =true;
			curAvatarItem =null;
		}else{
			aritem.isSelect = false;
			avatarDic[picId].isSelect =true;
			curAvatarItem = avatarDic[picId];
		}
	}

	#endregion


	#region GWindow
	public override void  OnShow (object data = null)
	{
		Common.facade.RegisterResponder(this);
		// data is a boxed int converted to ERoleTab; without it the previous selectTabDef is kept.
		if (data != null)
			selectTabDef = (ERoleTab)(int)data;
		m_scroll_role.ResetPos();
		m_scroll_skill.ResetPos();
		
		MyTools.DestroyChildren(m_grid_role.gameObject);
		MyTools.DestroyChildren(m_grid_skill.gameObject);
		MyTools.DestroyChildren(m_grid_roletab.gameObject);
		initTab ();
	}
	
	public override void  OnHide ()
	{
		Common.facade.RemoveResponder(this);
		m_scroll_role.ResetPos();
		m_scroll_skill.ResetPos();
		MyTools.DestroyChildren(m_grid_role.gameObject);
		MyTools.DestroyChildren(m_grid_skill.gameObject);
		MyTools.DestroyChildren(m_grid_roletab.gameObject);
		selectTabDef = ERoleTab.js;
		curAvatarItem=null;
		curEquipItem=null;
	}
	#endregion

	private void initTab(){
		MyTools.DestroyChildren(m_grid_roletab.gameObject);
		ERoleTab[] list = new ERoleTab[]{
			ERoleTab.js,
			ERoleTab.equip,
		};
		
		for(int i=0;i<list.Length;i++){
			GameObject go = Common.res.AddChildLocal(m_grid_roletab.gameObject,"UI/Info/RoleTabItem");
			RoleTabItem ti = go.GetComponent<RoleTabItem>();
			ti.info_type = list[i];
			if(ti.info_type == selectTabDef){
				ti.setSelectTab();
			}
			UIEventListener.Get(go).onClick = onTabClick;
		}
		m_grid_roletab.repositionNow = true;
		updateList ();
	}


	/// <summary>
	/// Asks for a fresh list only when the server flag for the current tab is 1, and also sets the
	/// matching new-state flag. The refresh success notification then calls updateList again.
	/// </summary>
	private void updateDoGetList(){
		if(selectTabDef == ERoleTab.js && ClientSocketState.gm_player_head_update == 1){
			ClientSocketState.headNewState = 1;
			mInfoModel.DoRefreshCharacterAsk();
		}else if(selectTabDef == ERoleTab.equip && ClientSocketState.gm_player_equip_update == 1){
			ClientSocketState.equipNewState = 1;
			mInfoModel.DoRefreshEquipsAsk();
		}
	}

	private void onTabClick(GameObject go){
		RoleTabItem ti = go.GetComponent<RoleTabItem>();
		// Clicking the tab already shown does nothing.
		if(ti.info_type != selectTabDef){
			selectTabDef = ti.info_type;
			updateList();
		}
	}

	/// <summary>
	/// Hides both panels and empties both grids and dictionaries, then builds only the selected
	/// tab, so stale items never survive a switch.
	/// </summary>
	private void updateList(){
		updateDoGetList ();
		m_go_role.SetActive(false);
		m_go_skill.SetActive(false);
		m_scroll_role.ResetPos();
		MyTools.DestroyChildren(m_grid_role.gameObject);
		m_scroll_skill.ResetPos();
		MyTools.DestroyChildren(m_grid_skill.gameObject);

		avatarDic.Clear();
		equipDic.Clear();

		if(selectTabDef == ERoleTab.js){
			m_go_role.SetActive(true);

			aritem = Common.res.AddChildLocal(m_grid_role.gameObject,"UI/Info/AvatarRandomItem").GetComponent<AvatarRandomItem>();
			aritem.picId = -1;
			// The random item is selected when the role's picId is -1.
			if(mInfoModel.selfRoleVO.picId == aritem.picId){
				aritem.isSelect = true;
			}else{
				aritem.isSelect = false;
			}
			UIEventListener.Get(aritem.gameObject).onClick = onSetPicIdClick;

			List<AvatarVO> tList = new List<AvatarVO>();
			for (int i = 0; i < mInfoModel.selfRoleVO.headAvatarList.Count; i++) {
				AvatarVO vo = mInfoModel.selfRoleVO.headAvatarList[i];
				// Keeps owned avatars whose star lies in 1..maxGetStar. With maxGetStar 3, star 2
				// is kept and its lastDay is set to -1 on the model object, star 3 is kept
				// unchanged, and star 0 or 4 is dropped.
				if(vo.isGetBase && vo.local.star <= vo.maxGetStar && vo.local.star > 0){
					if(vo.local.star < vo.maxGetStar){
						vo.lastDay = -1;
					}
					tList.Add(vo);
				}
			}

			for (int i = 0; i < tList.Count; i++) {
				AvatarVO vo = tList[i];
				AvatarItem ti = Common.res.AddChildLocal (m_grid_role.gameObject, "UI/Info/AvatarItem").GetComponent<AvatarItem> ();
				ti.vo = vo;
				if(mInfoModel.selfRoleVO.picId == vo.id){
					ti.isSelect = true;
					curAvatarItem = ti;
				}
				// With playAnimNum 9, items at index 0 to 7 start inactive and the rest start
				// active.
				m_grid_role.playAnimNum = 9;
				if(i < m_grid_role.playAnimNum-1){
					ti.gameObject.SetActive(false);
				}
				avatarDic.Add(vo.id,ti);
				m_grid_role.needPlayAnim = true;
				UIEventListener.Get(ti.gameObject).onClick = onHeadClick;
			}
			m_grid_role.repositionNow = true;
		}else if(selectTabDef == ERoleTab.equip){
			m_go_skill.SetActive(true);
			for (int i = 0; i < mInfoModel.selfRoleVO.equipList.Count; i++) {
				EquipVO vo = mInfoModel.selfRoleVO.equipList[i];
				EquipItem ei = Common.res.AddChildLocal(m_grid_skill.gameObject,"UI/Info/EquipItem").GetComponent<EquipItem>();
				ei.vo = vo;
				if(mInfoModel.selfRoleVO.equipId == vo.id){
					ei.isSelect = true;
					curEquipItem = ei;
				}
				equipDic.Add(vo.id,ei);
				// Items below the grid's playAnimNum start inactive.
				if(i < m_grid_skill.playAnimNum){
					ei.gameObject.SetActive(false);
				}
				m_grid_skill.needPlayAnim = true;
				UIEventListener.Get(ei.gameObject).onClick = onEquipClick;
				UIEventListener.Get(ei.m_btn_buy).onClick = onBuyClick;
				// The info handler reads EquipItem from the pic's parent, so m_t_pic must be a
				// direct child of the item object.
				UIEventListener.Get(ei.m_t_pic.gameObject).onClick = onEquipInfoClick;
				
			}
			m_grid_skill.repositionNow = true;
		}
	}

	private void onEquipInfoClick(GameObject go){
		EquipVO vo = go.transform.parent.GetComponent<EquipItem>().vo;
		if(vo != null){
			Common.ui.OpenPopUpWindow("UI/Info/EquipInfoPop",vo);
		}
	}

	private void onDownClick(GameObject go){
		EquipItem ei = go.transform.parent.GetComponent<EquipItem>();
		if (ei.vo.isGet) {
			mInfoModel.DoChangeEquipAsk(-1);
		}
	}

	/// <summary>
	/// Sends the random item's picId, which is -1.
	/// </summary>
	private void onSetPicIdClick(GameObject go){
		AvatarRandomItem ari = go.GetComponent<AvatarRandomItem>();
		mInfoModel.DoChangePicAsk(ari.picId);
	}

	private void onBuyClick(GameObject go){
		Common.ui.SwitchWin("UI/Store/StoreUIWin",EStoreType.equip);
	}

	private void onEquipClick(GameObject go){
		EquipItem ei = go.GetComponent<EquipItem>();
		// Only owned equipment reacts; clicking the selected one sends -1 to clear it.
		if(ei.vo.isGet){
			if (!ei.isSelect) {
				mInfoModel.DoChangeEquipAsk (ei.vo.id);
			} else {
				mInfoModel.DoChangeEquipAsk (-1);
			}
		}
	}

	private void onHeadClick(GameObject go){
		AvatarItem ai = go.GetComponent<AvatarItem>();
		// Clicking the avatar already selected sends nothing.
		if(!ai.isSelect){
			mInfoModel.DoChangePicAsk(ai.vo.id);
		}
	}



}
