using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// State bits: Cid, a second player, follows this role; the stand-in's state bits light
        /// MainUIWin's friends tip and FriendUIWin's fans tab mark; the fans tab lists Cid as
        /// online and puts both out.
        /// </summary>
        [Fact]
        public void Job17StateNewFanLightsTheFriendsTipTheFansTabPutsItOut()
        {
            // A fan from an earlier job is seen first.
            host.Click("MainUIWin/m_btn_qz");
            Assert.True(host.RunUntil(() => tabTitled("FriendUIWin/m_tab_grid", "fans_tip") != null, 5), host.Show());
            host.Click(tabTitled("FriendUIWin/m_tab_grid", "fans_tip"));
            Assert.True(host.RunUntil(() => host.Find("FriendUIWin/m_s_fans") == null && !Common.gServer.isSending, 5), host.Show());
            // The window opens again on the tab it closed on.
            host.Click(tabTitled("FriendUIWin/m_tab_grid", "follow_tip"));
            Assert.True(host.RunUntil(() => !Common.gServer.isSending, 5), host.Show());
            host.Click("FriendUIWin/m_btn_back");
            Assert.True(host.RunUntil(() => host.Find("MainUIWin/m_btn_qz") != null && host.Find("MainUIWin/m_s_friend_tip") == null, 5), host.Show());

            using (PeerClient cid = new PeerClient(game.tcpPort))
            {
                cid.CreateRole("Cid");
                string nick = labelText("MainUIWin/m_txt_nick");
                GS2CSelectRoleBack found = (GS2CSelectRoleBack)cid.Ask(new C2GSSelectRoleAsk(nick, 0));
                cid.Ask(new C2GSGuanzhuAsk(found.roleList.Find(r => r.nickname == nick).roleId, 1));
                Assert.True(host.RunUntil(() => host.Find("MainUIWin/m_s_friend_tip") != null, 5), host.Show());

                host.Click("MainUIWin/m_btn_qz");
                Assert.True(host.RunUntil(() => host.Find("FriendUIWin/m_s_fans") != null, 5), host.Show());
                host.Click(tabTitled("FriendUIWin/m_tab_grid", "fans_tip"));
                Assert.True(host.RunUntil(() => childLabels("FriendUIWin/m_looper_view/m_element_grid", "m_txt_name").Contains("Cid"), 5), host.Show());
                Assert.True(host.RunUntil(() => host.Find("FriendUIWin/m_s_fans") == null, 5), host.Show());
                // Cid's row: online (his connection is open), not in a room.
                int row = childLabels("FriendUIWin/m_looper_view/m_element_grid", "m_txt_name").IndexOf("Cid");
                Assert.Equal(Lang.Get("role_state_1"), childLabels("FriendUIWin/m_looper_view/m_element_grid", "m_txt_state")[row]);
                host.Click("FriendUIWin/m_btn_back");
                Assert.True(host.RunUntil(() => host.Find("MainUIWin/m_btn_qz") != null && host.Find("FollowPop") == null
                    && host.Find("MainUIWin/m_s_friend_tip") == null, 5), host.Show());
            }
        }

        /// <summary>
        /// Session expiry: another device logs in to this role's account; the game hears its
        /// session expired and offers to reconnect; Reconnect logs in again on MainUIWin, and the
        /// other device's session is the one expired then.
        /// </summary>
        [Fact]
        public void Job17StateSessionExpiresWhenTheAccountLogsInElsewhere()
        {
            Assert.True(host.RunUntil(() => !Common.gServer.isSending, 5), host.Show());
            using (PeerClient other = new PeerClient(game.tcpPort))
            {
                if (PlayerPrefs.HasKey("pwd") && PlayerPrefs.HasKey("accId"))
                {
                    other.Ask(new C2GSLoginAsk(PlayerPrefs.GetString("accId"), PlayerPrefs.GetString("pwd"), 1));
                }
                else
                {
                    other.Ask(new C2GSLoginAsk(Common.devId, string.Empty, 0));
                }
                Assert.True(host.RunUntil(() => labelText("Confirm/m_txt_content") == Lang.Get("txt_loss_connect"), 5), host.Show());
                NoticeLog log = new NoticeLog("remote_notice_LoginBack");
                Common.facade.RegisterResponder(log);
                try
                {
                    host.Click("Confirm/m_btn_ok");
                    Assert.True(host.RunUntil(() => log.notes.Count > 0 && host.Find("Confirm") == null && host.Find("MainUIWin/m_btn_qz") != null, 5), host.Show());
                }
                finally
                {
                    Common.facade.RemoveResponder(log);
                }
                Assert.Throws<System.InvalidOperationException>(() => other.Ask(new C2GSRoleInfoAsk()));
            }
        }
    }
}
