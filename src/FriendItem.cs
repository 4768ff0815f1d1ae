/*
 * Binds one friend record to one row of a looping scroll list. Assigning vo fills the name, level,
 * sex icon, state text, room icon, avatar and the hf marker, and sets the two selection widgets
 * from the record's flags. The owning window changes isShowDel or isDelSelect on the same
 * FriendVO, then calls updateShowDel or updateSelect to refresh just that one widget. A value that
 * is not a FriendVO leaves mvo null and updates nothing.
 */
using UnityEngine;

public class FriendItem : UIScrollViewLooperElement {
	
	public UILabel m_txt_name; //好友名字
	public UILabel m_txt_lv; // 好友等级
	public UILabel m_txt_state; // 显示状态
	public UITexture m_t_avatar; // 显示头像
	public UISprite m_s_room; // 显示房间图标
	public UISprite m_s_sex; // 显示性别
	public GameObject m_go_hf; // 显示婚否
	
	
	public GameObject m_go_diy;
	public GameObject m_go_sys;
	
	public UITexture m_t_avatar_diy;
	
	public GameObject m_btn_isselect; // 选中状态
	public GameObject m_s_isselect; // 显示选中状态
	
	private FriendVO mvo;
	
	public override object vo  {
		get {
			return mvo;
		}
		set {
			// The as cast yields null for any other type, so the row keeps whatever it showed
			// before while vo reads back null.
			mvo = value as FriendVO;
			if (mvo != null){
				m_txt_name.text = mvo.nick.ToString(); 
				m_txt_lv.text = Lang.Get("txt_lv_tip") + mvo.lv; // 好友等级
				// The sprite name is built from the raw sex value; for example, sex 1 gives
				// "sex_1".
				m_s_sex.spriteName = "sex_" + mvo.sex;//性别
							
				//平闭好友不显示房间
				if(mvo.isPingbi){ 
					// Both widgets are switched back on in the else branch, so reusing this row
					// for another record restores them.
					m_txt_state.gameObject.SetActive(false);
					m_s_room.gameObject.SetActive(false); //显示房间图标
				}else{
					m_txt_state.gameObject.SetActive(true);
					m_s_room.gameObject.SetActive(true);
					m_s_room.spriteName = "MS_" + mvo.roomType;
					
					// The text key is "role_state_" plus the state value, but roomType 5 replaces
					// it with role_state_2 whatever the state is.
					string role_state = Lang.Get("role_state_" + mvo.state);
					if(mvo.roomType == 5){ //观战中
						role_state = Lang.Get("role_state_2");
					}
					//被吃状态
					if(mvo.isCHouRen){
						role_state = role_state +"\n"+Lang.Get("friend_eated_times",mvo.eatedCount);
					}
					
					m_txt_state.text = role_state; // 显示状态
				}
				
				// Only one avatar root is active: a non-empty custom id is loaded remotely into
				// the custom texture; otherwise the head icon for picId is loaded.
				if(mvo.diyPicId != string.Empty){
					//可以使用diy
					m_go_diy.SetActive(true);
					m_go_sys.SetActive(false);
					Common.imgDownload.SetAsyncImage(mvo.diyPicId , m_t_avatar_diy);
				}else{
					//使用原头像
					m_go_diy.SetActive(false);
					m_go_sys.SetActive(true);
					// The avatar texture is shown only once the asynchronous load calls back.
					Common.res.GetHeadIconPicId(mvo.picId, delegate (Object asset) {
						m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
						m_t_avatar.gameObject.SetActive(true);
					});
				}
				

				/* 四种情况
				 * -1 空白 0 完美金婚 1 好友简单婚 2 房主好人  3 房主好友唯一 * 以上的无法后台返回
				 * 0 已婚 1 交友（普通的） 2 闪婚 -1 无婚*/
				if(mvo.hf == - 1 || mvo.hf == 0){
					// An hf value of -1 or 0 hides the marker, and any other value shows it.
					m_go_hf.SetActive(false);
				}else{
					m_go_hf.SetActive(true);
				}
				
				m_btn_isselect.SetActive(mvo.isShowDel);
				m_s_isselect.SetActive(mvo.isDelSelect);
			}
		}
	}
	public void updateSelect(){
		if(mvo != null){
			m_s_isselect.SetActive(mvo.isDelSelect);
		}
	}
	
	public void updateShowDel(){
		if(mvo != null){
			m_btn_isselect.SetActive(mvo.isShowDel);
		}
	}
}
