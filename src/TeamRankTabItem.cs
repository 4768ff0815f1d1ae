/*
 * Tab button for the team ranking. Setting a teamRankType gives it the localized season or month
 * title.
 */
using UnityEngine;

public class TeamRankTabItem : ToggleTab
{
    public UILabel m_txt_title;

    teamRankType m_team_tank_type;

    public teamRankType team_tank_type
    {
        get
        {
            return m_team_tank_type;
        }
        set
        {
            m_team_tank_type = value;

            switch (m_team_tank_type)
            {
                case teamRankType.all:
                    m_txt_title.text = Lang.Get("rank_season_all_tip");
                    break;
                case teamRankType.month:
                    m_txt_title.text =Lang.Get("rank_month_tip");
                    break;
            }
        }
    }
}
