/*
 * Defines the team window tab kinds and a tab whose setter picks its title and background from the
 * kind. The search tab's look depends on isHas, so isHas must be set before team_tab_type.
 */
using UnityEngine;

public enum ETeamTabType
{
    none = 0,
    search,
    create,
    rank,
    team
}

public class TeamTabItem : ToggleTab
{
    public UILabel m_txt_title;
    public UISprite m_s_bg;
    /// <summary>
    /// Read only by the team_tab_type setter, so it has to be assigned before that property.
    /// </summary>
    public bool isHas = false;

    private ETeamTabType m_team_tab_type;
    public ETeamTabType team_tab_type
    {
        get
        {
            return m_team_tab_type;
        }
        set
        {
            m_team_tab_type = value;
            // The none and team kinds match no case, so they keep their earlier title and sprite.
            switch (m_team_tab_type)
            {
                case ETeamTabType.rank:
                    m_txt_title.text = Lang.Get("m_team_tab_type_rank");
                    m_s_bg.spriteName = "dianjizuo";
                    m_s_bg.transform.localScale = new Vector3(1, 1, 1);
                    break;
                case ETeamTabType.search:
                    m_txt_title.text = Lang.Get("m_team_tab_type_search");
                    // In TeamWinMediator, search is the second of two tabs when the player has a
                    // team and the middle of three otherwise. That is why it uses the mirrored
                    // side sprite in the first case and "dianjizhong" in the second.
                    if (isHas)
                    {
                        m_s_bg.spriteName = "dianjizuo";
                        m_s_bg.transform.localScale = new Vector3(-1, 1, 1);
                    }
                    else
                    {
                        m_s_bg.spriteName = "dianjizhong";
                        m_s_bg.transform.localScale = new Vector3(1, 1, 1);
                    }
                    break;
                case ETeamTabType.create:
                    m_txt_title.text = Lang.Get("m_team_tab_type_create");
                    m_s_bg.spriteName = "dianjizuo";
                    m_s_bg.transform.localScale = new Vector3(-1, 1, 1);
                    break;
            }
        }
    }

}
