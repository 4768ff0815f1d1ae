/*
 * Renders one EquipVO row: picture, name, description, buy button, check box, selection marker and
 * a status text. Setting vo rebuilds all of these, while isSelect only toggles the marker, which
 * the vo setter re-applies.
 */
using UnityEngine;

public class EquipItem : MonoBehaviour
{
    public UILabel m_txt_info;
    public UILabel m_txt_name;
    public UILabel m_txt_day;
    public UISprite m_s_day_bg;
    public UITexture m_t_pic;
    public GameObject m_btn_buy;
    public GameObject m_s_isselect;
    public UILabel txt_day_forever;
    public UILabel txt_condition ;
    public GameObject m_check_box;
  
    private bool mIsSelect;
    private EquipVO mvo;

    public bool isSelect
    {
        get
        {
            return mIsSelect;
        }
        set
        {
            mIsSelect = value;
            m_s_isselect.SetActive(mIsSelect);
        }
    }
   
    public EquipVO vo
    {
        get{
            return mvo;
        }
        set{
            mvo = value;
            Common.res.GetEquipPicUIId(mvo.localVO.picId, delegate(Object asset) {
                m_t_pic.GetComponent<UITexture>().mainTexture = asset as Texture;
                m_t_pic.gameObject.SetActive(true);
            });
            m_txt_info.text = mvo.localVO.desc;
            m_txt_name.text = mvo.localVO.name;
            // The check box starts hidden and is shown only when lastDay is not 0.
            m_check_box.SetActive(false);

            m_s_isselect.SetActive(mIsSelect);
            // The buy button appears only for equips that have not been gained yet.
            if(mvo.isGet){
                m_btn_buy.SetActive(false);
            }else{
                m_btn_buy.SetActive(true);
            }
            if(mvo.lastDay != 0){
                m_check_box.SetActive(true);
            }
            // All three status labels are cleared so that only the one chosen below shows text.
            txt_condition.text = string.Empty;
            txt_day_forever.text = string.Empty;
            m_txt_day.text = string.Empty;
            if(!mvo.isGet){               
                // For an equip not yet gained, a getLv other than -1, such as 10, fills
                // euqip_get_way_1 with 10, while -1 uses euqip_get_way_2. The day background
                // switches to hui_qi.
                if(mvo.getLv != -1){
                    txt_condition.text = Lang.Get("euqip_get_way_1", mvo.getLv);
                }else{
                    txt_condition.text = Lang.Get("euqip_get_way_2");
                }
                string spriteName = "hui_qi";
                m_s_day_bg.spriteName = spriteName;
            }else{
                // For a gained equip, a lastCount of -1 shows the forever text, and any other
                // count fills txt_left_count.
                if(mvo.lastCount != -1){
                    m_txt_day.text = Lang.Get("txt_left_count", mvo.lastCount);
                }else{
                    txt_day_forever.text = Lang.Get("txt_day_forever");
                }
            }  
        }
    }
}
