/*
 * Tab button for the social window. Setting social_type picks the localized title, the background
 * sprite and the horizontal mirroring for that tab.
 */
using UnityEngine;

public class SocialTabItem : ToggleTab {

    public UILabel m_txt_title;

    public UISprite m_s_bg;

    private ESocialType m_social_type;
    public ESocialType social_type
    {
        get { return m_social_type; }
        set {
            m_social_type = value;
            // The info tab uses sprite 1 unmirrored, and the photo and season tabs use sprite 2
            // unmirrored. The record, team and noneteam tabs use sprite 1 mirrored with an x scale
            // of -1. Any other value leaves the title and sprite as they were.
            switch (m_social_type)
            {
                case ESocialType.info:
                    m_txt_title.text = Lang.Get("m_social_info_tip");
                    m_s_bg.spriteName = "info_hengbiao1";
                    m_s_bg.transform.localScale = new Vector3(1f, 1f, 1f);
                    break;
                case ESocialType.photo:
                    m_txt_title.text = Lang.Get("m_social_photo_tip");
                    m_s_bg.spriteName = "info_hengbiao2";
                    m_s_bg.transform.localScale = new Vector3(1f, 1f, 1f);
                    break;
                case ESocialType.season:
                    m_txt_title.text = Lang.Get("m_social_season_tip");
                    m_s_bg.spriteName = "info_hengbiao2";
                    m_s_bg.transform.localScale = new Vector3(1f, 1f, 1f);
                    break;
                case ESocialType.record:
                    m_txt_title.text = Lang.Get("m_social_record_tip");
                    m_s_bg.spriteName = "info_hengbiao1";
                    // An x scale of -1 flips the same sprite horizontally instead of using
                    // separate art.
                    m_s_bg.transform.localScale = new Vector3(-1f, 1f, 1f);
                    break;
                case ESocialType.team:
                    m_txt_title.text = Lang.Get("m_social_team_tip");
                    m_s_bg.spriteName = "info_hengbiao1";
                    m_s_bg.transform.localScale = new Vector3(-1f, 1f, 1f);
                    break;
                case ESocialType.noneteam:
                    m_txt_title.text = Lang.Get("m_social_none_team_tip");
                    m_s_bg.spriteName = "info_hengbiao1";
                    m_s_bg.transform.localScale = new Vector3(-1f, 1f, 1f);
                    break;
            }
        }
    }
}
