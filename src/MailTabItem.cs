/*
 * Tab button for mail categories whose mail_type setter picks the label text and background. The
 * vote tab reuses the same sprite mirrored horizontally by an x scale of -1, and other values
 * change nothing.
 */
using UnityEngine;

public class MailTabItem : ToggleTab {
	public UILabel m_txt_title;
	
	public UISprite m_s_bg;
	
	private EMailType m_mail_type;
	
	
	public MailTabItem():base(){
		
	}
	
	public EMailType mail_type{
		get{
			return m_mail_type;
		}
		set{
			m_mail_type = value;
			switch(m_mail_type){
			case EMailType.mail:
				m_txt_title.text = Lang.Get("m_mail_tip");
				m_s_bg.spriteName = "dianjizuo";
				m_s_bg.transform.localScale = new Vector3(1,1,1);
				break;
			case EMailType.vote:
				m_txt_title.text = Lang.Get("m_vote_tip");
				m_s_bg.spriteName = "dianjizuo";
				m_s_bg.transform.localScale = new Vector3(-1,1,1);
				break;
			}
		}
	}
}
