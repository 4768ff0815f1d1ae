using UnityEngine;

/// <summary>
/// One row of the mail list; assigning vo redraws the whole row.
/// </summary>
public class MailItem : MonoBehaviour {
	/// <summary>
	/// The m_txt_title.
	/// </summary>
	public UILabel m_txt_title;
	/// <summary>
	/// The m_txt_time.
	/// </summary>
	public UILabel m_txt_time;
	/// <summary>
	/// The m_s_state.
	/// </summary>
	public UISprite m_s_state;
	/// <summary>
	/// The m_go_fujin.
	/// </summary>
	public GameObject m_go_fujin;
	/// <summary>
	/// The m_btn_select.
	/// </summary>
	public GameObject m_btn_select;
	/// <summary>
	/// The m_s_select.
	/// </summary>
	public GameObject m_s_select;
	
	/// <summary>
	/// The m_s_isget.
	/// </summary>
	public GameObject m_s_isget;
	private MailVO mvo;

	private bool mIsShowDel;

	public MailVO vo{
		get{
			return mvo;
		}
		set{
			mvo = value ;
			m_txt_title.text = mvo.title;
			// Formatted with the invariant culture so the date reads yyyy/MM/dd whatever the
			// device locale.
			m_txt_time.text = MyTools.ConvertIntToDatetime(mvo.time).ToString("yyyy/MM/dd",System.Globalization.CultureInfo.InvariantCulture);
			// The state picks the sprite by name, so each state value needs a matching mail_state_
			// sprite.
			m_s_state.spriteName = "mail_state_"+mvo.state;
			m_s_state.MakePixelPerfect();
			m_go_fujin.SetActive(mvo.has_attachment);
			// The claimed mark shows only for mails that have attachments.
			if(mvo.has_attachment){
				m_s_isget.SetActive(mvo.isGet);
			}else{
				m_s_isget.SetActive(false);
			}
			m_btn_select.SetActive(mIsShowDel);
			m_s_select.SetActive(mvo.isDelSelect);
		}
	}

	public bool isShowDel{
		get{
			return mIsShowDel;
		}
		set{
			mIsShowDel = value;
			m_btn_select.SetActive(mIsShowDel);
		}
	}
}
