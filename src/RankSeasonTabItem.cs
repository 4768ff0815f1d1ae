/*
 * Tab button whose rank_season_type setter picks a localized title for the all, day or week season
 * ranking. Other values leave the title unchanged.
 */
using UnityEngine;

public class RankSeasonTabItem : ToggleTab {
	public UILabel m_txt_title;
	private RankSeasonTab m_rank_season_type;
	public RankSeasonTab rank_season_type{
		get{return m_rank_season_type;}
		set{
			m_rank_season_type = value;
			switch(m_rank_season_type){
			case RankSeasonTab.all:
				m_txt_title.text = Lang.Get("rank_season_all_tip");
				break;
			case RankSeasonTab.day:
				m_txt_title.text = Lang.Get("rank_season_day_tip");
				break;
			case RankSeasonTab.week:
				m_txt_title.text = Lang.Get("rank_season_week_tip");
				break;
			};
		}
	}
}
