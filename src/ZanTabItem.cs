/*
 * Stores a sub tab's period type and sets its title from the matching localized key for all, day
 * or week.
 */
using UnityEngine;

/// <summary>
/// 赞tab item
/// </summary>
public class ZanTabItem : ToggleTab
{
    public UILabel m_txt_title;

    private zanTabType m_zan_type;

    public zanTabType zan_type
    {
        get { return m_zan_type; }
        set
        {
            m_zan_type = value;
            // Other values leave the title text unchanged.
            switch (m_zan_type)
            {
                case zanTabType.all:
                    m_txt_title.text = Lang.Get("rank_zan_all_tip");
                    break;
                case zanTabType.day:
                    m_txt_title.text = Lang.Get("rank_zan_day_tip");
                    break;
                case zanTabType.week:
                    m_txt_title.text = Lang.Get("rank_zan_week_tip");
                    break;
            }
        }
    }
}
