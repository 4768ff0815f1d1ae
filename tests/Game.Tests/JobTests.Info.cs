using Xunit;

namespace Game.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// Personal info and settings: the profile tab shows the role; a nickname changed in
        /// ChangeNickPop (confirming its diamond price) shows in the profile and on MainUIWin; the
        /// achievement tab lists the chains; SettingWin's voice and music toggles and its notice
        /// page. The nickname is changed back to "Zed" for the jobs after this one.
        /// </summary>
        [Fact]
        public void Job02InfoChangeNicknameAchievementsAndSettings()
        {
            host.Click("MainUIWin/m_btn_info");
            Assert.True(host.RunUntil(() => labelText("GrxxUIWin/m_txt_name") == "Zed", 5), host.Show());
            Assert.Equal(labelText("NavigationWin/m_txt_lv"), labelText("GrxxUIWin/m_txt_lv"));

            changeNickname("Zora");

            host.Click(tabTitled("InfoUIWin/m_tab_grid", "cjxx_tip"));
            Assert.True(host.RunUntil(() => labelText("AchievementItem/m_txt_name") == "Win 1 battle", 5), host.Show());
            Assert.Contains("m_txt_name: Eat 100 balls", host.Show());
            Assert.Equal("0/1", labelText("AchievementItem/m_txt_jindu"));

            host.Click("InfoUIWin/m_btn_back");
            Assert.True(host.RunUntil(() => labelText("MainUIWin/m_txt_nick") == "Zora", 5), host.Show());

            host.Click("MainUIWin/m_btn_set");
            Assert.True(host.RunUntil(() => host.Find("SettingWin/m_go_voice_close") != null, 5), host.Show());
            host.Click("SettingWin/m_btn_voice");
            Assert.True(host.RunUntil(() => host.Find("SettingWin/m_go_voice_open") != null, 5), host.Show());
            host.Click("SettingWin/m_btn_voice");
            Assert.True(host.RunUntil(() => host.Find("SettingWin/m_go_voice_close") != null, 5), host.Show());
            bool music = host.Find("SettingWin/m_go_m_open") != null;
            host.Click("SettingWin/m_btn_main");
            Assert.Equal(!music, host.Find("SettingWin/m_go_m_open") != null);
            host.Click("SettingWin/m_btn_main");
            Assert.Equal(music, host.Find("SettingWin/m_go_m_open") != null);

            host.Click("SettingWin/m_btn_gonggao");
            Assert.True(host.RunUntil(() => host.Find("NoticePop/web_layer/WebViewObject") != null, 5), host.Show());
            host.Click("NoticePop/m_btn_close");
            host.Click("SettingWin/m_btn_close");
            Assert.True(host.RunUntil(() => host.Find("SettingWin") == null && host.Find("NoticePop") == null, 5), host.Show());

            host.Click("MainUIWin/m_btn_info");
            Assert.True(host.RunUntil(() => labelText("GrxxUIWin/m_txt_name") == "Zora", 5), host.Show());
            changeNickname("Zed");
            host.Click("InfoUIWin/m_btn_back");
            Assert.True(host.RunUntil(() => labelText("MainUIWin/m_txt_nick") == "Zed", 5), host.Show());
        }

        /// <summary>From the profile tab: ChangeNickPop, the new name, the price confirmed in Alert.</summary>
        void changeNickname(string nick)
        {
            host.Click("GrxxUIWin/m_btn_change_name");
            Assert.True(host.RunUntil(() => !string.IsNullOrEmpty(inputValue("ChangeNickPop/m_input_nick")), 5), host.Show());
            host.Type("ChangeNickPop/m_input_nick", nick);
            host.Click("ChangeNickPop/m_btn_ok");
            Assert.True(host.RunUntil(() => labelText("Alert/m_txt_content") == Lang.Get("m_change_nick_cost_tip", 80), 5), host.Show());
            host.Click("Alert/m_btn_ok");
            // The pop closes as the tip (shown for a second) opens; the name comes with the refresh.
            Assert.True(host.RunUntil(() => host.Find("ChangeNickPop") == null, 5), host.Show());
            Assert.Contains(Lang.Get("m_nick_change_tip"), host.Show());
            Assert.True(host.RunUntil(() => labelText("GrxxUIWin/m_txt_name") == nick, 5), host.Show());
        }
    }
}
