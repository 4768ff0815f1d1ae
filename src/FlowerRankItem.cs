/*
 * Row in a flower ranking list. Assigning vo fills the name, level, sex sprite and count. It then
 * shows either a downloaded custom avatar or a system head icon.
 */
using UnityEngine;

public class FlowerRankItem : MonoBehaviour {
	public UILabel m_txt_name;
	public UILabel m_txt_lv;
	public UILabel m_txt_count;
	public UITexture m_t_avatar;
	public UISprite m_s_sex;
	public GameObject m_go_diy;
	public GameObject m_go_sys;
	public UITexture m_t_avatar_diy;
	private FlowerRankVO mvo;
	public FlowerRankVO vo
	{
		get { return mvo; }
		set {
			mvo = value;
			m_txt_name.text = mvo.nick.ToString();
			// For example, count 3 shows as "x3" and sex 1 selects the sprite "sex_1".
			m_txt_lv.text = Lang.Get("txt_lv_tip")+mvo.lv;
			m_s_sex.spriteName = "sex_"+mvo.sex;
			m_txt_count.text = "x"+mvo.count;
			// A non-empty diyPicId shows the m_go_diy branch and downloads that image. Otherwise
			// picId is resolved asynchronously, and the texture is only set and made visible in
			// the callback.
			if(mvo.diyPicId != string.Empty){
				m_go_diy.SetActive(true);
				m_go_sys.SetActive(false);
				Common.imgDownload.SetAsyncImage(mvo.diyPicId,m_t_avatar_diy);
			}else{
				m_go_diy.SetActive(false);
				m_go_sys.SetActive(true);

				Common.res.GetHeadIconPicId(mvo.picId, delegate (UnityEngine.Object asset) {
					//载入头像
					m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
					m_t_avatar.gameObject.SetActive(true);	
				});
			}
		}
	}
}
