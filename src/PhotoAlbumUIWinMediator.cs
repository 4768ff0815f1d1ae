using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using Game.FrameWork.Interfaces;

public class PhotoAlbumUIWinMediator : GWindow,INoticeResponder {
	public UIGrid m_head_grid;
	public GameObject m_btn_del;
	public UITexture m_t_photo;
	public GameObject m_select_go;
	public UISprite m_s_state;
	public GameObject m_btn_set;
	public GameObject m_go_self_tip;
	public GameObject m_go_none_tip;



	private Dictionary<int,PhotoItem> photoDics = new Dictionary<int, PhotoItem>();
	private InfoModel mInfoModel;
	private IList<string> _noticeList = new []{"mv_login_succ","mv_delete_diy_picid_succ","mv_get_tst_code_succ","mv_upload_success_succ","mv_delete_diy_picid_fail","mv_get_other_role_succ","vv_photo_upload_back"};
	private string mCurPhotoFileId = string.Empty;
	private bool isDeling = false;
	private string uploadcode = string.Empty;
	void Awake () {
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
		UIEventListener.Get(m_btn_del).onClick = onDelClick;
		UIEventListener.Get(m_btn_set).onClick = onSetClick;
	}
	private void onSetClick(GameObject go){
		if(mCurPhotoFileId == string.Empty){
			return;
		}
		mInfoModel.DoChangeCosDiyPicIdAsk(mCurPhotoFileId);
	}
	private void onDelClick(GameObject go){
		if(isDeling){
			return;
		}
		if(mCurPhotoFileId == string.Empty){
			return;
		}
		Alert.ShowAlert(delCallBack,Lang.Get("m_del_pic_tip"));
	}
	
	private void delCallBack(int ok)
	{
		if (ok == 1) {
			mInfoModel.DoDeleteDiyPicIdAsk(mCurPhotoFileId);
			isDeling = true;
		}
	}
	public IList<string> NotificationList()
	{
		return _noticeList;
	}
	
	public void NotifyHandler(INotification note)
	{
		switch (note.Type) {
		case "mv_delete_diy_picid_succ":
			onDelPicSucc();
			break;
		case "mv_get_tst_code_succ":
			onGetTstCodeSucc(note.Body as string);
			break;
		case "mv_upload_success_succ":
			onUploadSucc();
			break;
		case "mv_delete_diy_picid_fail":
			isDeling = false;
			break;
		case "mv_get_other_role_succ":
			onGetOtherRoleSucc();
			break;
		case "vv_photo_upload_back":
			onPhotoUpLoadSucc(note.Body as string);
			break;
		case "mv_login_succ":
			onLoginSucc();
			break;
		default:
				break;
		}
	}
	private void onLoginSucc(){
		uploadsuccCallTOGS();
	}
	private void uploadsuccCallTOGS(){
		if(Common.uploadPhotoBack){
			Common.uploadPhotoBack = false;
			
			if(uploadcode == string.Empty){
				Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("m_upload_img_fail"));
				return;
			}
			JsonData ret = JsonMapper.ToObject(new JsonReader(uploadcode));
			int retCode = int.Parse(ret["code"].ToString());
			string message = ret["message"].ToString();
			if(retCode != 0){
				Common.ui.ShowTips("UI/Common/ShowInfoTip",Lang.Get("m_upload_img_fail")+":"+message);
				return;
			}
			string retResult = ret["data"].ToJson();
			JsonData data = JsonMapper.ToObject(new JsonReader(retResult));
			string url = data["download_url"].ToString();
			string retFileId = data["fileid"].ToString();
			mInfoModel.uploadFileId = retFileId;
			
			mInfoModel.DoUploadInfoSucc(retFileId);
			uploadcode = string.Empty;
		}
	}
	private void onPhotoUpLoadSucc(string code){
		onChoosePhotoBack(code);
	}
	private void onGetOtherRoleSucc(){
		initPhoteGrid();
	}
	private void onUploadSucc(){
		Hashtable ht = new Hashtable();
		ht["role"] = mInfoModel.roleInfoVOSelect.roleId;
		ht["type"] = ESocialType.photo;
		Common.facade.SendNotification("vv_social_tab_change",ht);
	}
	private void onGetTstCodeSucc(string fileId){
		#if UNITY_ANDROID
		using (AndroidJavaObject jo = new AndroidJavaObject("com.briraria.briraria.AndroidTools")) {
			jo.Call("openPhoto",Common.AccessAppId.ToString(),Common.AccessBucket,Common.AccessKeySign,fileId,Common.photoQuality,Common.photoWidth);
		}
		#endif
	}
	private void onChoosePhotoBack(string code){
		uploadcode = code;
		Common.uploadPhotoBack = true;
		uploadsuccCallTOGS();
	}
	private void onDelPicSucc(){
		isDeling = false;
		Common.imgDownload.clearFileImg(mCurPhotoFileId,Common.photosmall);
		Common.imgDownload.clearFileImg(mCurPhotoFileId,Common.photoWidth);
		Common.imgDownload.clearFileImg(mCurPhotoFileId,Common.tPhotoWidth);
		mCurPhotoFileId = string.Empty;
		initPhoteGrid();
	}
	override
	public void OnShow(object data = null) {
		clearInfo();
		Common.facade.RegisterResponder(this);
		initPhoteGrid();
	}
	public override void OnHide ()
	{
		clearInfo();
		Common.facade.RemoveResponder(this);
		isDeling = false;
		mCurPhotoFileId = string.Empty;
	}
	private void clearInfo(){
		MyTools.DestroyChildren(m_head_grid.gameObject);
		m_go_none_tip.SetActive(true);
		m_go_self_tip.SetActive(true);
		m_btn_set.SetActive(false);
		m_btn_del.SetActive(false);
		m_t_photo.mainTexture = null;
		m_t_photo.gameObject.SetActive(false);
		m_select_go.SetActive(false);
		m_s_state.gameObject.SetActive(false);
	}
	
	private void initPhoteGrid(){
		if(this.gameObject == null){
			return;
		}
		if(mInfoModel.uploadFileId != string.Empty){
			mCurPhotoFileId = mInfoModel.uploadFileId;
			mInfoModel.uploadFileId = string.Empty;
		}
		if(mInfoModel.lastRoleId != mInfoModel.roleInfoVOSelect.roleId){
			mInfoModel.lastRoleId = mInfoModel.roleInfoVOSelect.roleId;
			mCurPhotoFileId = string.Empty;
		}
		MyTools.DestroyChildren(m_head_grid.gameObject);
		int lastCount = mInfoModel.roleInfoVOSelect.photoLists.Count;
		bool isSelfPhoto = mInfoModel.roleInfoVOSelect.roleId == mInfoModel.selfRoleVO.roleId?true:false;
		int showCount = mInfoModel.roleInfoVOSelect.photoLists.Count;
		if(isSelfPhoto){
			showCount++;
		}
		showCount = showCount>4?4:showCount;
		for (int i = 0; i < showCount; i++) {
			PhotoItem item = Common.res.AddChildLocal(m_head_grid.gameObject,"UI/Social/PhotoItem").GetComponent<PhotoItem>();
			item.isShowKuang = false;
			if(lastCount > 0 && mCurPhotoFileId == string.Empty){
				mCurPhotoFileId = mInfoModel.roleInfoVOSelect.photoLists[0].diyPhotoId;
			}
			if(i<lastCount){
				item.vo = mInfoModel.roleInfoVOSelect.photoLists[i];
			}else{
				item.vo = null;
				item.isShowAdd = true;
			}
			UIEventListener.Get(item.gameObject).onClick = onPhotoItemClick;
		}
		updateBigImg();
		m_head_grid.repositionNow = true;
	}
	private void onPhotoItemClick(GameObject go){
		PhotoItem item = go.GetComponent<PhotoItem>();
		PhotoVO vo = item.vo;
		if(vo == null && item.isShowAdd){
			mInfoModel.DoGetTSTCodeAsk();
		}else{
			mCurPhotoFileId = vo.diyPhotoId;
			updateBigImg();
		}
	}
	private void updateBigImg(){
		m_btn_set.SetActive(false);
		m_btn_del.SetActive(false);
		m_t_photo.mainTexture = null;
		m_t_photo.gameObject.SetActive(false);
		m_select_go.SetActive(false);
		m_s_state.gameObject.SetActive(false);
		bool isSelfPhotoState = mInfoModel.roleInfoVOSelect.roleId == mInfoModel.selfRoleVO.roleId?true:false;
		m_go_self_tip.SetActive(isSelfPhotoState);
		m_go_none_tip.SetActive(true);
		if(mCurPhotoFileId!=string.Empty){
			m_go_none_tip.SetActive(false);
			if(isSelfPhotoState){
				m_btn_del.SetActive(true);
			}
			Common.imgDownload.SetAsyncImage(mCurPhotoFileId,m_t_photo,TPhotoSize.photo);
			m_t_photo.gameObject.SetActive(true);
			PhotoVO vo = getPhoto(mCurPhotoFileId);
			if(vo != null){
				if(vo.state == 1){
					m_s_state.gameObject.SetActive(false);
					m_btn_set.SetActive(isSelfPhotoState);
				}else{
					m_s_state.gameObject.SetActive(true);
					m_s_state.spriteName = "photo_state_"+vo.state;
				}
			}
		}
	}
	private PhotoVO getPhoto(string fileId){
		PhotoVO vo = null;
		for (int i = 0; i < mInfoModel.roleInfoVOSelect.photoLists.Count; i++) {
			PhotoVO item = mInfoModel.roleInfoVOSelect.photoLists[i];
			if(item.diyPhotoId == fileId){
				vo = item;
				m_select_go.transform.localPosition = new Vector3(-335,150-i*102,0);
				m_select_go.SetActive(true);
				break;
			}
		}
		return vo;
	}
}
