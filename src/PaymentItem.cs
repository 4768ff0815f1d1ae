/*
 * Shop row that renders a ProductionVO when vo is assigned. picId 3 gives sprite SC_zs_3, and the
 * buy button appears only if at least one Common payment flag is on.
 */
using UnityEngine;

public class PaymentItem : MonoBehaviour 
{
	public UILabel m_txt_name;
	public UILabel m_txt_info;
	public UILabel m_txt_cost;
	public UISprite m_s_icon;
	public GameObject m_btn_buy;

	private ProductionVO mvo;

	public ProductionVO vo {
		get {
			return mvo;
		}
		set {
			mvo = value;
			m_txt_name.text = mvo.title;
			m_txt_info.text = mvo.desc;
			m_txt_cost.text = "¥" + mvo.rmb;
			m_s_icon.spriteName = "SC_zs_" + mvo.picId;
			m_s_icon.MakePixelPerfect();
			if (!Common.isOpenALiPay && !Common.isOpenIOSIAP && !Common.isOpenWPIAP) {
				m_btn_buy.SetActive(false);
			} else {
				m_btn_buy.SetActive(true);
			}
		}
	}
}
