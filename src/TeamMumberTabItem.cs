/*
 * Tab button for the member list. Setting a teamNumberType gives it a localized title and
 * background, and the daily tab reuses the all tab's sprite mirrored horizontally through an x
 * scale of -1.
 */
using UnityEngine;

public class TeamMumberTabItem : ToggleTab
{
    public UILabel m_txt_title;
    public UISprite m_s_bg;

    private teamNumberType m_team_number_type;

    public teamNumberType team_number_type
    {
        get
        {
            return m_team_number_type;
        }
        set 
        {
            m_team_number_type = value;

            switch (m_team_number_type)
            {
                case teamNumberType.all:
                    m_txt_title.text = Lang.Get("m_mumber_tab_all");
                    m_s_bg.spriteName = "dianjizuo";
                    m_s_bg.transform.localScale = new Vector3(1f, 1f, 1f);
                    break;
                case teamNumberType.daily:
                    m_txt_title.text = Lang.Get("m_mumber_tab_day");
                    m_s_bg.spriteName = "dianjizuo";
                    m_s_bg.transform.localScale = new Vector3(-1f, 1f, 1f);
                    break;
            }
        }
    }
}
