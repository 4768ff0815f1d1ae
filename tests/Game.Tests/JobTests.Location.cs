using Xunit;

namespace Game.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// The city the stand-in's lookup gives this machine's address: this role's, sent after
        /// login, is on its card as another player (Lou) sees it; Lou's, sent as his game sends it,
        /// shows on his card here until he turns his location off.
        /// </summary>
        [Fact]
        public void Job22LocationOnAnotherPlayersCard()
        {
            const string row = "FriendSearchPop/m_looper_view/m_element_grid/FriendItem";
            using (PeerClient lou = new PeerClient(game.tcpPort))
            {
                lou.CreateRole("Lou");
                long zedId = roleIdOf(lou, labelText("MainUIWin/m_txt_nick"));
                GS2CGetOtherRoleBack zed = (GS2CGetOtherRoleBack)lou.Ask(new C2GSGetOtherRoleAsk(zedId));
                Assert.Equal("Local", zed.city);
                lou.Ask(new C2GSSetAddrAsk(zed.country, zed.city));

                host.Click("MainUIWin/m_btn_qz");
                host.Click("FriendUIWin/m_btn_add");
                host.Type("FriendSearchPop/m_name_input", "Lou");
                host.Click("FriendSearchPop/m_btn_search");
                Assert.True(host.RunUntil(() => labelText(row + "/m_txt_name") == "Lou", 5), host.Show());
                host.Click(row);
                Assert.True(host.RunUntil(() => labelText("RankRoleInfoPop/m_txt_Ip") == "Local", 5), host.Show());
                host.Click("SocialUIWin/m_btn_close");

                lou.Ask(new C2GSChangeIpStateAsk(1));
                host.Click(row);
                Assert.True(host.RunUntil(() => labelText("RankRoleInfoPop/m_txt_name") == "Lou" && !Common.gServer.isSending, 5), host.Show());
                Assert.Equal(string.Empty, labelText("RankRoleInfoPop/m_txt_Ip"));
                host.Click("SocialUIWin/m_btn_close");
                host.Click("FriendSearchPop/m_btn_close");
                host.Click("FriendUIWin/m_btn_back");
                Assert.True(host.RunUntil(() => host.Find("FriendUIWin") == null && host.Find("MainUIWin/m_btn_qz") != null, 5), host.Show());
            }
        }
    }
}
