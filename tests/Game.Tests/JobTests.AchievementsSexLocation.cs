using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// Sex and location switched on the profile tab are kept (switched twice, back as they were).
        /// After the solo battle, the only one so far, the card counts it (played, best place, won);
        /// the achievement "Win 1 battle" is reached; taking it pays its
        /// coins and opens SharePop with its share text and the share coins; sharing pays them
        /// once (a second share that day pays nothing); the chain goes on to "Win 10 battles".
        /// </summary>
        [Fact]
        public void Job09TakeAchievementRewardAndShareIt()
        {
            InfoModel info = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;
            host.Click("MainUIWin/m_btn_info");
            Assert.True(host.RunUntil(() => labelText("GrxxUIWin/m_txt_name") == info.selfRoleVO.nick, 5), host.Show());
            Assert.Equal(new[] { "1", "1", "1" }, new[] { labelText("GrxxUIWin/m_txt_times"), labelText("GrxxUIWin/m_txt_rank"), labelText("GrxxUIWin/m_txt_gjcs") });
            sexAndLocation();
            sexAndLocation();
            host.Click(tabTitled("InfoUIWin/m_tab_grid", "cjxx_tip"));
            Assert.True(host.RunUntil(() => achievement(1) != null && achievement(1).m_txt_jindu.text == "1/1", 5), host.Show());
            long coin = info.selfRoleVO.coin;
            host.Click(achievement(1).m_btn_get);
            Assert.True(host.RunUntil(() => labelText("SharePop/m_txt_desc") == "I won my first ball battle!", 5), host.Show());
            Assert.Equal("100", labelText("SharePop/m_share_coin_go/m_share_coin_txt"));
            Assert.True(host.RunUntil(() => labelText("NavigationWin/m_txt_coin") == MyTools.NumFormat(coin + 100), 5), host.Show());
            Assert.True(host.RunUntil(() => achievement(2) != null && achievement(2).m_txt_jindu.text == "1/10", 5), host.Show());

            host.Click("SharePop/m_btn_ok");
            Assert.True(host.RunUntil(() => host.Show().Contains(Lang.Get("m_share_succ", 100)), 5), host.Show());
            Assert.True(host.RunUntil(() => labelText("NavigationWin/m_txt_coin") == MyTools.NumFormat(coin + 200), 5), host.Show());
            host.Click("SharePop/m_btn_ok");
            Assert.True(host.RunUntil(() => host.Show().Contains(Lang.Get("m_share_succ", 0)), 5), host.Show());
            Assert.Equal(MyTools.NumFormat(coin + 200), labelText("NavigationWin/m_txt_coin"));
            host.Click("SharePop/m_btn_cancel");
            host.Click("InfoUIWin/m_btn_back");
            Assert.True(host.RunUntil(() => labelText("MainUIWin/m_txt_nick") == info.selfRoleVO.nick && host.Find("InfoUIWin") == null && host.Find("SharePop") == null && !Common.gServer.isSending, 5), host.Show());
        }

        /// <summary>From the profile tab: sex and location shown or hidden, switched, kept after InfoUIWin opens again.</summary>
        void sexAndLocation()
        {
            bool man = host.Find("GrxxUIWin/m_s_man") != null;
            bool hidden = host.Find("GrxxUIWin/m_s_showIP") != null;
            host.Click("GrxxUIWin/m_btn_sex");
            host.Click("GrxxUIWin/m_btn_showIp");
            Assert.True(host.RunUntil(() => !Common.gServer.isSending, 5), host.Show());
            host.Click("InfoUIWin/m_btn_back");
            Assert.True(host.RunUntil(() => host.Find("MainUIWin/m_btn_info") != null && !Common.gServer.isSending, 5), host.Show());
            host.Click("MainUIWin/m_btn_info");
            Assert.True(host.RunUntil(() => host.Find("GrxxUIWin/m_s_man") == null == man && host.Find("GrxxUIWin/m_s_woman") != null == man, 5), host.Show());
            Assert.Equal(!hidden, host.Find("GrxxUIWin/m_s_showIP") != null);
        }

        /// <summary>The open achievement row of id, or null.</summary>
        AchievementItem achievement(int id)
        {
            GameObject win = host.Find("AchievementUIWin");
            if (win == null)
            {
                return null;
            }
            foreach (AchievementItem item in win.GetComponentsInChildren<AchievementItem>())
            {
                if (item.vo != null && ((AchievementVO)item.vo).id == id)
                {
                    return item;
                }
            }
            return null;
        }
    }
}
