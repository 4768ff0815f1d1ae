/*
 * A tab button whose title label follows its infoType. Setting info_type stores it and picks the
 * localized title for the four known values; any other value leaves the text as it was.
 */
using UnityEngine;

public class InfoTabItem : ToggleTab
{
	public UILabel m_txt_title;
	private infoType m_info_type;
	public InfoTabItem ()
	{
	}

	public infoType info_type {
		get {
			return m_info_type;
		}
		
		// m_txt_title must be assigned before this setter runs.
		set {
			m_info_type = value;
			switch (m_info_type) {
			case infoType.grxx:
				m_txt_title.text = Lang.Get ("grxx_tip");
				break;
			case infoType.bsxx:
				m_txt_title.text = Lang.Get ("bsxx_tip");
				break;
			case infoType.zhxx:
				m_txt_title.text = Lang.Get ("zhxx_tip");
				break;
			case infoType.cjxx:
				m_txt_title.text = Lang.Get ("cjxx_tip");
				break;
			}
		}
	}

}
