/*
 * Shows one ItemVO as an icon, quality frame and "x" count label. Assigning vo redraws at once,
 * and the icon arrives later through an asynchronous load callback; assigning null clears the icon
 * and count.
 */
using UnityEngine;
using Game.FrameWork;

public class ItemListItem : MonoBehaviour 
{
	public UILabel m_txt_num;
	public UITexture m_t_icon;
	public UISprite m_s_kuang;

	private ItemVO mvo;

	public ItemVO vo
	{
		get
		{
			return mvo;
		}
		set
		{
			mvo = value;
			if(mvo == null)
			{
				m_t_icon.mainTexture = null;
				m_txt_num.text = string.Empty;
				return;
			}
			Common.res.GetItemId(vo.localvo.icon,delegate(UnityEngine.Object asset){
				m_t_icon.GetComponent<UITexture>().mainTexture = asset as Texture;
				m_t_icon.gameObject.SetActive(true);
			});
			if(m_s_kuang != null)m_s_kuang.spriteName = "k_" + mvo.localvo.quality;
			m_txt_num.text = "x" + mvo.num;
		}
	}
}
