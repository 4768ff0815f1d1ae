/*
 * Shows a selected player's profile and season records in a popup. Both come from the shared
 * InfoModel. OnShow resets the widgets to placeholders and registers for notices. If a role with a
 * positive roleId is already selected, it draws the profile and the list at once. Otherwise it
 * waits for the two notices, which refresh the profile and the season list separately. OnHide
 * clears again and unregisters, so a hidden window ignores these notices.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Game.FrameWork.Interfaces;

public class BattleInfoPopMediator : GWindow,INoticeResponder{
	public GameObject m_go_diy_photo;
	public GameObject m_go_sys_photo;
	public UITexture m_t_avatar_diy;

	public UITexture m_t_avatar;
	public UILabel m_txt_name;
	public UILabel m_txt_lv;
	public UILabel m_txt_bscs;
	public UILabel m_txt_gjcs;
	public UILabel m_txt_zgts;
	public UILabel m_txt_zdzl;
	public UILabel m_txt_ljts;

	public UISprite m_s_sex;
	
	public UITexture m_t_coutry;
	public UILabel m_txt_Ip;
	

	public UIScrollView m_scroll_view;
	public UIGrid m_grid_list;
	
	private InfoModel mInfoModel;
	
	/// <summary>
	/// These are the notice types this responder subscribes to; a name here only has an effect if
	/// NotifyHandler has a matching case.
	/// </summary>
	private IList<string> _noticeList = new string[] {
		//显示玩家资料
		"mv_get_other_role_succ",
		// 显示赛季记录
		"mv_get_season_info_succ",
	};
	
	/// <summary>
	/// The model is cached once; every later method reads roleInfoVOSelect and seasonList through
	/// it.
	/// </summary>
	void Awake() {
		mInfoModel = Common.facade.RetrieveModel("InfoModel") as InfoModel;
	}
	
	public IList<string> NotificationList(){
		return _noticeList;
	}
	
	/// <summary>
	/// Dispatch uses note.Type only; the body is ignored because both handlers read their data from
	/// mInfoModel.
	/// </summary>
	public void NotifyHandler(INotification note){
		switch(note.Type){
			case "mv_get_other_role_succ":
				updateInfo();
				break;

			case "mv_get_season_info_succ":
				updateList();
				break;
		}
	}

	public override void OnShow(object data = null){
		clearInfo();
		Common.facade.RegisterResponder(this);

		// The roleId > 0 check keeps an empty selection from being drawn; updateInfo reads
		// roleInfoVOSelect without a null check of its own.
		if(mInfoModel.roleInfoVOSelect != null && mInfoModel.roleInfoVOSelect.roleId > 0){
			updateInfo();
			updateList();
		}
	}
	
	public override void OnHide(){
		clearInfo();
		Common.facade.RemoveResponder(this);
	}
	
	/// <summary>
	/// Resets every label to "--" and destroys old season rows, so a reopened popup does not show
	/// the previous player before new data arrives.
	/// </summary>
	private void clearInfo(){
		m_go_diy_photo.SetActive(false);
		m_go_sys_photo.SetActive(false);

		m_scroll_view.ResetPos();
		MyTools.DestroyChildren(m_grid_list.gameObject);
		m_txt_name.text = "--";
		m_txt_lv.text = "--";
		m_txt_bscs.text = "--";
		m_txt_gjcs.text = "--";
		m_txt_Ip.text = "--";
		m_txt_ljts.text = "--";
		m_txt_zdzl.text = "--";
		m_txt_zgts.text = "--";
	}
	
	private void updateInfo(){
		if(gameObject == null){
			return;
		}

		// A non-empty diyPicId shows the uploaded avatar and hides the system icon; otherwise the
		// head icon is loaded by picId and assigned in the callback.
		if(mInfoModel.roleInfoVOSelect.diyPicId != string.Empty){
			m_go_diy_photo.SetActive(true);
			m_go_sys_photo.SetActive(false);
			Common.imgDownload.SetAsyncImage(mInfoModel.roleInfoVOSelect.diyPicId,m_t_avatar_diy,2);
		}else{
			m_go_diy_photo.SetActive(false);
			m_go_sys_photo.SetActive(true);
			Common.res.GetHeadIconPicId(mInfoModel.roleInfoVOSelect.picId, delegate(UnityEngine.Object asset) {
				m_t_avatar.GetComponent <UITexture>().mainTexture = asset as Texture;
				m_t_avatar.gameObject.SetActive(true);
			});
		}
		
		m_txt_name.text = mInfoModel.roleInfoVOSelect.nick;
		m_txt_lv.text = mInfoModel.roleInfoVOSelect.lv.ToString();
		m_txt_bscs.text = mInfoModel.roleInfoVOSelect.playcount.ToString();
		m_txt_gjcs.text = mInfoModel.roleInfoVOSelect.winCount.ToString();
		m_txt_ljts.text = mInfoModel.roleInfoVOSelect.killSum.ToString();
		// maxWeight goes through MyTools.WeightFormat instead of ToString, unlike the other count
		// fields.
		m_txt_zdzl.text = MyTools.WeightFormat(mInfoModel.roleInfoVOSelect.maxWeight);
		m_txt_zgts.text = mInfoModel.roleInfoVOSelect.killMax.ToString();
		
		// The sprite name is built from the value, e.g. sex 1 gives "sex_1", so the atlas needs
		// one sprite per value.
		m_s_sex.spriteName = "sex_"+mInfoModel.roleInfoVOSelect.sex;
		
		// With no country id, the flag texture and city text are blanked instead of being left at
		// "--".
		if(mInfoModel.roleInfoVOSelect.country_id != string.Empty){
			Common.res.GetCountry(mInfoModel.roleInfoVOSelect.country_id, delegate(UnityEngine.Object asset) {
				m_t_coutry.mainTexture = asset as Texture;
			});
			m_txt_Ip.text = mInfoModel.roleInfoVOSelect.city;
		}else{
			m_t_coutry.mainTexture = null;
			m_txt_Ip.text = string.Empty;
		}
	}
	
	/// <summary>
	/// Rebuilds the list from scratch: it resets the scroll, destroys old rows, then adds one
	/// SeasonItem prefab per seasonList entry, in list order.
	/// </summary>
	private void updateList(){
		if(gameObject == null){
			return;
		}

		m_scroll_view.ResetPos();
		MyTools.DestroyChildren(m_grid_list.gameObject);
		
		for(int i=0;i<mInfoModel.seasonList.Count;i++){
			GameObject go = Common.res.AddChildLocal(m_grid_list.gameObject,"UI/Social/SeasonItem");
			SeasonItem detail = go.GetComponent<SeasonItem>();
			detail.vo = mInfoModel.seasonList[i];
		}
		
		// Tells the UIGrid to lay out the newly added children.
		m_grid_list.repositionNow = true;
	}
}
