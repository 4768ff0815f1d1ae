/*
 * Shows one team slot: a custom avatar downloaded when diyPicId is non-empty, otherwise a head
 * icon loaded by picId, plus level and name, and a marker that is visible only when isTeam is
 * true.
 */
using UnityEngine;

public class TeamBattleItem : MonoBehaviour {
	public UILabel m_txt_name;
	public UILabel m_txt_lv;
	public UITexture m_t_avatar;
	public GameObject m_go_diy;
	public GameObject m_go_sys;
	public UITexture m_t_avatar_diy;
	public GameObject m_is_team;
	private TeamBattleVO mvo;
	public TeamBattleVO vo {
		get {
			return mvo;
		}
		set {
			mvo  = value;
			if (mvo.diyPicId != string.Empty) {
				m_go_diy.SetActive (true);
				m_go_sys.SetActive (false);
				Common.imgDownload.SetAsyncImage (mvo.diyPicId, m_t_avatar_diy, 0);
			} else {
				m_go_diy.SetActive (false);
				m_go_sys.SetActive (true);
				Common.res.GetHeadIconPicId (mvo.picId, (asset) => {
					m_t_avatar.GetComponent<UITexture> ().mainTexture = asset as Texture;
					m_t_avatar.gameObject.SetActive (true);
				});
			}


			m_txt_lv.text = Lang.Get("txt_lv_tip") + mvo.lv.ToString ();
			m_txt_name.text = mvo.name;
			m_is_team.SetActive (false);
			m_is_team.SetActive (mvo.isTeam);


		}
	}

 
}
