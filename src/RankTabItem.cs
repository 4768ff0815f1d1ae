/*
 * Tab button for one leaderboard type. Setting rank_type stores it and sets the title from a
 * language key; a type without a case leaves the title unchanged.
 */
using UnityEngine;

public class RankTabItem : ToggleTab {
	public UILabel m_txt_title;

	private rankType m_rank_type;

	public rankType rank_type{
		get{return m_rank_type;}
		set{
			m_rank_type = value;
			switch (m_rank_type) {
				case rankType.lv:
			        m_txt_title.text = Lang.Get("lv_tip");
					break;

				case rankType.win:
					m_txt_title.text = Lang.Get("rank_win_tip");
					break;

				case rankType.weight:
					m_txt_title.text =  Lang.Get("weight_tip");
					break;

				case rankType.achievement:
					m_txt_title.text =  Lang.Get("achievement_tip");
					break;

				case rankType.kill:
					m_txt_title.text =  Lang.Get("kill_tip");
					break;
			}
		}
	}
}
