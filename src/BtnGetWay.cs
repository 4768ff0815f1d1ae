/*
 * Shows a localized hint on a label whenever getType is assigned. Values 1, 2 and 4 each pick a
 * text, and any other value leaves the label unchanged.
 */
using UnityEngine;

public class BtnGetWay : MonoBehaviour {
	public UILabel m_txt_getway;
	
	private int mGetType;
	public int getType{
		get{
			return mGetType;
		}
		set{
			mGetType=value;
			switch(mGetType){
			case 1:
				m_txt_getway.text=Lang.Get("m_get_way_chengjiu_tip");
				break;
			case 2:
				m_txt_getway.text=Lang.Get("m_get_way_hecheng_tip");
				break;
			case 4:
				m_txt_getway.text=Lang.Get("m_get_way_zd_tip");
				break;				
			}
		}
	}
}
