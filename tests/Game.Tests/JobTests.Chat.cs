using Xunit;

namespace Game.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// Chat: the window slides in on the world tab, a line typed and sent shows in the world
        /// list under the role's nickname (one free line used), and the window closes again.
        /// </summary>
        [Fact]
        public void Job10ChatWorldLineShowsWithNickname()
        {
            string nick = labelText("MainUIWin/m_txt_nick");
            host.Click("MainUIWin/m_btn_chat");
            Assert.True(host.RunUntil(() => labelText("ChatUIWin/m_txt_count") == "10", 5), host.Show());

            host.Type("ChatUIWin/m_input", "Hello all");
            host.Click("ChatUIWin/m_btn_send");
            // The system notice's line comes first.
            Assert.True(host.RunUntil(() => childLabels("ChatUIWin/m_table_list", "m_txt_info").Contains("Hello all"), 5), host.Show());
            int row = childLabels("ChatUIWin/m_table_list", "m_txt_info").IndexOf("Hello all");
            Assert.Equal(nick, childLabels("ChatUIWin/m_table_list", "m_txt_name")[row]);
            Assert.True(host.RunUntil(() => labelText("ChatUIWin/m_txt_count") == "9", 5), host.Show());
            Assert.Equal(string.Empty, inputValue("ChatUIWin/m_input"));

            host.Click("ChatUIWin/m_btn_close");
            Assert.True(host.RunUntil(() => host.Find("ChatUIWin") == null && host.Find("MainUIWin/m_btn_chat") != null, 5), host.Show());
        }
    }
}
