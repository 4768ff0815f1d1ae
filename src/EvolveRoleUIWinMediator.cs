/*
 * Drives a window that shows an avatar's current form beside its next evolution step, with the
 * required items and coin cost, and sends either an evolve or a compose request. OnShow receives
 * the starting AvatarVO and stores it as firstVo. It then passes it to updateEvolveInfo, which
 * fills the heads, stars and cost list and sets the button state through chechEvolveBtn. Server
 * notices arrive through NotifyHandler: item-package replies refresh the cost rows, and success
 * advances the display to the next avatar. Success or failure clears isEvolving so another request
 * can be sent, and clearInfo resets everything on show and hide.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork;
using Game.FrameWork.Interfaces;
using UnityEngine;

public class EvolveRoleUIWinMediator : GWindow, INoticeResponder
{
	public GameObject m_btn_back;
	public GameObject m_curinfo;
	public GameObject m_afterinfo;
	public GameObject m_curhead_layer;
	public GameObject m_afterhead_layer;
	public UILabel m_txt_not_get;
	public UILabel m_txt_curname;
	public UILabel m_txt_aftername;
	public List<UISprite> m_cur_star_list;
	public List<UISprite> m_after_star_list;
	public UIGrid m_list_cost;
	public UILabel m_txt_cost;
	public GameObject m_btn_evolve;
	public GameObject m_btn_view;
	public UILabel m_txt_tip_after;
	public GameObject m_cur_star_layer;

	/// <summary>
	/// Notice types this window subscribes to; NotifyHandler dispatches each one, and
	/// vv_need_hide_gameobject reaches a handler with an empty body.
	/// </summary>
	private IList<string> _noticeList = new string[] {
		"mv_evolution_succ",
		"mv_evolution_fail",
		"gm_player_item_update",
		"mv_get_item_pkg_succ",
		"vv_need_hide_gameobject",
		"mv_compose_succ",
		"mv_compose_fail"
	};

	private InfoModel mInfoModel;
	private EvolveModel mEvolveModel;
	/// <summary>
	/// Cost rows keyed by item id; updateEvolveInfo rebuilds them and onGetItemPkgSucc refreshes
	/// them in place.
	/// </summary>
	private Dictionary<int, CostItem> costItemDic = new Dictionary<int, CostItem>();

	/// <summary>
	/// Set when a request is sent and cleared by the success and fail notices or by clearInfo, so
	/// repeated clicks cannot stack requests.
	/// </summary>
	private bool isEvolving;
	/// <summary>
	/// Compose mode, read from the shown AvatarVO; it picks the request type, the button label and
	/// whether the current-form panel is shown.
	/// </summary>
	private bool isHeCheng;

	/// <summary>
	/// The avatar the window was opened with, or the one reached after the last success;
	/// chechEvolveBtn compares the selected id against it.
	/// </summary>
	private AvatarVO firstVo;
	/// <summary>
	/// The avatar whose cost list and coin are shown; in compose mode it is replaced by the avatar
	/// parsed from baseIdMinId.
	/// </summary>
	private AvatarVO mSelectedVO;
	
	private void Awake()
	{
		mInfoModel = Common.facade.RetrieveModel ("InfoModel") as InfoModel;
		mEvolveModel = Common.facade.RetrieveModel("EvolveModel") as EvolveModel;

		UIEventListener.Get (this.m_btn_back).onClick = this.onBackClick;
		UIEventListener.Get (this.m_btn_evolve).onClick = this.onEvolveClick;
		UIEventListener.Get (this.m_btn_view).onClick = this.onViewClick;
	}

	private void onViewClick(GameObject go)
	{
		// Opens the get-way popup for the avatar parsed from the selected avatar's baseIdMaxId.
		AvatarVO avo = AvatarVO.Parse(mSelectedVO.local.baseIdMaxId);
		Common.ui.OpenPopUpWindow("UI/Evolve/RoleGetWayPop",avo,true);
	}

	private void onEvolveClick(GameObject go)
	{
		if(isEvolving == true)return;
		if(mSelectedVO == null)return;
		// Only coin is checked here; item readiness is reflected in the button's enabled state set
		// by chechEvolveBtn.
		if(mInfoModel.selfRoleVO.coin < mSelectedVO.local.coin)
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("coin_less_tip"));
			return;
		}
		if(isHeCheng == true)
		{
			mEvolveModel.DoComposeSkinAsk(mSelectedVO.id);
		}
		else
		{
			mEvolveModel.DoEvoLutionAsk(mSelectedVO.id);
		}
		// Stays set until a success or fail notice arrives.
		this.isEvolving = true;
	}
	
	private void onBackClick (GameObject go)
	{
		Common.ui.WinBack(null);
	}
	
	public IList<string> NotificationList()
	{
		return this._noticeList;
	}
	
	public void NotifyHandler(INotification note)
	{
		switch(note.Type)
		{
		case "mv_evolution_succ":
			this.onEvolutionSucc();
			break;
		case "mv_evolution_fail":
			this.isEvolving = false;
			break;
		case "gm_player_item_update":
			this.onItemUpdate();
			break;
		case "mv_get_item_pkg_succ":
			this.onGetItemPkgSucc();
			break;
		case "vv_need_hide_gameobject":
			this.onNeedHide();
			break;
		case "mv_compose_succ":
			this.onEvolutionSucc();
			break;
		case "mv_compose_fail":
			this.isEvolving = false;
			break;
		}
	}


	private void onNeedHide()
	{
	}
	
	private void onGetItemPkgSucc()
	{
		// Each existing row takes the owned ItemVO from itemDic when present; otherwise its
		// current vo is kept with num set to zero, so the row shows none owned instead of
		// disappearing.
		foreach(int id in this.costItemDic.Keys)
		{
			ItemVO vo = this.costItemDic[id].vo;
			if(mInfoModel.itemDic.ContainsKey(id))
			{
				vo = mInfoModel.itemDic[id];
			}
			else
			{
				vo.num = 0;
			}
			vo.isHechengFull = mInfoModel.isItemHechengFull(vo);
			this.costItemDic[id].vo = vo;
		}
		chechEvolveBtn();
	}
	
	private void chechEvolveBtn()
	{
		// Both avatars are needed; OnShow sets firstVo before calling updateEvolveInfo so this
		// check passes on first display.
		if(mSelectedVO == null || firstVo == null)return;
		this.mInfoModel.checkJinDu(mSelectedVO,false);
		bool isHecBool = (isHeCheng == true);
		// Enabled when composing, or when the selected avatar matches firstVo and has a next step,
		// and jindu is exactly 100 as read after checkJinDu runs. Example: not composing, same id,
		// nextId 12, jindu 100 gives enabled; jindu 99 gives disabled.
		isHecBool = isHecBool || ((mSelectedVO.id == this.firstVo.id) && (mSelectedVO.local.nextId != -1));
		bool isEnabled = isHecBool && (mSelectedVO.jindu == 100);
		m_btn_evolve.GetComponent<UIButton>().isEnabled = isEnabled;
	}
	
	private void onItemUpdate()
	{
		// A fresh item package is requested only when this socket flag is 1; its reply arrives as
		// mv_get_item_pkg_succ and refreshes the cost rows.
		if(ClientSocketState.gm_player_item_update == 1)
		{
			ClientSocketState.itemUpdateState = 1;
			this.mInfoModel.DoGetItemPkgAsk();
		}
	}
	
	private void onEvolutionSucc()
	{
		if(isHeCheng == true)
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("m_hecheng_succ_tip"));
		}
		else
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("m_evolve_succ_tip"));
		}
		// Both flags are reset before updateEvolveInfo runs, and that method reads isHeCheng again
		// from the next avatar.
		isHeCheng = false;
		isEvolving = false;
		m_curinfo.SetActive(false);

		this.mInfoModel.DoRefreshCharacterAsk();
		this.mInfoModel.DoGetItemPkgAsk();
		this.mInfoModel.DoChangePicAsk(mSelectedVO.local.nextId);
		this.costItemDic.Clear();
		MyTools.DestroyChildren(this.m_list_cost.gameObject);
		// The next avatar is computed from mSelectedVO, which in compose mode is the baseIdMinId
		// avatar. It becomes the new firstVo so the id match in chechEvolveBtn still holds.
		AvatarVO vo = getNextAvatarVO(mSelectedVO.id);
		firstVo = vo;
		updateEvolveInfo(vo);
		// A nextId below zero marks the top of the chain: the tip is shown and the get-way button
		// is hidden.
		if(vo.local.nextId < 0)
		{
			Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("m_evolve_top_tip"));
			m_btn_view.SetActive(false);
		}
		else
		{
			m_btn_view.SetActive(true);
		}
	}
	
	public override void OnShow(object data = null)
	{
		onNeedHide();
		// The item package is requested before the display is built, so the cost rows shown now
		// are refreshed again when the reply arrives.
		this.mInfoModel.DoGetItemPkgAsk();
		clearInfo();
		if(data != null)
		{
			AvatarVO avo = data as AvatarVO;
			firstVo = avo;
			isHeCheng = avo.isHeCheng;
			updateEvolveInfo(avo);
		}
	}
	
	private void updateEvolveInfo(AvatarVO avo)
	{
		this.mSelectedVO = avo;
		isHeCheng = mSelectedVO.isHeCheng;
		// Runs with the passed avatar, before compose mode swaps mSelectedVO.
		chechEvolveBtn();
		m_btn_view.SetActive(true);
		if(isHeCheng == true)
		{
			// In compose mode the current-form panel is hidden, and costs come from the avatar
			// parsed from baseIdMinId.
			mSelectedVO = AvatarVO.Parse(avo.local.baseIdMinId);
			m_btn_evolve.GetComponentInChildren<UILabel>().text = Lang.Get("m_fuhua_tip");
			m_txt_not_get.text = Lang.Get("m_not_get");
		}
		else
		{
			m_btn_evolve.GetComponentInChildren<UILabel>().text = Lang.Get("m_jinhua_tip");
			m_txt_not_get.text = string.Empty;
		}

		if(isHeCheng == false)
		{
			m_txt_curname.text = mSelectedVO.local.name;

			MyTools.DestroyChildren(m_curhead_layer);
			// The head prefab loads asynchronously. A prefab with pic_layer gets a Spine
			// animation, and its atlas, JSON and material load in nested callbacks so all three
			// exist before the skeleton data is built. A prefab without it gets a texture on
			// sprite_layer and a fixed scale.
			Common.res.GetHeadUIId(mSelectedVO.local.picId,delegate(UnityEngine.Object asset){
				GameObject go_head = asset as GameObject;
				Common.res.AddChildNotWindows(m_curhead_layer,go_head);
				Transform t_pic_layer = go_head.transform.FindChild("pic_layer");
				if(t_pic_layer != null)
				{
					float x_scal = t_pic_layer.localScale.x;
					SkeletonAnimation skeAnim = t_pic_layer.FindChild("SkeAnim").gameObject.AddComponent<SkeletonAnimation>();
					Common.res.GetSpineAtals(mSelectedVO.local.picId,delegate (UnityEngine.Object aaspine) {
						TextAsset aa = aaspine as TextAsset;
						Common.res.GetSpineJson(mSelectedVO.local.picId,delegate (UnityEngine.Object ttspine) {
							TextAsset tt = ttspine as TextAsset;
							Common.res.GetSpineMaterial(mSelectedVO.local.picId,delegate (UnityEngine.Object mlspine) {
								Material ml = mlspine as Material;
								skeAnim.skeletonDataAsset = MyTools.initSkeletonDataAsset(ml,aa,tt);
								skeAnim.Reset();
								skeAnim.loop = true;
								skeAnim.AnimationName = "idle";
								go_head.transform.localScale = Vector3.one;
								MyTools.InitEffect(go_head,3001,3);
							});
						});
					});
				}
				else
				{
					if(go_head.transform.FindChild("sprite_layer") != null)
					{
						GameObject sprite_layer = go_head.transform.FindChild("sprite_layer").gameObject;
						Common.res.GetHeadPicId(mSelectedVO.local.picId,delegate(UnityEngine.Object spriteasset){
							Texture texture = spriteasset as Texture;
							UITexture uiTexture = sprite_layer.AddComponent<UITexture>();
							uiTexture.mainTexture = texture;
							uiTexture.width = 2;
							uiTexture.height = 2;
						});
					}
					go_head.transform.localScale = new Vector3(256,256,256);
				}
			});
			
			int star = mSelectedVO.local.maxStar;
			for(int i = 0;i<this.m_cur_star_list.Count;i++)
			{
				// Slots below maxStar are shown, and slots below star use star_1 while the rest
				// use star_0. With maxStar 4 and star 2, slots 0-1 are filled, slots 2-3 are empty
				// and any later slots are hidden.
				bool isShow = i < star?true:false;
				int spri = i < mSelectedVO.local.star?1:0;
				this.m_cur_star_list[i].gameObject.SetActive(isShow);
				this.m_cur_star_list[i].spriteName = "star_" + spri;
				this.m_cur_star_list[i].MakePixelPerfect();
			}
			// Shifts the star row by 20 for each star below four: maxStar 3 gives x 20, and
			// maxStar 4 gives 0.
			this.m_cur_star_layer.transform.localPosition = new Vector3(20 * (4 - star), this.m_cur_star_layer.transform.localPosition.y, this.m_cur_star_layer.transform.localPosition.z);
		}
		m_curinfo.SetActive(isHeCheng == false);
		
		// Null when the selected avatar has no next step, which hides the after panel;
		// getNextAvatarVO also sets the after-tip text.
		AvatarVO aftervo = getNextAvatarVO(mSelectedVO.id);
		if(aftervo != null)
		{
			m_txt_aftername.text = aftervo.local.name;
			
			MyTools.DestroyChildren(m_afterhead_layer);
			// Same loading path as the current head, for the next avatar.
			Common.res.GetHeadUIId(aftervo.local.picId,delegate(UnityEngine.Object asset){
				GameObject go_head = asset as GameObject;
				Common.res.AddChildNotWindows(m_afterhead_layer,go_head);
				Transform t_pic_layer = go_head.transform.FindChild("pic_layer");
				if(t_pic_layer != null)
				{
					float x_scal = t_pic_layer.localScale.x;
					SkeletonAnimation skeAnim = t_pic_layer.FindChild("SkeAnim").gameObject.AddComponent<SkeletonAnimation>();
					Common.res.GetSpineAtals(aftervo.local.picId,delegate (UnityEngine.Object aaspine) {
						TextAsset aa = aaspine as TextAsset;
						Common.res.GetSpineJson(aftervo.local.picId,delegate (UnityEngine.Object ttspine) {
							TextAsset tt = ttspine as TextAsset;
							Common.res.GetSpineMaterial(aftervo.local.picId,delegate (UnityEngine.Object mlspine) {
								Material ml = mlspine as Material;
								skeAnim.skeletonDataAsset = MyTools.initSkeletonDataAsset(ml,aa,tt);
								skeAnim.Reset();
								skeAnim.loop = true;
								skeAnim.AnimationName = "idle";
								go_head.transform.localScale = Vector3.one;
								MyTools.InitEffect(go_head,3001,3);
							});
						});
					});
				}
				else
				{
					if(go_head.transform.FindChild("sprite_layer") != null)
					{
						GameObject sprite_layer = go_head.transform.FindChild("sprite_layer").gameObject;
						Common.res.GetHeadPicId(aftervo.local.picId,delegate(UnityEngine.Object spriteasset){
							Texture texture = spriteasset as Texture;
							UITexture uiTexture = sprite_layer.AddComponent<UITexture>();
							uiTexture.mainTexture = texture;
							uiTexture.width = 2;
							uiTexture.height = 2;
						});
					}
					go_head.transform.localScale = new Vector3(256,256,256);
				}
			});
			// Star visibility uses the selected avatar's maxStar, while filling follows the next
			// avatar's star.
			int star = mSelectedVO.local.maxStar;
			for(int i = 0;i<this.m_after_star_list.Count;i++)
			{
				bool isShow = i < star?true:false;
				int spri = i < aftervo.local.star?1:0;
				this.m_after_star_list[i].gameObject.SetActive(isShow);
				this.m_after_star_list[i].spriteName = "star_" + spri;
				this.m_after_star_list[i].MakePixelPerfect();
			}
			m_afterinfo.SetActive(true);
		}
		else
		{
			m_afterinfo.SetActive(false);
		}
		
		// Cost rows are rebuilt from requireDic. Owned items come from itemDic and others from
		// ItemVO.Parse, each with the required count from the dictionary value. Rows are keyed by
		// vo.id so onGetItemPkgSucc can find them.
		MyTools.DestroyChildren(this.m_list_cost.gameObject);
		this.costItemDic.Clear();
		foreach(int dicid in mSelectedVO.local.requireDic.Keys)
		{
			CostItem item = Common.res.AddChildLocal(this.m_list_cost.gameObject,"UI/Evolve/CostListItem").GetComponent<CostItem>();
			ItemVO vo = ItemVO.Parse(dicid);
			if(mInfoModel.itemDic.ContainsKey(dicid))
			{
				vo = mInfoModel.itemDic[dicid];
			}
			vo.isHechengFull = mInfoModel.isItemHechengFull(vo);
			item.costNum = mSelectedVO.local.requireDic[dicid];
			item.vo = vo;
			item.m_txt_name.gameObject.SetActive(false);
			UIEventListener.Get(item.gameObject).onClick = this.onItemClick;
			this.costItemDic[vo.id] = item;
		}
		this.m_list_cost.repositionNow = true;
		this.m_txt_cost.text = mSelectedVO.local.coin.ToString();
	}
	
	private void onItemClick(GameObject go)
	{
		ItemVO vo = go.GetComponent<CostItem>().vo;
		if(vo != null)
		{
			Common.ui.OpenPopUpWindow("UI/Evolve/CostInfoPop",vo,true);
		}
	}
	
	/// <summary>
	/// Returns the avatar at nextId after running checkJinDu on it, or null when nextId is -1; it
	/// sets m_txt_tip_after in both cases.
	/// </summary>
	private AvatarVO getNextAvatarVO(int id)
	{
		AvatarVO bvo = AvatarVO.Parse(id);
		if(bvo.local.nextId == -1)
		{
			this.m_txt_tip_after.text = Lang.Get("m_after_tip_2");
			return null;
		}
		this.m_txt_tip_after.text = Lang.Get("m_after_tip_1");
		bvo = AvatarVO.Parse(bvo.local.nextId);
		this.mInfoModel.checkJinDu(bvo,false);
		return bvo;
	}
	
	public override void OnHide()
	{
		clearInfo();
	}
	
	/// <summary>
	/// Resets state and UI and closes the get-way popup; both OnShow and OnHide call it.
	/// </summary>
	private void clearInfo()
	{
		this.isEvolving = false;
		this.mSelectedVO = null;
		this.firstVo = null;
		MyTools.DestroyChildren(this.m_curhead_layer);
		MyTools.DestroyChildren(this.m_afterhead_layer);
		this.costItemDic.Clear();
		MyTools.DestroyChildren(this.m_list_cost.gameObject);
		this.m_txt_aftername.text = string.Empty;
		this.m_txt_cost.text = string.Empty;
		this.m_txt_curname.text = string.Empty;
		this.m_curinfo.SetActive(false);
		this.m_afterinfo.SetActive(false);
		Common.ui.ClosePopUpWinByName("UI/Evolve/RoleGetWayPop");
	}
	
	/// <summary>
	/// Same reset as clearInfo, but keeps firstVo and leaves the get-way popup open.
	/// </summary>
	private void clearEvolveInfo()
	{
		this.isEvolving = false;
		this.mSelectedVO = null;
		MyTools.DestroyChildren(this.m_curhead_layer);
		MyTools.DestroyChildren(this.m_afterhead_layer);
		this.costItemDic.Clear();
		MyTools.DestroyChildren(this.m_list_cost.gameObject);
		this.m_txt_aftername.text = string.Empty;
		this.m_txt_cost.text = string.Empty;
		this.m_txt_curname.text = string.Empty;
		this.m_curinfo.SetActive(false);
		this.m_afterinfo.SetActive(false);
	}
}
