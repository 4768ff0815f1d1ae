using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// Account: the account tab of InfoUIWin binds the guest role to a phone number and a
        /// password (with the code the stand-in prints for it; another is refused) and then shows the account;
        /// the password is changed only with the right old one; ChangeAccIdPop refuses the old
        /// password and logs in with the new one, landing on MainUIWin as the same role "Zed".
        /// </summary>
        [Fact]
        public void Job11AccountBindChangePasswordAndSwitchAccount()
        {
            const string account = "13800000011";
            host.Click("MainUIWin/m_btn_info");
            Assert.True(host.RunUntil(() => labelText("GrxxUIWin/m_txt_name") == "Zed", 5), host.Show());
            host.Click(tabTitled("InfoUIWin/m_tab_grid", "zhxx_tip"));
            Assert.True(host.RunUntil(() => labelText("ZhxxUIWin/m_txt_title") == Lang.Get("zhxx_title_1"), 5), host.Show());
            Assert.Equal("Zed", labelText("ZhxxUIWin/m_txt_name"));

            host.Type("ZhxxUIWin/m_input_email", account);
            string code = printedCode("account code " + account + " ", () => host.Click("ZhxxUIWin/m_btn_get_code"));
            Assert.True(host.RunUntil(() => host.Show().Contains(Lang.Get("m_get_code_succ_tip")), 5), host.Show());
            Assert.False(host.Find("ZhxxUIWin/m_btn_get_code").GetComponent<UIButton>().isEnabled);

            host.Type("ZhxxUIWin/m_input_pwd", "pw1");
            host.Type("ZhxxUIWin/m_input_r_pwd", "pw1");
            host.Type("ZhxxUIWin/m_input_code_pwd", code == "1000" ? "1001" : "1000");
            host.Click("ZhxxUIWin/m_btn_save");
            Assert.True(host.RunUntil(() => host.Show().Contains(StaticDataModel.errorCodeVODic[ErrorCode.CODE_ERROR]), 5), host.Show());
            host.Type("ZhxxUIWin/m_input_code_pwd", code);
            host.Click("ZhxxUIWin/m_btn_save");
            Assert.True(host.RunUntil(() => labelText("ZhxxUIWin/m_txt_mail") == account, 5), host.Show());
            Assert.Equal(Lang.Get("zhxx_title_2"), labelText("ZhxxUIWin/m_txt_title"));

            host.Type("ZhxxUIWin/m_input_old_pwd", "pw1");
            host.Type("ZhxxUIWin/m_input_bind_pwd", "pw2");
            host.Click("ZhxxUIWin/m_btn_pwd");
            Assert.True(host.RunUntil(() => host.Show().Contains(Lang.Get("pwd_change_succ")), 5), host.Show());

            host.Click("ZhxxUIWin/m_btn_change");
            Assert.True(host.RunUntil(() => host.Find("ChangeAccIdPop/m_input_pwd") != null, 5), host.Show());
            host.Type("ChangeAccIdPop/m_input_email", account);
            host.Type("ChangeAccIdPop/m_input_pwd", "pw1");
            host.Click("ChangeAccIdPop/m_btn_change");
            Assert.True(host.RunUntil(() => host.Show().Contains(StaticDataModel.errorCodeVODic[ErrorCode.PWD_ERROR]), 5), host.Show());
            Assert.NotNull(host.Find("ChangeAccIdPop"));

            host.Type("ChangeAccIdPop/m_input_pwd", "pw2");
            host.Click("ChangeAccIdPop/m_btn_change");
            Assert.True(host.RunUntil(() => labelText("MainUIWin/m_txt_nick") == "Zed" && host.Find("ChangeAccIdPop") == null && host.Find("InfoUIWin") == null, 10), host.Show());
            Assert.Equal(account, PlayerPrefs.GetString("accId"));
        }
    }
}
