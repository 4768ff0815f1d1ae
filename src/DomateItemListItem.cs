/*
 * One item cell. Setting vo fills the icon, the quality frame, "x" plus the count and "+" plus
 * guideValue; setting null clears the icon and both texts.
 */
using UnityEngine;

public class DomateItemListItem : MonoBehaviour {

	public UILabel m_txt_num;
	public UITexture m_t_icon;
	public UISprite m_s_kuang;
	public UILabel m_txt_donate;

	ItemVO mvo;

	public ItemVO vo
	{
		set
		{
			mvo = value;
			// Null clears the display and skips the asset load.
			if(mvo == null)
			{
				m_t_icon.mainTexture = null;
				m_txt_num.text = string.Empty;
				m_txt_donate.text = string.Empty;
				return;
			}

			 // The icon loads asynchronously, and the callback assigns the texture and activates
			 // the icon object.
			 Common.res.GetItemId(vo.localvo.icon, delegate(UnityEngine.Object asset){                  
                    m_t_icon.GetComponent< UITexture >().mainTexture = asset as Texture;
				    m_t_icon.gameObject.SetActive(true);                  
                }); 
			if(m_s_kuang != null)
			{
				// The frame sprite is built from quality; for example, quality 3 gives "k_3".
				m_s_kuang.spriteName = "k_" + mvo.localvo.quality;
			}
			m_txt_num.text = "x" + mvo.num;
			m_txt_donate.text = "+"+mvo.localvo.guideValue ;
		}
		get
		{
			return mvo;
		}
	}

} 
