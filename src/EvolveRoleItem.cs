/*
 * Card view for one avatar. Assigning vo loads the head picture asynchronously and sets the stars
 * and name. It then shows either a progress panel, when isShowJindu is set, or a get-way panel
 * listing drop sources. Owned final forms hide both panels at the end.
 */
using UnityEngine;
using System.Collections.Generic;
using Game.FrameWork;
using Game.FrameWork.Interfaces;

public class EvolveRoleItem : MonoBehaviour
{
	public UITexture m_t_avatar;
	public List<UISprite> m_star_list;
	public UILabel m_txt_name;
	
	public UILabel m_txt_jindu;
	public UISlider m_bar_jindu;
	
	public UILabel m_txt_finished;
	
	public UILabel m_txt_getway;
	public GameObject m_isget_go;
	public GameObject m_is_not_get_go;
	
	public GameObject m_go_way;
	public GameObject m_go_cost;
	public UISprite m_s_cost;
	public UILabel m_txt_cost;
	
	public UISprite m_star_k;
	public GameObject m_go_lock;
	
	private AvatarVO mvo;
	public AvatarVO vo{
		get{
			return mvo;
		}
		set{
			mvo=value;
			
			Common.res.GetHeadIconPicId (mvo.local.picId, delegate(UnityEngine.Object asset) {
				m_t_avatar.GetComponent<UITexture> ().mainTexture = asset as Texture;
				m_t_avatar.gameObject.SetActive (true);
			});
			
			// All stars are hidden first, and the next loop turns on only those below maxStar.
			for(int i=0;i< m_star_list.Count; i++){
				m_star_list[i].gameObject.SetActive(false);
			}
			
			m_go_lock.SetActive(!mvo.isGet);
			
			int maxStar=mvo.local.maxStar;
			
			// Stars below maxStar are shown, and those below the current star count are lit only
			// if the avatar is owned. For example, an owned avatar at star 2 of max 4 gives
			// star_1, star_1, star_0, star_0.
			for(int i=0;i<m_star_list.Count;i++){
				bool isShow=i<maxStar?true:false;
				int isHiLight=0;
				if(mvo.isGet){
					isHiLight=i<mvo.local.star?1:0;
				}
				
				m_star_list[i].gameObject.SetActive(isShow);
				m_star_list[i].spriteName="star_"+isHiLight;
			}
			
			m_star_k.spriteName="k_"+mvo.local.maxStar;
			
			m_txt_name.text= mvo.local.name;
			
			m_isget_go.SetActive(false);
			m_is_not_get_go.SetActive(false);
			
			if(mvo.isShowJindu){
				m_isget_go.SetActive(true);
				m_txt_jindu.text=Lang.Get("m_jin_du_tip",mvo.jindu);
				// jindu is a percentage, so 100 fills the bar, switches its sprite to hpl and
				// shows a ready-to-evolve or ready-to-combine text depending on ownership.
				m_bar_jindu.value=mvo.jindu*1.0f/100;
				m_bar_jindu.foregroundWidget.GetComponent<UISprite>().spriteName="hph";
				if(mvo.jindu==100){
					if(mvo.isGet){
						m_txt_finished.text=Lang.Get("m_ke_jin_hua_tip");
					}else{
						m_txt_finished.text=Lang.Get("m_ke_he_cheng_tip");
					}
					m_bar_jindu.foregroundWidget.GetComponent<UISprite>().spriteName="hpl";
				}else{
					m_txt_finished.text=string.Empty;
				}
			}else{
				m_is_not_get_go.SetActive(true);
				m_go_way.SetActive(false);
				m_go_cost.SetActive(false);
				
				string getway=string.Empty;
				
				// Source names are joined with 、. Drop 0 also shows the store price with a sprite
				// chosen by costType 0 or 1, and drop 1 shows the get-way object.
				for(int i=0;i<mvo.local.drop.Count;i++){
					int type=mvo.local.drop[i];
					if(i!=0){
						getway+="、";
					}
					switch(type){
					case 0:
						m_go_cost.SetActive(true);
						getway+=Lang.Get("m_store_tip");
						if(mvo.local.costType==0){
							m_txt_cost.text=mvo.local.cost.ToString();
							m_s_cost.spriteName="zuans";
						}else if(mvo.local.costType==1){
							m_txt_cost.text=mvo.local.cost.ToString();
							m_s_cost.spriteName="jinb";
						}
						break;
					case 1:
						m_go_way.SetActive(true);
						getway+=Lang.Get("m_get_way_chengjiu_tip");
						break;
					}
				}
				m_txt_getway.text=getway;
			}
			
			if(mvo.isGet && mvo.id==mvo.local.baseIdMaxId){
				m_is_not_get_go.SetActive(false);
				m_isget_go.SetActive(false);
			}
		}
	}
}
