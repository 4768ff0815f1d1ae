/*
 * Tab button for the flower popup whose f_pop_type setter picks the title text and background
 * orientation. The sendfrom tab is drawn mirrored beside sendto, or unmirrored with its own title
 * when it is the only tab.
 */
using UnityEngine;

public class FlowerPopTabItem : ToggleTab {
	public UILabel m_txt_title;
	public UISprite m_s_bg;
	private bool mIsOnlyOne;
	private EFlowerPopTab m_f_pop_type;
	public bool isonlyOne {
		set {
			mIsOnlyOne = value;
		}
		get{
			return mIsOnlyOne;
		}
	}
	public EFlowerPopTab f_pop_type{
		get{return m_f_pop_type;}
		set{
			m_f_pop_type = value;
			switch(m_f_pop_type){
			case EFlowerPopTab.sendto:
				m_txt_title.text = Lang.Get("m_f_pop_tab_sendto");
				m_s_bg.spriteName = "dianjizuo";
				m_s_bg.transform.localScale = new Vector3(1,1,1);
				break;
			case EFlowerPopTab.sendfrom:
				m_s_bg.spriteName = "dianjizuo";
				// Reads mIsOnlyOne, so isonlyOne has to be assigned before this property.
				if(!mIsOnlyOne){
					m_s_bg.transform.localScale = new Vector3(-1,1,1);
					m_txt_title.text = Lang.Get("m_f_pop_tab_sendfrom");
				}else{
					m_s_bg.transform.localScale = new Vector3(1,1,1);
					m_txt_title.text = Lang.Get("m_flower_pop_self_tab");
				}
				break;
			}
		}
	}
}
