using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// Ranks: the own role in the season list and in the level list. Mail: the welcome mail
        /// opened, its coins taken (NavigationWin's coins rise), deleted, the list left empty.
        /// </summary>
        [Fact]
        public void Job06RanksListOwnRoleMailWelcomeTakenAndDeleted()
        {
            host.Click("MainUIWin/m_btn_phb");
            Assert.True(host.RunUntil(() => rankPlace("RankSeasonWin/m_grid_list", "Zed") > 0, 5), host.Show());
            Assert.Equal(Lang.Get("m_txt_rank_tip", rankPlace("RankSeasonWin/m_grid_list", "Zed")), labelText("RankSeasonWin/m_txt_self_rank"));

            host.Click("RankSeasonWin/m_btn_other");
            Assert.True(host.RunUntil(() => rankPlace("RankUIWin/m_rank_grid", "Zed") > 0, 5), host.Show());
            // The level list counts levels as NavigationWin shows the own one.
            Transform row = host.Find("RankUIWin/m_rank_grid").transform.GetChild(rankPlace("RankUIWin/m_rank_grid", "Zed") - 1);
            Assert.Equal(labelText("NavigationWin/m_txt_lv"), row.Find("m_txt_count").GetComponent<UILabel>().text);
            Assert.Equal(Lang.Get("role_state_1"), row.Find("m_txt_state").GetComponent<UILabel>().text);
            host.Click("RankUIWin/m_btn_back");
            Assert.True(host.RunUntil(() => host.Find("RankSeasonWin") != null && host.Find("RankUIWin") == null, 5), host.Show());
            host.Click("RankSeasonWin/m_btn_back");
            Assert.True(host.RunUntil(() => host.Find("MainUIWin") != null && host.Find("RankSeasonWin") == null, 5), host.Show());

            long coins = long.Parse(labelText("NavigationWin/m_txt_coin"));
            host.Click("MainUIWin/m_btn_mail");
            Assert.True(host.RunUntil(() => labelText("MailItem/m_txt_title") == "Welcome", 5), host.Show());
            Assert.Equal("1/50", labelText("MailWin/m_txt_num"));

            host.Click("MailWin/m_grid_list/MailItem");
            Assert.True(host.RunUntil(() => labelText("MailInfoPop/m_txt_title") == "Welcome", 5), host.Show());
            Assert.Equal("x500", labelText("m_fujin_list/RewardItem/m_txt_num_s"));
            host.Click("MailInfoPop/m_btn_get");
            Assert.True(host.RunUntil(() => labelText("NavigationWin/m_txt_coin") == (coins + 500).ToString() && host.Find("MailInfoPop") == null, 5), host.Show());

            // Taken: the mail shows close instead of take, and deletes with no question.
            host.Click("MailWin/m_grid_list/MailItem");
            Assert.True(host.RunUntil(() => host.Find("MailInfoPop/m_btn_get") == null, 5), host.Show());
            Assert.NotNull(host.Find("MailInfoPop/m_btn_close"));
            host.Click("MailInfoPop/m_btn_del");
            Assert.True(host.RunUntil(() => labelText("MailWin/m_txt_num") == "0/50" && host.Find("MailInfoPop") == null, 5), host.Show());
            Assert.Null(host.Find("MailItem"));

            host.Click("MailWin/m_btn_back");
            Assert.True(host.RunUntil(() => host.Find("MainUIWin") != null && host.Find("MailWin") == null, 5), host.Show());
        }

        /// <summary>
        /// Mail: a row ticked in delete mode while another mail is deleted from MailInfoPop is no
        /// longer ticked, as no id is kept for it. The stand-in holds one mail a role, so the two
        /// come as a list reply that GameServer delivers.
        /// </summary>
        [Fact]
        public void Job06bMailTickClearedWhenAnotherMailIsDeleted()
        {
            host.Click("MainUIWin/m_btn_mail");
            // The window kept its last count: the stand-in's empty list is waited for.
            Assert.True(host.RunUntil(() => !Common.gServer.isSending && labelText("MailWin/m_txt_num") == "0/50", 5), host.Show());
            List<StMailList> mails = new List<StMailList>();
            mails.Add(new StMailList(9001, "Ticked", 1, 0, 0, "1700000000"));
            mails.Add(new StMailList(9002, "Other", 1, 0, 0, "1700000000"));
            RuleFacade.Deliver(1701, 0, new GS2CGetMailListBack(mails, 50, 0, 0));
            Assert.Equal("2/50", labelText("MailWin/m_txt_num"));

            host.Click("MailWin/m_btn_del");
            host.Click("MailItem/m_btn_select");
            Assert.True(host.RunUntil(() => host.Find("MailItem/m_s_select") != null, 5), host.Show());
            // MailInfoPop's delete of the other mail.
            (Common.facade.RetrieveModel(MailModel.NAME) as MailModel).DoDeleteMailAsk(new List<long> { 9002 });
            Assert.True(host.RunUntil(() => labelText("MailWin/m_txt_num") == "1/50", 5), host.Show());

            host.Click("MailWin/m_btn_del");
            Assert.True(host.RunUntil(() => host.Find("MailItem/m_btn_select") != null, 5), host.Show());
            Assert.Null(host.Find("MailItem/m_s_select"));
            host.Click("MailWin/m_btn_back");
            Assert.True(host.RunUntil(() => host.Find("MainUIWin") != null && host.Find("MailWin") == null, 5), host.Show());
        }
    }
}
