/*
 * Two tests drive the booted game's team screens by clicks and typing on host, while a second
 * player, a PeerClient on game.tcpPort, creates the team and accepts, transfers or removes by
 * sending requests straight to the server. Each step waits with host.RunUntil on a label, window
 * or tip and passes host.Show() as the failure message, so a timeout prints the screen. memberRow
 * reads rows of TeamMumberWin, and teamCode, printedCode and countLines take codes from the lines
 * the server writes into game.serverLines, which is locked around every read. Both tests leave
 * this role without a team and back on MainUIWin.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// Team with two roles: Bob (a second player) leads "Bob Crew", a name this role cannot take;
        /// it finds the team by part of its name, applies, Bob accepts and hands it the lead with his
        /// printed code. As leader it makes Bob vice, removes him, accepts his new application in
        /// TeamApplyWin, donates diamonds and an item (only the diamonds count against the donations
        /// left), buys a ball with the team coins, renames the team, and hands the lead back
        /// (a wrong code first); then it leaves the team.
        /// </summary>
        [Fact]
        public void Job07TeamTwoRolesApplyMembersShopDonateRenameTransfer()
        {
            // The nick is needed below to pick this role out of Bob's apply list and the member
            // rows, so wait until login has filled it.
            Assert.True(host.RunUntil(() => !string.IsNullOrEmpty(labelText("MainUIWin/m_txt_nick")), 5), host.Show());
            string nick = labelText("MainUIWin/m_txt_nick");
            // The using block disposes Bob's connection at the end even when an assert throws
            // midway.
            using (PeerClient bob = new PeerClient(game.tcpPort))
            {
                bob.CreateRole("Bob");
                bob.Ask(new C2GSCreateTeamAsk("Bob Crew", "Hello", 1));

                host.Click("MainUIWin/m_btn_team");
                // The tabs start on the rank tab: only its page shows.
                Assert.True(host.RunUntil(() => host.Find("TeamRankUIWin") != null && host.Find("TeamSearchPop") == null, 5), host.Show());
                // A name another team holds is refused (905) and costs nothing.
                int rmbBefore = int.Parse(labelText("NavigationWin/m_txt_rmb"));
                host.Click(tabTitled("TeamWin/m_tab_grid_none", "m_team_tab_type_create"));
                host.Type("CreateTeamPop/m_input_name", "Bob Crew");
                host.Click("CreateTeamPop/m_btn_rmb");
                // The refusal shows the server's error text for HAS_TEAMNAME; waiting for
                // isSending to drop makes sure the request has finished before the checks below.
                Assert.True(host.RunUntil(() => host.Show().Contains(StaticDataModel.errorCodeVODic[ErrorCode.HAS_TEAMNAME]) && !Common.gServer.isSending, 5), host.Show());
                Assert.NotNull(host.Find("TeamWin/m_none"));
                Assert.Equal(rmbBefore.ToString(), labelText("NavigationWin/m_txt_rmb"));
                host.Click(tabTitled("TeamWin/m_tab_grid_none", "m_team_tab_type_search"));
                // The lowercase part "crew" still finds "Bob Crew", so the search does not need
                // the full name or its case.
                host.Type("TeamSearchPop/m_name_input", "crew");
                host.Click("TeamSearchPop/m_btn_search");
                Assert.True(host.RunUntil(() => labelText("TeamItem/m_txt_teamName") == "Bob Crew", 5), host.Show());
                host.Click("TeamItem");
                // The count reads 1 over 20 because Bob is the team's only member so far.
                Assert.True(host.RunUntil(() => labelText("SelfTeamInfoPop/m_txt_num") == "1/20", 5), host.Show());
                Assert.Equal("Bob", labelText("SelfTeamInfoPop/m_txt_leader_name"));
                host.Click("SelfTeamInfoPop/m_btn_apply");
                Assert.True(host.RunUntil(() => host.Show().Contains(Lang.Get("apply_team_tip")), 5), host.Show());
                host.Click("SelfTeamInfoPop/m_s_close");

                // Single throws unless exactly one application carries this role's nick, so a
                // repeated or missing application fails here.
                GS2CGetApplyListBack applications = (GS2CGetApplyListBack)bob.Ask(new C2GSGetApplyListAsk());
                long zedId = applications.applyList.Single(a => a.nickname == nick).roleId;
                bob.Ask(new C2GSInviteResultAsk(1, zedId));
                Assert.True(host.RunUntil(() => host.Show().Contains(Lang.Get("msg_handle_tip", "Bob", Lang.Get("msg_handle_state_1"))), 5), host.Show());
                // teamCode runs the ask and returns the code the server logs for Bob; Bob then
                // hands over the lead with it.
                string bobCode = teamCode("Bob", () => bob.Ask(new C2GSGetTransferCodeAsk()));
                bob.Ask(new C2GSTransferTeamLeaderAsk(zedId, bobCode));

                // Having a team now, going back from TeamWin lands on TeamInfoWin, where this role
                // shows as leader.
                host.Click("TeamWin/m_btn_back");
                Assert.True(host.RunUntil(() => labelText("TeamInfoWin/m_txt_name") == "Bob Crew" && labelText("TeamInfoWin/m_txt_zddz") == nick, 5), host.Show());
                Assert.NotNull(host.Find("TeamInfoWin/m_btn_manager"));
                Assert.Contains("2/5" + Lang.Get("m_ci_tip"), childLabels("TeamInfoWin/m_task_grid", "m_txt_jindu"));

                // Bob made vice, then removed.
                host.Click("TeamInfoWin/m_btn_mumber");
                Assert.True(host.RunUntil(() => labelText("TeamMumberWin/m_txt_count") == "2" && memberRow("Bob") != null, 5), host.Show());
                // Each row's m_btn_pop opens TeamMunberPop for that member; its actions need the
                // Alert confirmation clicked next.
                host.Click(memberRow("Bob").m_btn_pop);
                host.Click("TeamMunberPop/m_btn_setfdz");
                host.Click("Alert/m_btn_ok");
                // The vice role shows as the row's job sprite "fuduiz", and the sprite object must
                // be active.
                Assert.True(host.RunUntil(() => memberRow("Bob").m_s_job.gameObject.activeSelf && memberRow("Bob").m_s_job.spriteName == "fuduiz", 5), host.Show());
                host.Click(memberRow("Bob").m_btn_pop);
                // Once Bob is vice, the same button reads as m_team_fdz_tip_2.
                Assert.Equal(Lang.Get("m_team_fdz_tip_2"), labelText("TeamMunberPop/m_txt_setfdz"));
                host.Click("TeamMunberPop/m_btn_out");
                host.Click("Alert/m_btn_ok");
                Assert.True(host.RunUntil(() => labelText("TeamMumberWin/m_txt_count") == "1" && memberRow("Bob") == null, 5), host.Show());

                // Bob applies again; the leader sees it and accepts.
                long teamId = ((GS2CGetTeamByNameBack)bob.Ask(new C2GSGetTeamByNameAsk("Bob Crew"))).teamInfo[0].teamId;
                bob.Ask(new C2GSApplyTeamAsk(teamId));
                host.Click("TeamMumberWin/m_btn_back");
                Assert.True(host.RunUntil(() => host.Find("TeamInfoWin/m_btn_apply") != null, 5), host.Show());
                host.Click("TeamInfoWin/m_btn_apply");
                Assert.True(host.RunUntil(() => labelText("TeamApplyItem/m_txt_nick") == "Bob", 5), host.Show());
                host.Click("TeamApplyItem/m_btn_ok");
                // Accepting removes the item's ok button, which marks the application as handled.
                Assert.True(host.RunUntil(() => host.Find("TeamApplyItem/m_btn_ok") == null, 5), host.Show());
                host.Click("TeamApplyWin/m_btn_back");
                Assert.True(host.RunUntil(() => labelText("TeamInfoWin/m_txt_cysl") == "2", 5), host.Show());

                // A diamond donation gives team coins, which buy a ball in the team shop.
                int rmb = int.Parse(labelText("NavigationWin/m_txt_rmb"));
                host.Click("TeamInfoWin/m_btn_donate");
                // The diamond donation costs 68, and the team coins it gives also read 68.
                Assert.True(host.RunUntil(() => labelText("TeamDonateUIWin/m_zuan_cost") == "68", 5), host.Show());
                host.Click("TeamDonateUIWin/m_btn_rmb");
                host.Click("Alert/m_btn_ok");
                Assert.True(host.RunUntil(() => labelText("TeamDonateUIWin/m_txt_gxb") == "68", 5), host.Show());
                // For example 1000 diamonds before the donation leave 932.
                Assert.Equal((rmb - 68).ToString(), labelText("NavigationWin/m_txt_rmb"));
                // An item's contribution (the Gold Shard, 100) leaves the diamond donations left as they were.
                host.Click("TeamDonateUIWin/m_btn_item");
                Assert.True(host.RunUntil(() => host.Find("ItemDonatePop") != null && host.Find("ItemDonatePop").GetComponentsInChildren<DomateItemListItem>().Any(i => i.vo != null && i.vo.localvo.name == "Gold Shard"), 5), host.Show());
                host.Click(host.Find("ItemDonatePop").GetComponentsInChildren<DomateItemListItem>().First(i => i.vo != null && i.vo.localvo.name == "Gold Shard").gameObject);
                host.Click("ItemDonatePop/m_btn_donate");
                // The Gold Shard adds 100 to the 68 from diamonds, so the coins read 168; the pop
                // closes and no request may still be pending.
                Assert.True(host.RunUntil(() => labelText("TeamDonateUIWin/m_txt_gxb") == "168" && host.Find("ItemDonatePop") == null && !Common.gServer.isSending, 5), host.Show());
                // After one diamond donation the tip shows 4 left, and the item donation did not
                // lower it.
                Assert.Equal(Lang.Get("m_donate_left_tip_1", 4), labelText("TeamDonateUIWin/m_txt_rmb_tip"));
                host.Click("TeamDonateUIWin/m_btn_back");
                host.Click("TeamInfoWin/m_btn_store");
                Assert.True(host.RunUntil(() => labelText("TeamStoreUIWin/m_txt_exp") == "168", 5), host.Show());
                host.Click(tabTitled("TeamStoreUIWin/m_tab_grid", "tab_role_tip"));
                Assert.Equal("Red Ball", labelText("TeamStoreRoleItem/m_txt_name"));
                host.Click("TeamStoreRoleItem/m_btn_buy");
                host.Click("Alert/m_btn_ok");
                // The Red Ball costs 50 coins, 168 falling to 118, and its buy button goes away
                // once bought.
                Assert.True(host.RunUntil(() => labelText("TeamStoreUIWin/m_txt_exp") == "118" && host.Find("TeamStoreRoleItem/m_btn_buy") == null, 5), host.Show());
                host.Click("TeamStoreUIWin/m_btn_back");

                // Rename.
                Assert.True(host.RunUntil(() => host.Find("TeamInfoWin/m_btn_manager") != null, 5), host.Show());
                host.Click("TeamInfoWin/m_btn_manager");
                host.Click("TeamMangerPOP/m_btn_changename");
                host.Type("ChangeTeamNickPop/m_input_nick", "Zed Crew");
                host.Click("ChangeTeamNickPop/m_btn_ok");
                host.Click("Alert/m_btn_ok");
                Assert.True(host.RunUntil(() => labelText("TeamInfoWin/m_txt_name") == "Zed Crew", 5), host.Show());
                // Renaming costs 500 diamonds on top of the earlier 68, so 1000 would fall to 432.
                Assert.Equal((rmb - 68 - 500).ToString(), labelText("NavigationWin/m_txt_rmb"));
                host.Click("TeamMangerPOP/m_btn_close");

                // The day's contribution, most first; then the lead back to Bob: a wrong code is
                // refused, the printed one taken.
                host.Click("TeamInfoWin/m_btn_mumber");
                Assert.True(host.RunUntil(() => memberRow("Bob") != null, 5), host.Show());
                host.Click(tabTitled("TeamMumberWin/m_tab_grid", "m_mumber_tab_day"));
                // On the day tab this role's row shows all 168 of its contribution and, being
                // highest, the first place sprite.
                Assert.True(host.RunUntil(() => memberRow(nick) != null && memberRow(nick).m_txt_gx.text == "168", 5), host.Show());
                Assert.Equal("rank_1", memberRow(nick).m_s_rank_bg.spriteName);
                host.Click(memberRow("Bob").m_btn_pop);
                host.Click("TeamMunberPop/m_btn_zrhz");
                // The code is logged under this role's nick because it is the leader asking to
                // transfer.
                string code = teamCode(nick, () => host.Click("TranfserCodePop/m_btn_get"));
                host.Type("TranfserCodePop/m_input_code", "0000");
                host.Click("TranfserCodePop/m_btn_ok");
                // The wrong code is refused with CODE_ERROR's text and the pop stays open for the
                // next try.
                Assert.True(host.RunUntil(() => host.Show().Contains(StaticDataModel.errorCodeVODic[ErrorCode.CODE_ERROR]), 5), host.Show());
                host.Type("TranfserCodePop/m_input_code", code);
                host.Click("TranfserCodePop/m_btn_ok");
                // After the transfer the pop closes and Bob's row carries the leader sprite
                // "duizhang".
                Assert.True(host.RunUntil(() => host.Find("TranfserCodePop") == null && memberRow("Bob") != null && memberRow("Bob").m_s_job.spriteName == "duizhang", 5), host.Show());
                host.Click("TeamMumberWin/m_btn_back");
                // Back on TeamInfoWin as a plain member, the quit button replaces the leader's
                // manager button.
                Assert.True(host.RunUntil(() => labelText("TeamInfoWin/m_txt_zddz") == "Bob" && host.Find("TeamInfoWin/m_btn_quit") != null, 5), host.Show());

                // Quitting also asks for the Alert confirmation before the role is out of the
                // team.
                host.Click("TeamInfoWin/m_btn_quit");
                host.Click("Alert/m_btn_ok");
                Assert.True(host.RunUntil(() => host.Find("TeamWin/m_none") != null, 5), host.Show());
                host.Click("TeamWin/m_btn_back");
                Assert.True(host.RunUntil(() => host.Find("MainUIWin") != null && host.Find("TeamWin") == null, 5), host.Show());
            }
        }

        /// <summary>
        /// A removed member is told: Fay takes this role into her team and removes it while it
        /// looks at TeamInfoWin, which gives way to TeamWin's no-team tabs.
        /// </summary>
        [Fact]
        public void Job07TeamRemovedMemberIsTakenBackToTeamWin()
        {
            Assert.True(host.RunUntil(() => !string.IsNullOrEmpty(labelText("MainUIWin/m_txt_nick")), 5), host.Show());
            string nick = labelText("MainUIWin/m_txt_nick");
            using (PeerClient fay = new PeerClient(game.tcpPort))
            {
                fay.CreateRole("Fay");
                // Fay creates her team before this role opens TeamWin, so the rank list can show
                // it.
                fay.Ask(new C2GSCreateTeamAsk("Fay Band", "Hi", 1));
                host.Click("MainUIWin/m_btn_team");
                Assert.True(host.RunUntil(() => host.Find("TeamRankUIWin") != null && host.Find("TeamRankUIWin").GetComponentsInChildren<TeamItem>().Any(t => t.m_txt_teamName.text == "Fay Band"), 5), host.Show());
                host.Click(host.Find("TeamRankUIWin").GetComponentsInChildren<TeamItem>().First(t => t.m_txt_teamName.text == "Fay Band").m_btn_apply);
                // Waiting until no request is pending ensures the application reached the server
                // before Fay reads her list.
                Assert.True(host.RunUntil(() => host.Show().Contains(Lang.Get("apply_team_tip")) && !Common.gServer.isSending, 5), host.Show());
                long roleId = ((GS2CGetApplyListBack)fay.Ask(new C2GSGetApplyListAsk())).applyList.Single(a => a.nickname == nick).roleId;
                fay.Ask(new C2GSInviteResultAsk(1, roleId));
                Assert.True(host.RunUntil(() => host.Show().Contains(Lang.Get("msg_handle_tip", "Fay", Lang.Get("msg_handle_state_1"))), 5), host.Show());
                host.Click("TeamWin/m_btn_back");
                // The role must be on TeamInfoWin, with nothing pending, when Fay's removal
                // arrives.
                Assert.True(host.RunUntil(() => labelText("TeamInfoWin/m_txt_name") == "Fay Band" && !Common.gServer.isSending, 5), host.Show());

                // Nothing is clicked here: the removal Fay sends alone must move this client from
                // TeamInfoWin to TeamWin.
                fay.Ask(new C2GSRemoveTeamAsk(roleId));
                Assert.True(host.RunUntil(() => host.Find("TeamWin/m_none") != null && host.Find("TeamInfoWin") == null, 5), host.Show());
                host.Click("TeamWin/m_btn_back");
                Assert.True(host.RunUntil(() => host.Find("MainUIWin") != null && host.Find("TeamWin") == null, 5), host.Show());
            }
        }

        /// <summary>The row of TeamMumberWin for the member nick, null for none.</summary>
        TeamMumberItem memberRow(string nick)
        {
            // Returns null when the member window is closed, so callers can poll it inside
            // RunUntil.
            GameObject win = host.Find("TeamMumberWin");
            // FirstOrDefault gives the first row whose nick label matches exactly, or null when no
            // row does.
            return win == null ? null : win.GetComponentsInChildren<TeamMumberItem>().FirstOrDefault(item => item.m_txt_nick.text == nick);
        }

        /// <summary>The team code the stand-in prints for nick after ask (the code goes by text message on the real server).</summary>
        string teamCode(string nick, System.Action ask)
        {
            // The trailing space keeps one nick's prefix from matching a longer nick that begins
            // with it; the code is whatever follows the prefix on the line.
            return printedCode("team code " + nick + " ", ask);
        }

        /// <summary>The code the stand-in prints after ask on a line starting with prefix.</summary>
        string printedCode(string prefix, System.Action ask)
        {
            // Counting matching lines before the ask lets an older code logged for the same nick
            // be told apart from the new one.
            int before = countLines(prefix);
            ask();
            // Waits up to five seconds for at least one new matching line; the test fails with the
            // screen if none comes.
            Assert.True(host.RunUntil(() => countLines(prefix) > before, 5), host.Show());
            lock (game.serverLines)
            {
                // Last takes the newest matching line, which is the one the ask produced.
                return game.serverLines.Last(line => line.StartsWith(prefix)).Substring(prefix.Length);
            }
        }

        /// <summary>
        /// Counts lines starting with prefix under the same lock that guards every read of
        /// serverLines.
        /// </summary>
        int countLines(string prefix)
        {
            lock (game.serverLines)
            {
                return game.serverLines.Count(line => line.StartsWith(prefix));
            }
        }
    }
}
