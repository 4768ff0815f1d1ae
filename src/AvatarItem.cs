/*
 * Displays one avatar entry from an AvatarVO: the head icon, the star row and frame, and, when a
 * selection marker is wired, the name and remaining days. Setting vo redraws all of these, while
 * isSelect only toggles the marker, which the vo setter re-applies.
 */
using UnityEngine;
using System.Collections.Generic;

public class AvatarItem : MonoBehaviour
{
    public UITexture m_t_avatar;
    public GameObject m_is_select;
    public UILabel m_txt_name;
    public UILabel m_txt_day;
    public UISprite m_s_day_bg;

    public UISprite m_star_kuang;
    public List<UISprite> m_star_list;

    private bool mIsSelect;
    private AvatarVO mvo;

    public bool isSelect
    {
        get
        {
            return mIsSelect;
        }
        set
        {
            mIsSelect = value;
            m_is_select.SetActive(mIsSelect);
        }
    }
   
    public AvatarVO vo
    {
        get{
            return mvo;
        }
        set{
            mvo = value;
            // The callback puts the loaded asset on m_t_avatar and only then shows it.
            Common.res.GetHeadIconPicId(vo.local.picId, delegate(Object asset) {
                m_t_avatar.GetComponent<UITexture>().mainTexture = asset as Texture;
                m_t_avatar.gameObject.SetActive(true);
            });
            for(int i=0; i<m_star_list.Count; i++){
                m_star_list[i].gameObject.SetActive(false);
            }
            int num = mvo.local.maxStar;
            // Stars beyond maxStar are hidden, and those below star use "star_1". With five
            // sprites, maxStar 3 and star 2, slots 0 and 1 show star_1, slot 2 shows star_0, and
            // slots 3 and 4 are hidden.
            for(int i=0; i<m_star_list.Count; i++){
                bool isActive = i < num ? true : false;
                int isGray = i < mvo.local.star ? 1 : 0;
                m_star_list[i].gameObject.SetActive(isActive);
                m_star_list[i].spriteName = "star_" + isGray;
            }
            // The frame sprite name is built from maxStar, so maxStar 3 gives "k_3".
            m_star_kuang.spriteName = "k_" + mvo.local.maxStar; 
            // The name, day text and day background are set only when m_is_select is assigned. A
            // lastDay of -1 shows the forever text, and any other value is passed into
            // txt_day_last.
            if(m_is_select != null){
                m_txt_name.text = mvo.local.name;
                m_is_select.SetActive(mIsSelect);
                if(mvo.lastDay == -1){
                    m_txt_day.text = Lang.Get("txt_day_forever");
                }else{
                    m_txt_day.text = Lang.Get("txt_day_last", mvo.lastDay);
                }
                m_s_day_bg.spriteName = "x_day";
            }
        }
    }
}
