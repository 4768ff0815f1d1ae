/*
 * Sets a tab's title and background for either the zan or the flower type.
 */
using UnityEngine;

/// <summary>
/// 赞花tab item
/// </summary>
public class ZanFlowerTabItem : ToggleTab
{
    public UILabel m_txt_title;
    public UISprite m_s_bg;

    private EZanFlowerTab m_zan_flower_tab_type;
    public EZanFlowerTab zan_flower_tab_type
    {
        get { return m_zan_flower_tab_type; }
        set
        {
            m_zan_flower_tab_type = value;
            switch (m_zan_flower_tab_type)
            {
                case EZanFlowerTab.zan:
                    m_txt_title.text = Lang.Get("m_zan_tab_mlb_tip");
                    m_s_bg.spriteName = "dianjizuo";
                    m_s_bg.transform.localScale = new Vector3(1, 1, 1);
                    break;
                case EZanFlowerTab.flower:
                    m_txt_title.text = Lang.Get("m_flower_tab_thb_tip");
                    m_s_bg.spriteName = "dianjizuo";
                    // Both tabs use the same sprite; the flower tab mirrors it horizontally with
                    // an x scale of -1, while zan keeps scale 1.
                    m_s_bg.transform.localScale = new Vector3(-1, 1, 1);
                    break;
            }
        }
    }
}
