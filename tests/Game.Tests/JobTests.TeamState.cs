using System.Linq;
using Xunit;

namespace Game.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// Team state bits: Dan (a second player) takes this role into his team; MainUIWin's team
        /// tip lights and TeamInfoWin tells it was taken in (9). Dan hands it the lead and Eve
        /// applies: TeamInfoWin tells of the new leader (22), its
        /// applications tip lights (10) and goes out once TeamApplyWin is opened. The role then
        /// dissolves the team and the main tip is out.
        /// </summary>
        [Fact]
        public void Job40StateTeamTipsForTheTakenMemberTheNewLeaderAndApplications()
        {
            string nick = labelText("MainUIWin/m_txt_nick");
            using (PeerClient dan = new PeerClient(game.tcpPort))
            using (PeerClient eve = new PeerClient(game.tcpPort))
            {
                dan.CreateRole("Dee");
                dan.Ask(new C2GSCreateTeamAsk("Dan Crew", "Hi", 1));
                long teamId = ((GS2CGetTeamByNameBack)dan.Ask(new C2GSGetTeamByNameAsk("Dan Crew"))).teamInfo[0].teamId;
                host.Click("MainUIWin/m_btn_team");
                // Dan's team in the rank list: its apply button.
                Assert.True(host.RunUntil(() => host.Find("TeamRankUIWin") != null && host.Find("TeamRankUIWin").GetComponentsInChildren<TeamItem>().Any(t => t.m_txt_teamName.text == "Dan Crew"), 5), host.Show());
                host.Click(host.Find("TeamRankUIWin").GetComponentsInChildren<TeamItem>().First(t => t.m_txt_teamName.text == "Dan Crew").m_btn_apply);
                Assert.True(host.RunUntil(() => host.Show().Contains(Lang.Get("apply_team_tip")), 5), host.Show());
                host.Click("TeamWin/m_btn_back");
                Assert.True(host.RunUntil(() => host.Find("MainUIWin/m_btn_team") != null && host.Find("MainUIWin/m_s_zd_tip") == null, 5), host.Show());

                long roleId = ((GS2CGetApplyListBack)dan.Ask(new C2GSGetApplyListAsk())).applyList.Single(a => a.nickname == nick).roleId;
                dan.Ask(new C2GSInviteResultAsk(1, roleId));
                Assert.True(host.RunUntil(() => host.Find("MainUIWin/m_s_zd_tip") != null, 5), host.Show());
                host.Click("MainUIWin/m_btn_team");
                Assert.True(host.RunUntil(() => host.Show().Contains(Lang.Get("m_team_apply_succ")) && !Common.gServer.isSending, 5), host.Show());
                host.Click("TeamInfoWin/m_btn_back");
                Assert.True(host.RunUntil(() => host.Find("MainUIWin/m_btn_team") != null && host.Find("MainUIWin/m_s_zd_tip") == null, 5), host.Show());

                dan.Ask(new C2GSTransferTeamLeaderAsk(roleId, teamCode("Dee", () => dan.Ask(new C2GSGetTransferCodeAsk()))));
                eve.CreateRole("Ivy");
                eve.Ask(new C2GSApplyTeamAsk(teamId));
                host.Click("MainUIWin/m_btn_team");
                Assert.True(host.RunUntil(() => host.Show().Contains(Lang.Get("m_team_leader_succ")) && host.Find("TeamInfoWin/m_s_apply_tip") != null, 5), host.Show());
                // The new leader's team is asked again; then its buttons are a leader's.
                Assert.True(host.RunUntil(() => !Common.gServer.isSending && host.Find("TeamInfoWin/m_btn_apply") != null, 5), host.Show());
                host.Click("TeamInfoWin/m_btn_apply");
                Assert.True(host.RunUntil(() => labelText("TeamApplyItem/m_txt_nick") == "Ivy", 5), host.Show());
                host.Click("TeamApplyWin/m_btn_back");
                Assert.True(host.RunUntil(() => host.Find("TeamInfoWin/m_btn_manager") != null && host.Find("TeamInfoWin/m_s_apply_tip") == null, 5), host.Show());

                host.Click("TeamInfoWin/m_btn_manager");
                host.Click("TeamMangerPOP/m_btn_dissolve");
                string code = teamCode(nick, () => host.Click("QuitCodePop/m_btn_get"));
                host.Type("QuitCodePop/m_input_code", code);
                host.Click("QuitCodePop/m_btn_ok");
                Assert.True(host.RunUntil(() => host.Find("TeamWin/m_none") != null, 5), host.Show());
                host.Click("TeamWin/m_btn_back");
                Assert.True(host.RunUntil(() => host.Find("MainUIWin/m_btn_team") != null && host.Find("TeamWin") == null
                    && host.Find("MainUIWin/m_s_zd_tip") == null, 5), host.Show());
            }
        }
    }
}
