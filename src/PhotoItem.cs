/*
 * Thumbnail cell of a photo grid. Assigning vo downloads the photo and shows a state badge. A null
 * vo hides the image and badge, leaving the cell to show the add button when isShowAdd is true.
 */
using UnityEngine;

public class PhotoItem : MonoBehaviour {
	public UITexture m_t_avatar;
	public UISprite m_s_state;
	public GameObject m_btn_add;
	public GameObject m_s_kuang;
	private PhotoVO mvo;
	private bool mIsShowAdd = false;
	private bool mIsShowKuang = true;
	public PhotoVO vo
	{
		get { return mvo; }
		set {
			mvo = value;
			if(mvo == null){
				m_t_avatar.mainTexture = null;
				m_t_avatar.gameObject.SetActive(false);
				m_s_state.gameObject.SetActive(false);
				m_s_kuang.gameObject.SetActive(false);
			}else{
				Common.imgDownload.SetAsyncImage(mvo.diyPhotoId,m_t_avatar);
				
				// State 1 shows no badge. Any other state selects a sprite named from it, for
				// example state 2 gives "photo_state_2".
				if(mvo.state == 1){
					m_s_state.gameObject.SetActive(false);
				}else{
					m_s_state.spriteName = "photo_state_"+mvo.state;
					m_s_state.gameObject.SetActive(true);
				}
				m_t_avatar.gameObject.SetActive(true);	
				// Uses the isShowKuang value current at this moment, so that flag should be set
				// before vo to take effect here.
				m_s_kuang.gameObject.SetActive(mIsShowKuang);
			}
			// Resynchronises the add button on every assignment, whether or not vo is null.
			m_btn_add.SetActive(mIsShowAdd);
		}
	}
	public bool isShowAdd
	{
		set {
			mIsShowAdd = value;
			m_btn_add.SetActive(mIsShowAdd);
		}
		get{return mIsShowAdd;}
	}
	public bool isShowKuang
	{
		set {
			mIsShowKuang = value;
			m_s_kuang.SetActive(mIsShowKuang);
		}
		get{return mIsShowKuang;}
	}
}
