/*
 * View for one item slot. Assigning vo loads the icon asynchronously and shows the owned/required
 * count, name, quality frame and a combine marker. Assigning null clears the icon and count.
 */
using UnityEngine;
using Game.FrameWork;
using Game.FrameWork.Interfaces;

public class CostItem : MonoBehaviour
{
	public UILabel m_txt_num;
	public UITexture m_t_icon;
	
	public UILabel m_txt_name;
	
	public GameObject m_s_hecheng;
	
	public UISprite m_s_kuang;
	
	private int mCostNum;
	public int costNum{
		get{
			return mCostNum;
		}
		set{
			mCostNum=value;			
		}
	}
	
	private ItemVO mvo;
	public ItemVO vo{
		get{
			return mvo;
		}
		set{
			mvo=value;
			if (mvo == null) {
				this.m_t_icon.mainTexture=null;
				this.m_txt_num.text = string.Empty;
				return;
			}
			
			Common.res.GetItemId (vo.localvo.icon, delegate(UnityEngine.Object asset) {
				m_t_icon.GetComponent<UITexture> ().mainTexture = asset as Texture;
				m_t_icon.gameObject.SetActive (true);
			});
			// The count is red when the owned amount is below costNum and green otherwise; for
			// example, owning 3 of a required 5 gives [ff0000]3/5[-].
			if(mCostNum > mvo.num){
				this.m_txt_num.text = "[ff0000]" + mvo.num + "/" + mCostNum + "[-]";
			}else{
				this.m_txt_num.text = "[00ff00]" + mvo.num + "/" + mCostNum + "[-]";
			}
			
			m_txt_name.text=mvo.localvo.name;
			if(m_s_hecheng!=null){
				// The marker shows only for items that have ingredients and whose isHechengFull
				// flag is set.
				if(vo.localvo.heChengDic.Count>0 && vo.isHechengFull){
					m_s_hecheng.SetActive(true);
				}else{
					m_s_hecheng.SetActive(false);
				}
			}
			if(m_s_kuang!=null){
				m_s_kuang.spriteName="k_"+mvo.localvo.quality;
			}
			if(m_s_kuang!=null){
				m_s_kuang.gameObject.SetActive(true);
			}
		}
	}
}
