/*
 * Defines the team store tab kinds and a tab whose setter picks its title and background from the
 * kind. Role and tail tabs use the same sprite facing opposite ways. The notopen tab hides its
 * background.
 */
using UnityEngine;

public enum ETeamStoreIype
{
    none = 0,
    role = 1, //职业
    tail = 2, //尾巴
    notopen = 3
}

public class TeamStoreTabItem : ToggleTab
{
    public UILabel m_txt_title;
    public UISprite m_s_bg;

    private ETeamStoreIype m_info_type;
    public ETeamStoreIype info_type
    {
        get
        {
            return m_info_type;
        }
        set
        {
            m_info_type = value;
            // The background is turned back on for every kind, so only notopen ends up hidden. The
            // none kind matches no case and keeps its earlier title and sprite.
            m_s_bg.gameObject.SetActive(true);
            switch (m_info_type)
            {
                case ETeamStoreIype.role:
                    m_txt_title.text = Lang.Get("tab_role_tip");
                    m_s_bg.spriteName = "dianjizuo";
                    m_s_bg.transform.localScale = new Vector3(1, 1, 1);
                    break;
                case ETeamStoreIype.tail:
                    m_txt_title.text = Lang.Get("tab_tail_tip");
                    m_s_bg.spriteName = "dianjizuo";
                    // A negative x scale mirrors the same background sprite horizontally.
                    m_s_bg.transform.localScale = new Vector3(-1, 1, 1);
                    break;
                case ETeamStoreIype.notopen:
                    m_txt_title.text = Lang.Get("tab_tail_not_open_tip");
                    m_s_bg.spriteName = "dianjizuo";
                    m_s_bg.transform.localScale = new Vector3(-1, 1, 1);
                    m_s_bg.gameObject.SetActive(false);
                    break;
            }
        }
    }
}
