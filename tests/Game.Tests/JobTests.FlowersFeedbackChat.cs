using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// Flowers: Bob buys flowers in the store and sends this role one; ReceiveFlowerPop slides
        /// in with his name and opens his card, which has a team tab for his team; this role's own
        /// card counts the flower as ten likes, offers the add slot on its photos, and its like
        /// button opens FlowerPop listing Bob as the sender; the flower rank lists Bob with one.
        /// From his row, his card's FlowerPop asks to buy flowers when none are owned, the store's
        /// flower row sells one, and sent it counts ten likes on his card.
        /// </summary>
        [Fact]
        public void Job17FlowersReceivedRankedBoughtAndSentBack()
        {
            string nick = labelText("MainUIWin/m_txt_nick");
            using (PeerClient bob = new PeerClient(game.tcpPort))
            {
                bob.CreateRole("Flo");
                bob.Ask(new C2GSBuyItemShopAsk(4, 2));
                long zedId = roleIdOf(bob, nick);
                bob.Ask(new C2GSCreateTeamAsk("Bloom", "Hello", 1));
                bob.Ask(new C2GSSendFlowerAsk(zedId, 1));
                Assert.True(host.RunUntil(() => labelText("ReceiveFlowerPop/m_txt_name") == "Flo", 5), host.Show());
                // The tip opens the sender's card, which has a team tab for his team.
                host.Click("ReceiveFlowerPop/m_btn_close");
                Assert.True(host.RunUntil(() => labelText("RankRoleInfoPop/m_txt_name") == "Flo", 5), host.Show());
                Assert.NotNull(tabTitled("SocialUIWin/m_tab_grid", "m_social_team_tip"));
                host.Click("SocialUIWin/m_btn_close");
                Assert.True(host.RunUntil(() => host.Find("SocialUIWin") == null && host.Find("ReceiveFlowerPop") == null, 5), host.Show());

                host.Click("NavigationWin/m_btn_info");
                Assert.True(host.RunUntil(() => labelText("RankRoleInfoPop/m_txt_zan") == "10", 5), host.Show());
                // The own card's photo row and Photos tab offer the add slot.
                Assert.NotNull(host.Find("RankRoleInfoPop/m_grid_photo/PhotoItem"));
                host.Click(tabTitled("SocialUIWin/m_tab_grid", "m_social_photo_tip"));
                Assert.True(host.RunUntil(() => host.Find("PhotoAlbumUIWin/m_head_grid/PhotoItem") != null, 5), host.Show());
                host.Click(tabTitled("SocialUIWin/m_tab_grid", "m_social_info_tip"));
                Assert.True(host.RunUntil(() => host.Find("RankRoleInfoPop/m_btn_zan") != null, 5), host.Show());
                host.Click("RankRoleInfoPop/m_btn_zan");
                Assert.True(host.RunUntil(() => labelText("SendFromPop/m_grid_list/SendFromItem/m_txt_name") == "Flo", 5), host.Show());
                Assert.Equal("x1", labelText("SendFromPop/m_grid_list/SendFromItem/m_txt_num"));
                host.Click("FlowerPop/m_btn_close_all");
                host.Click("SocialUIWin/m_btn_close");
                Assert.True(host.RunUntil(() => host.Find("SocialUIWin") == null && host.Find("FlowerPop") == null, 5), host.Show());

                flowerRankWithBobFirst();
                Assert.Equal("x1", labelText("ZanRankUIWin/m_rank_grid/FlowerRankItem/m_txt_count"));

                // Bob's row opens his card: liked, then the like button opens FlowerPop's send tab;
                // with no flowers the send asks to buy, and the store's flower row sells one.
                host.Click("ZanRankUIWin/m_rank_grid/FlowerRankItem");
                Assert.True(host.RunUntil(() => labelText("RankRoleInfoPop/m_txt_name") == "Flo", 5), host.Show());
                host.Click("RankRoleInfoPop/m_btn_zan");
                Assert.True(host.RunUntil(() => labelText("RankRoleInfoPop/m_txt_zan") == "1", 5), host.Show());
                host.Click("RankRoleInfoPop/m_btn_zan");
                Assert.True(host.RunUntil(() => labelText("SendFlowerPop/m_txt_sendnum") == "0/0", 5), host.Show());
                host.Click("SendFlowerPop/m_btn_send");
                host.Click("Alert/m_btn_ok");
                Assert.True(host.RunUntil(() => host.Find("StoreUIWin/m_list_grid_dj") != null && host.Find("SocialUIWin") == null, 5), host.Show());
                GameObject flowerRow = null;
                Assert.True(host.RunUntil(() => (flowerRow = rowNamed("StoreUIWin/m_list_grid_dj", "Flower")) != null, 5), host.Show());
                host.Click(flowerRow);
                host.Click("StoreUIWin/m_btn_buy_dj");
                Assert.True(host.RunUntil(() => labelText("StoreUIWin/m_txt_dj_num") == "1", 5), host.Show());
                host.Click("StoreUIWin/m_btn_back");
                Assert.True(host.RunUntil(() => host.Find("MainUIWin/m_btn_phb") != null && host.Find("StoreUIWin") == null, 5), host.Show());

                // Back on Bob's card, liked already, the like button opens the send tab: one sent.
                flowerRankWithBobFirst();
                host.Click("ZanRankUIWin/m_rank_grid/FlowerRankItem");
                Assert.True(host.RunUntil(() => labelText("RankRoleInfoPop/m_txt_zan") == "1", 5), host.Show());
                host.Click("RankRoleInfoPop/m_btn_zan");
                Assert.True(host.RunUntil(() => labelText("SendFlowerPop/m_txt_sendnum") == "1/1", 5), host.Show());
                host.Click("SendFlowerPop/m_btn_send");
                Assert.True(host.RunUntil(() => labelText("SendFlowerPop/m_txt_sendnum") == "0/0" && labelText("SendFlowerPop/m_txt_curnum") == "11", 5), host.Show());
                Assert.Contains(Lang.Get("m_flower_send_succ"), host.Show());
                host.Click("FlowerPop/m_btn_close_all");
                host.Click("SocialUIWin/m_btn_close");
                Assert.True(host.RunUntil(() => host.Find("SocialUIWin") == null && host.Find("FlowerPop") == null, 5), host.Show());
                host.Click("ZanRankUIWin/m_btn_back");
                Assert.True(host.RunUntil(() => host.Find("RankSeasonWin") != null && host.Find("ZanRankUIWin") == null, 5), host.Show());
                host.Click("RankSeasonWin/m_btn_back");
                Assert.True(host.RunUntil(() => host.Find("MainUIWin") != null && host.Find("RankSeasonWin") == null, 5), host.Show());
            }
        }

        /// <summary>
        /// Mail: feedback typed and sent reaches the stand-in and counts one of three; the votes
        /// tab, marked until opened, lists the poll: after Bob voted for the second option, this
        /// role votes for the first and the poll shows each option's share.
        /// </summary>
        [Fact]
        public void Job18MailFeedbackSentAndVoteCounted()
        {
            using (PeerClient bob = new PeerClient(game.tcpPort))
            {
                bob.CreateRole("Moe");
                bob.Ask(new C2GSVoteResultAsk(1, 1));
                host.Click("MainUIWin/m_btn_mail");
                Assert.True(host.RunUntil(() => labelText("MailWin/m_txt_num") != null && labelText("MailWin/m_txt_num").EndsWith("/50"), 5), host.Show());
                // The poll not yet opened marks the votes tab (state bit 21).
                Assert.NotNull(host.Find("MailWin/m_msg_vote"));
                host.Click("MailWin/m_btn_yjfk");
                Assert.True(host.RunUntil(() => labelText("SendMailPop/m_txt_tip") == Lang.Get("m_send_to_gm_num_tip", 3, 0, 3), 5), host.Show());
                host.Type("SendMailPop/m_input_msg", "More maps please");
                host.Click("SendMailPop/m_btn_send");
                Assert.True(host.RunUntil(() => host.Find("Alert/m_btn_ok") != null, 5), host.Show());
                host.Click("Alert/m_btn_ok");
                Assert.True(host.RunUntil(() => host.Find("SendMailPop") == null, 5), host.Show());
                Assert.True(serverLine(l => l.StartsWith("feedback ") && l.EndsWith("content=More maps please")));
                host.Click("MailWin/m_btn_yjfk");
                Assert.True(host.RunUntil(() => labelText("SendMailPop/m_txt_tip") == Lang.Get("m_send_to_gm_num_tip", 3, 1, 3), 5), host.Show());
                host.Click("SendMailPop/m_btn_close");

                host.Click(tabTitled("MailWin/m_grid_tab", "m_vote_tip"));
                Assert.True(host.RunUntil(() => labelText("VoteItem/m_txt_title") == "Next mode" && host.Find("MailWin/m_msg_vote") == null, 5), host.Show());
                host.Click("VoteItem");
                Assert.True(host.RunUntil(() => childLabels("VoteInfoPop/m_opt_grid", "m_txt_content").Count == 3, 5), host.Show());
                host.Click("VoteInfoPop/m_opt_grid/VoteOptItem");
                host.Click("VoteInfoPop/m_btn_vote");
                Assert.True(host.RunUntil(() => host.Find("VoteInfoPop") == null && labelText("VoteItem/m_txt_votecontent") == "Due...", 5), host.Show());
                host.Click("VoteItem");
                Assert.True(host.RunUntil(() => childLabels("VoteInfoPop/m_opt_grid", "m_txt_voted").Count == 3, 5), host.Show());
                Assert.Equal(new[] { "50%", "50%", "0%" }, childLabels("VoteInfoPop/m_opt_grid", "m_txt_voted"));
                host.Click("VoteInfoPop/m_btn_close");
                host.Click("MailWin/m_btn_back");
                Assert.True(host.RunUntil(() => host.Find("MainUIWin") != null && host.Find("MailWin") == null, 5), host.Show());
            }
        }

        /// <summary>
        /// Chat and notices: on the private tab, a line Bob sends this role shows at once under
        /// his name; the system notice, flagged in a reply's state (bit 19), opens SendNoticePop,
        /// and flagged again after that answer, is asked and shown again.
        /// </summary>
        [Fact]
        public void Job19PrivateLineLiveAndSystemNoticeAskedAgain()
        {
            string nick = labelText("MainUIWin/m_txt_nick");
            using (PeerClient bob = new PeerClient(game.tcpPort))
            {
                bob.CreateRole("Pam");
                host.Click("MainUIWin/m_btn_chat");
                Assert.True(host.RunUntil(() => host.Find("ChatUIWin/m_btn_pm") != null, 5), host.Show());
                host.Click("ChatUIWin/m_btn_pm");
                host.RunFor(0.3f);
                bob.Ask(new C2GSSendPrivateChatAsk(roleIdOf(bob, nick), "Psst, Zed"));
                Assert.True(host.RunUntil(() => childLabels("ChatUIWin/m_table_list", "m_txt_info").Contains("Psst, Zed"), 5), host.Show());
                Assert.Contains("Pam", childLabels("ChatUIWin/m_table_list", "m_txt_name"));
                host.Click("ChatUIWin/m_btn_close");
                Assert.True(host.RunUntil(() => host.Find("ChatUIWin") == null && host.Find("MainUIWin/m_btn_chat") != null, 5), host.Show());
            }

            for (int i = 0; i < 2; i++)
            {
                Common.facade.SendNotification("game_playerinfo_state_change", 1 << 19);
                Assert.True(host.RunUntil(() => labelText("SendNoticePop/m_txt_desc") == "The stand-in server is up. Be kind in chat.", 5), host.Show());
                host.Click("SendNoticePop/m_btn_close");
                Assert.True(host.RunUntil(() => host.Find("SendNoticePop") == null, 5), host.Show());
            }
        }

        /// <summary>From MainUIWin, the ranks' like button and the flower tab, until Bob's row is the first.</summary>
        void flowerRankWithBobFirst()
        {
            host.Click("MainUIWin/m_btn_phb");
            Assert.True(host.RunUntil(() => host.Find("RankSeasonWin/m_btn_zan") != null, 5), host.Show());
            host.Click("RankSeasonWin/m_btn_zan");
            Assert.True(host.RunUntil(() => host.Find("ZanRankUIWin/m_tab_grid") != null, 5), host.Show());
            host.Click(tabTitled("ZanRankUIWin/m_tab_grid", "m_flower_tab_thb_tip"));
            Assert.True(host.RunUntil(() => rankPlace("ZanRankUIWin/m_rank_grid", "Flo") == 1, 5), host.Show());
        }

        /// <summary>The child of grid whose m_txt_name reads name, or null.</summary>
        GameObject rowNamed(string grid, string name)
        {
            foreach (Transform row in host.Find(grid).transform)
            {
                if (row.Find("m_txt_name").GetComponent<UILabel>().text == name)
                {
                    return row.gameObject;
                }
            }
            return null;
        }
    }
}
