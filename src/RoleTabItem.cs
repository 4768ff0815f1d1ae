/*
 * Tab button for the role window; the info_type setter picks the label text for the js or equip
 * tab and leaves it unchanged for other values.
 */
using UnityEngine;

public class RoleTabItem : ToggleTab {
	public UILabel m_txt_title;
	
	private ERoleTab m_info_type;
	
	public RoleTabItem():base(){
		
	}
	
	public ERoleTab info_type{
		get{
			return m_info_type;
		}
		set{
			m_info_type = value;
			switch(m_info_type){
			case ERoleTab.js:
				m_txt_title.text = Lang.Get("tab_role_tip");
				break;
			case ERoleTab.equip:
				m_txt_title.text = Lang.Get("tab_pf_tip");
				break;
			}
		}
	}
}
