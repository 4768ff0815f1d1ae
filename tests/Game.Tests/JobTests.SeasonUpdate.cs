using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// Season: the ranks window's season title and season info popups; a solo battle, quit at
        /// once, gives 10 season points, which SeasonJifenShow shows over the result; the ranks
        /// window and the own profile's season tab then count them; the popup closes by itself.
        /// </summary>
        [Fact]
        public void Job15SeasonScoreShownAfterBattle()
        {
            host.Click("MainUIWin/m_btn_phb");
            Assert.True(host.RunUntil(() => rankPlace("RankSeasonWin/m_grid_list", "Zed") > 0, 5), host.Show());
            int before = int.Parse(labelText("RankSeasonWin/m_txt_self_jifen"));
            host.Click("RankSeasonWin/m_btn_cur");
            Assert.Equal(StaticDataModel.mStaticSeasonDic[1].desc, labelText("CurSeasonInfoPop/m_txt_cur_info"));
            host.Click("CurSeasonInfoPop/m_btn_close");
            host.Click("RankSeasonWin/m_btn_info");
            Assert.True(host.RunUntil(() => host.Find("SeasonInfoPop/m_info_layer").transform.childCount == 1, 5), host.Show());
            host.Click("SeasonInfoPop/m_btn_close");
            Assert.True(host.RunUntil(() => host.Find("SeasonInfoPop") == null && host.Find("CurSeasonInfoPop") == null, 5), host.Show());
            host.Click("RankSeasonWin/m_btn_back");
            Assert.True(host.RunUntil(() => host.Find("MainUIWin") != null && host.Find("RankSeasonWin") == null, 5), host.Show());

            host.Click("MainUIWin/m_btn_xsf");
            // Quit once the first frame shows (a request before it counts as a lost link).
            Assert.True(host.RunUntil(() => !string.IsNullOrEmpty(labelText("GameViewWin/m_txt_weight")), 10), host.Show());
            // Not the session's first battle (Job09's was): its food and thorns show all the same.
            Assert.True(host.RunUntil(() => host.Show().Contains("m_s_food [on]") && host.Show().Contains("m_s_circle [on]"), 5), host.Show());
            host.Click("GameViewWin/m_btn_quit");
            Assert.True(host.RunUntil(() => host.Find("Alert/m_btn_ok") != null, 5), host.Show());
            host.Click("Alert/m_btn_ok");
            string after = (before + 10).ToString();
            Assert.True(host.RunUntil(() => labelText("SeasonJifenShow/m_txt_jifen") == after && host.Find("BattleOverWin") != null, 10), host.Show());
            host.Click("BattleOverWin/m_btn_back");
            Assert.True(host.RunUntil(() => host.Find("BattleOverWin") == null && host.Find("MainUIWin") != null, 10), host.Show());

            host.Click("MainUIWin/m_btn_phb");
            Assert.True(host.RunUntil(() => labelText("RankSeasonWin/m_txt_self_jifen") == after, 5), host.Show());
            host.Click(host.Find("RankSeasonWin/m_grid_list").transform.GetChild(rankPlace("RankSeasonWin/m_grid_list", "Zed") - 1).gameObject);
            Assert.True(host.RunUntil(() => labelText("RankRoleInfoPop/m_txt_name") == "Zed", 5), host.Show());
            host.Click(tabTitled("SocialUIWin/m_tab_grid", "m_social_season_tip"));
            Assert.True(host.RunUntil(() => labelText("BattleInfoPop/m_grid_list/SeasonItem/m_txt_jifen") == after, 5), host.Show());
            host.Click("SocialUIWin/m_btn_close");
            host.Click("RankSeasonWin/m_btn_back");
            Assert.True(host.RunUntil(() => host.Find("MainUIWin") != null && host.Find("RankSeasonWin") == null && host.Find("SocialUIWin") == null, 5), host.Show());
            // SeasonJifenShow stays five seconds.
            Assert.True(host.RunUntil(() => host.Find("SeasonJifenShow") == null, 6), host.Show());
        }
    }
}
