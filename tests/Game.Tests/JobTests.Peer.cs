using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// What another player does reaches this one: Bob, a second player on the stand-in, sends
        /// a world line, which shows in the open chat window under "Ben"; Ben follows this role,
        /// and FollowPop slides in with his name and out again; Bob invites this role to a team
        /// battle group, InvitationPop asks, accepting opens TeamBattleWin with Bob and this role,
        /// and leaving the group returns to MainUIWin.
        /// </summary>
        [Fact]
        public void Job16PeerChatFollowAndGroupInvite()
        {
            string nick = labelText("MainUIWin/m_txt_nick");
            using (PeerClient bob = new PeerClient(game.tcpPort))
            {
                bob.CreateRole("Ben");
                host.Click("MainUIWin/m_btn_chat");
                Assert.True(host.RunUntil(() => host.Find("ChatUIWin/m_txt_count") != null, 5), host.Show());
                bob.Ask(new C2GSChatAsk("Hi from Ben", 1));
                Assert.True(host.RunUntil(() => childLabels("ChatUIWin/m_table_list", "m_txt_name").Contains("Ben"), 5), host.Show());
                Assert.Contains("Hi from Ben", childLabels("ChatUIWin/m_table_list", "m_txt_info"));
                host.Click("ChatUIWin/m_btn_close");
                Assert.True(host.RunUntil(() => host.Find("ChatUIWin") == null && host.Find("MainUIWin/m_btn_chat") != null, 5), host.Show());

                long zedId = roleIdOf(bob, nick);
                bob.Ask(new C2GSGuanzhuAsk(zedId, 1));
                Assert.True(host.RunUntil(() => labelText("FollowPop/m_txt_name") == "Ben", 5), host.Show());
                // Each tip shows 3 s, then the pop slides out and closes.
                Assert.True(host.RunUntil(() => host.Find("FollowPop") == null, 5), host.Show());

                bob.Ask(new C2GSGetAllowGroupAsk());
                bob.Ask(new C2GSInviteGroupAsk(new List<long> { zedId }));
                Assert.True(host.RunUntil(() => labelText("InvitationPop/m_txt_title") == Lang.Get("role_add_team_tip", "Ben"), 5), host.Show());
                host.Click("InvitationPop/m_btn_ok");
                Assert.True(host.RunUntil(() => host.Find("InvitationPop") == null && host.Find("TeamBattleWin") != null
                    && childLabels("TeamBattleWin/m_list_grid", "m_txt_name").Count == 2, 5), host.Show());
                Assert.Equal(new[] { "Ben", nick }, childLabels("TeamBattleWin/m_list_grid", "m_txt_name"));
                host.Click("TeamBattleWin/m_btn_end");
                Assert.True(host.RunUntil(() => host.Find("TeamBattleWin") == null && host.Find("MainUIWin/m_btn_xsf") != null, 5), host.Show());
            }
        }

        /// <summary>The role id of the role named nick, as the peer finds it by that name (SelectRole).</summary>
        long roleIdOf(PeerClient peer, string nick)
        {
            GS2CSelectRoleBack found = (GS2CSelectRoleBack)peer.Ask(new C2GSSelectRoleAsk(nick, 0));
            return found.roleList.Find(r => r.nickname == nick).roleId;
        }

        /// <summary>The text of the label at path under each child of parent that has it, in order.</summary>
        List<string> childLabels(string parent, string path)
        {
            List<string> texts = new List<string>();
            foreach (Transform child in host.Find(parent).transform)
            {
                Transform label = child.Find(path);
                if (label != null)
                {
                    texts.Add(label.GetComponent<UILabel>().text);
                }
            }
            return texts;
        }
    }
}
