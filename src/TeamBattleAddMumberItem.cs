/*
 * Displays one candidate in the team invite list from a TeamBattleMumberVO and mirrors its
 * isSelect flag in the check mark. The mediator owns the selection and calls setCheck after each
 * toggle.
 */
using UnityEngine;

public class TeamBattleAddMumberItem : UIScrollViewLooperElement {
	public UILabel m_txt_name;
	public UILabel m_txt_lv;
	public UILabel m_txt_type;
	public UITexture m_t_avatar;
	public GameObject m_btn_choose;
	public GameObject m_s_check;
	public UILabel m_txt_state;

	public GameObject m_go_diy;
	public GameObject m_go_sys;
	public UITexture m_t_avatar_diy;
	public GameObject m_go_hf;
	private TeamBattleMumberVO mvo;


	public override object vo {
		get {
			return mvo;
		}
		set {
			mvo = value as TeamBattleMumberVO;
			m_txt_name.text = mvo.nick;
			m_txt_lv.text = Lang.Get("txt_lv_tip") + mvo.lv;
			// Only type 0 and 1 set the text; any other value leaves the previous label on this
			// reused element, and the same holds for state below.
			if (mvo.type == 0) {
				m_txt_type.text = Lang.Get ("role_relationship_type_0");
			} else if (mvo.type == 1) {
				m_txt_type.text = Lang.Get ("role_relationship_type_1");
			}

			if (mvo.state == 0) {
				m_txt_state.text = Lang.Get ("role_isidle_tip");
			} else if (mvo.state == 1) {
				m_txt_state.text = Lang.Get ("role_isplaying_tip");
			}

			// m_go_hf is hidden for hf -1 or 0 and shown for any other value.
			if (mvo.hf == -1 || mvo.hf == 0) {
				m_go_hf.SetActive (false);
			} else {
				m_go_hf.SetActive (true);
			}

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

			m_s_check.SetActive(mvo.isSelect);
		}
	}

	/// <summary>
	/// Re-reads isSelect from the current VO without redrawing the rest of the row.
	/// </summary>
	public void setCheck(){
		m_s_check.SetActive (mvo.isSelect);
	}

}
