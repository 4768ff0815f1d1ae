/*
 * Shows one avatar with its head model, name, stars, and whichever of the buy, way and use buttons
 * apply. OnShow passes the AvatarVO to updateInfo, which sets mSelectedVO and baseBallStaticVO for
 * the button handlers; OnHide clears both. Buying checks the balance, asks for confirmation and
 * calls DoBuyPicAsk. MV_BUY_ROLE_SUCC then refreshes the character and closes. Use sends
 * DoChangePicAsk, and MV_CHANGE_PICID_SUCC shows a tip and closes. The view button steps through
 * the avatar chain.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

/**
 * 获取途径
 * */
public class RoleGetWayPop : GWindow, INoticeResponder
{
	public GameObject m_btn_close; // 关闭按钮
	public GameObject m_btn_view; // 预览按钮
	public GameObject m_btn_store; // 购买
	public GameObject m_btn_use;//使用按钮
	
	public BtnGetWay m_btn_way;//途径
	
	public GameObject m_go_head;// 头部
	
	public List<UISprite> m_star_list;// 星星
	
	public UILabel m_txt_name;//名字
	
	public UILabel m_txt_cost;//花费
	
	
	public UISprite m_s_cost_type;//花费图片
	
	private InfoModel mInfoModel;
	private StoreModel mStoreModel;
	
	private AvatarVO mSelectedVO;
	private AvatarVO mFristSelectVO;
	private BallSaticVO baseBallStaticVO;

	private IList<string> _noticeList = new string[] {
		StoreNote.MV_BUY_ROLE_SUCC,
		InfoNote.MV_CHANGE_PICID_SUCC,
	};
	
	private void Awake(){
		mInfoModel = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;
		mStoreModel = Common.facade.RetrieveModel(StoreModel.NAME) as StoreModel;
		
		UIEventListener.Get(m_btn_close).onClick = onCloseClick;
		// Clicking the popup's own background also closes it.
		UIEventListener.Get(gameObject).onClick = onCloseClick;
		UIEventListener.Get(m_btn_view).onClick = onViewClick;
		UIEventListener.Get(m_btn_store).onClick = onStoreClick;
		UIEventListener.Get(m_btn_way.gameObject).onClick = onWayClick;
		
		UIEventListener.Get(m_btn_use.gameObject).onClick = onUseClick;
	}
	/**
	 * 是否使用头像
	 * */
	private void onUseClick(GameObject go){
		if(mSelectedVO != null){
			mInfoModel.DoChangePicAsk(mSelectedVO.id);
		}
		
	}
	/**
	 * way 
	 * */
	private void onWayClick(GameObject go){
		// The type was stored on the button by updateInfo. Type 1 switches to the info window at
		// the cjxx page before closing; any other value only closes.
		int type = go.GetComponent<BtnGetWay>().getType;
		switch (type) {
		case 1:
			//vip和成长
			Common.ui.SwitchWin("UI/Info/InfoUIWin",infoType.cjxx,true);
			Common.ui.ClosePopUpWinByName(winName);
			break;
		default:
			Common.ui.ClosePopUpWinByName(winName);
			break;
		}		
	}
	
	public IList<string> NotificationList()
	{
		return _noticeList;
	}
	
	public void NotifyHandler(INotification note)
	{
		switch (note.Type) {
		case StoreNote.MV_BUY_ROLE_SUCC:
			onRoleSucc();
			break;
		case InfoNote.MV_CHANGE_PICID_SUCC:
			onChangePicId();
			break;
		}
	}
	/* 更改头像成功*/
	private void onChangePicId(){
		Common.ui.ShowTips("UI/Common/ShowInfoTip" , Lang.Get("m_chang_pic_succ"));
		Common.ui.ClosePopUpWinByName(winName);
	}
	/**
	 * 换角成功，更改界面上的显示
	 * */
	private void onRoleSucc(){
		mInfoModel.DoRefreshCharacterAsk();
		Common.ui.ClosePopUpWinByName(winName);
	}
	/**
	 * 购买按钮
	 * */
	private void onStoreClick(GameObject go){
		if(baseBallStaticVO != null){
			// costType 1 is checked against coin and 0 against rmb; any other costType makes this
			// button do nothing.
			if (baseBallStaticVO.costType == 1) { // 金币
				if(mInfoModel.selfRoleVO.coin < baseBallStaticVO.cost){
				   Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("coin_less_tip"));
				   return;
				}
				// The alert reports an int, and only 1 leads to the purchase request.
				Alert.ShowAlert((isOk)=>{callRoleCoin(isOk);},Lang.Get("store_buy_role_coin_tip" , baseBallStaticVO.cost),false);
				   
			}else if (baseBallStaticVO.costType == 0){//zuans
				if(mInfoModel.selfRoleVO.rmb < baseBallStaticVO.cost){
				   Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("rmb_less_tip"));
				   return;
				}
				Alert.ShowAlert((isOk)=>{callRoleRmb(isOk);},Lang.Get("store_buy_role_rmb_tip" , baseBallStaticVO.cost),false);
			}
		}
	}
	/* 购买提示 */
	private void callRoleRmb(int isOk){
		if(isOk== 1){
			mStoreModel.DoBuyPicAsk(baseBallStaticVO.id);
		}
	}
	private void callRoleCoin(int isOk){
		if(isOk == 1){
			mStoreModel.DoBuyPicAsk(baseBallStaticVO.id);	
		}
	}

	private void onViewClick(GameObject go)
	{
		updateInfo(getNextViewVO());
	}
	
	private void onCloseClick(GameObject go)
	{
		Common.ui.ClosePopUpWinByName(winName);
	}
	private AvatarVO getNextViewVO()
	{
		var vo = mSelectedVO;
		
		// A positive nextId moves to the next avatar; otherwise it returns to baseId, so repeated
		// presses cycle back to the start of the chain.
		if (vo.local.nextId > 0) {
			vo = AvatarVO.Parse(vo.local.nextId);
		} else {
			vo = AvatarVO.Parse(vo.local.baseId);
		}
		return vo;
	}
	
	public override void OnShow(object data = null)
	{
		mFristSelectVO = data as AvatarVO;
		updateInfo(mFristSelectVO );
	}
	
	public override void OnHide()
	{
		MyTools.DestroyChildren(m_go_head);
		// Clearing mSelectedVO keeps the next OnShow from being skipped by the same-id check in
		// updateInfo.
		baseBallStaticVO = null;
		mSelectedVO = null;
	}

	private void updateInfo(AvatarVO avo)
	{
		// Showing the same id again does nothing, so the head is not reloaded.
		if(mSelectedVO != null && (avo.id == mSelectedVO.id)){
			return;
		}
		mSelectedVO = avo;
		
		// The old head is destroyed before the new one is loaded asynchronously.
		MyTools.DestroyChildren(m_go_head);
		Common.res.GetHeadUIId(avo.local.picId, delegate (Object asset) {
			var go_head = asset as GameObject;
			Common.res.AddChildNotWindows(m_go_head, go_head);
			// Prefabs with a pic_layer get a Spine animation. The atlas, json and material are
			// loaded in nested callbacks, because initSkeletonDataAsset needs all three.
			var head = go_head.transform.FindChild("pic_layer");
			if(head != null){
				//获取子节点
				SkeletonAnimation skeAnim;
				skeAnim = head.FindChild("SkeAnim").gameObject.AddComponent<SkeletonAnimation>();
				
				Common.res.GetSpineAtals(avo.local.picId , delegate (Object aaspine) {
					TextAsset aa = aaspine as TextAsset;
					Common.res.GetSpineJson(avo.local.picId , delegate (Object ttspine) {
						TextAsset tt = ttspine as TextAsset;
						Common.res.GetSpineMaterial(avo.local.picId , delegate (Object mlspine) {
							Material ml = mlspine as Material;
							skeAnim.skeletonDataAsset = MyTools.initSkeletonDataAsset(ml , aa , tt);
							skeAnim.Reset();
							skeAnim.loop = true;
							skeAnim.AnimationName = "idle";
							// One above the panel's sorting order, so the mesh draws over this
							// panel's UI.
							go_head.GetComponentInChildren<MeshRenderer>().sortingOrder = gameObject.GetComponent<UIPanel>().sortingOrder + 1;
							go_head.transform.localScale = Vector3.one;//设置缩放大小
							MyTools.InitEffect(go_head , 3050, 2);
						});
					});
				});
			}else{
				if (go_head.transform.FindChild("sprite_layer") != null)
				{
					var sprite_layer = go_head.transform.FindChild("sprite_layer").gameObject;
					Common.res.GetHeadPicId(avo.local.picId, delegate (Object spriteasset) {
						var uiTexture = sprite_layer.AddComponent<UITexture>();
						uiTexture.mainTexture = spriteasset as Texture;
						// The 2x2 texture is scaled up by the head's 256 scale set below, to 512
						// units.
						uiTexture.width = 2;
						uiTexture.height = 2;
					});
				}
				go_head.transform.localScale = new Vector3(256,256,256);
			}
		});
		
		m_txt_name.text = avo.local.name;
		var lv_max = avo.local.maxStar;
		
		for (int i = 0; i < m_star_list.Count; i++)
		{
			// For example, maxStar 5 and star 3 shows stars 0 to 4, with 0 to 2 as star_1 and 3 to
			// 4 as star_0; the rest are hidden.
			bool isShow = i < lv_max ? true : false;
			int spri = i < avo.local.star ? 1 : 0;
			
			m_star_list[i].gameObject.SetActive(isShow);
			m_star_list[i].spriteName = "star_" + spri;
			m_star_list[i].MakePixelPerfect();
		}
		
		// Both start hidden, and the drop entries below switch them on.
		m_btn_store.SetActive(false);
		m_btn_way.gameObject.SetActive(false);
		
		// Drop values -1 and 4 are skipped. Values 0 or 3 set up the buy button from the static
		// ball at baseIdMinId. Any other value shows the way button with that type, so with
		// several such entries the last one sets the type.
		for(int i = 0 ; i < avo.local.drop.Count ; i++){
			var getType = avo.local.drop[i];//num const 途径 1金币2积分3福卡4钻石
			//0 普通小球 -1不处理 4钻石
			if(getType == -1){
				continue;
			}
			if(getType == 4){
				continue;
			}
			if(getType == 0 || getType == 3){
				//需要显示购买
				baseBallStaticVO = StaticDataModel.mStaticBallDic[avo.local.baseIdMinId];
				// A costType of -1 keeps the buy button hidden. Otherwise the icon follows
				// costType, and the button is hidden again when the avatar is owned with lastDay
				// -1.
				if(baseBallStaticVO.costType != -1){
					m_btn_store.SetActive(true);
					if(baseBallStaticVO.costType == 0){
						m_s_cost_type.spriteName = "zuans";
					}else if(baseBallStaticVO.costType == 1){
						m_s_cost_type.spriteName = "jinb";
					}else if(baseBallStaticVO.costType == 2){
						m_s_cost_type.spriteName = "G";
					}
					m_txt_cost.text = baseBallStaticVO.cost.ToString();
				}
				//如果已经购买了，就不显示商店了，
				if(mSelectedVO.isGet && mSelectedVO.lastDay == -1){
					m_btn_store.SetActive(false);
				}else{
					m_btn_store.SetActive(baseBallStaticVO.costType != -1);
				}
			}else{
				m_btn_way.getType = getType;
				m_btn_way.gameObject.SetActive(true);
			}
		}
		
		//如果已经购买了，就显示使用按钮
		if(mSelectedVO.isGet){
			// Ownership overrides the drop entries: only the use button stays visible.
			m_btn_use.SetActive(true);
			m_btn_store.SetActive(false);
			m_btn_way.gameObject.SetActive(false);
		}else{
			m_btn_use.SetActive(false);
		}
	}
}
