/*
 * Shows one sign count cell: state 0 activates m_go_get, and state 1 has its own sprite. Day -1
 * shows a fixed localized label, and any other day shows the number followed by the day word.
 */
using UnityEngine;

public class SignCountItem : MonoBehaviour {
	private SignCountVO mvo;

	public UISprite m_s_state;

	public GameObject m_go_get;

	public UILabel m_txt_day;


	public SignCountVO vo {
		get {
			return mvo;
		}
		set {
			mvo = value;
			m_go_get.SetActive(false);
			switch (mvo.state) {
			case 0:
				m_go_get.SetActive(true);
				m_s_state.spriteName = "count_0";
				break;
			case 1:
				m_s_state.spriteName = "count_1";
				break;
			case 2:
				m_s_state.spriteName = "count_0";
				break;
			}
			if (mvo.day == -1) {
				m_txt_day.text = Lang.Get ("m_txt_quanqin");
			} else {
				m_txt_day.text = mvo.day+Lang.Get("txt_day");
			}
		}
	}
}
