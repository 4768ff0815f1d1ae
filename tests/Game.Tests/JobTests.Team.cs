using System.IO;
using com.briraria.briraria;
using Xunit;

namespace Game.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// Team: create one named in CreateTeamPop, see it and its leader in TeamInfoWin and the
        /// member list, change its notice, fail to upload a file that is no image as its picture,
        /// dissolve it with the code the stand-in printed, and find the no-team tabs again.
        /// </summary>
        [Fact]
        public void Job07TeamCreateShowChangeNoticeDissolve()
        {
            host.Click("MainUIWin/m_btn_team");
            Assert.True(host.RunUntil(() => host.Find("TeamWin/m_none") != null, 5), host.Show());
            // The tabs start on the rank tab: only its page shows.
            Assert.True(host.RunUntil(() => host.Find("TeamRankUIWin") != null && host.Find("CreateTeamPop") == null, 5), host.Show());

            host.Click(tabTitled("TeamWin/m_tab_grid_none", "m_team_tab_type_create"));
            Assert.True(host.RunUntil(() => labelText("CreateTeamPop/m_txt_rmb") == "350", 5), host.Show());

            host.Type("CreateTeamPop/m_input_name", "Zed Club");
            host.Type("CreateTeamPop/m_input_notice", "Come in");
            int rmb = int.Parse(labelText("NavigationWin/m_txt_rmb"));
            host.Click("CreateTeamPop/m_btn_rmb");
            Assert.True(host.RunUntil(() => labelText("TeamInfoWin/m_txt_name") == "Zed Club", 5), host.Show());
            Assert.Equal("Zed", labelText("TeamInfoWin/m_txt_zddz"));
            Assert.Equal("Come in", labelText("TeamInfoWin/m_txt_notice"));
            Assert.Equal((rmb - 350).ToString(), labelText("NavigationWin/m_txt_rmb"));

            host.Click("TeamInfoWin/m_btn_mumber");
            Assert.True(host.RunUntil(() => labelText("TeamMumberWin/m_txt_count") == "1", 5), host.Show());
            Assert.Equal("Zed", labelText("TeamMumberItem/m_txt_nick"));
            host.Click("TeamMumberWin/m_btn_back");
            Assert.True(host.RunUntil(() => labelText("TeamInfoWin/m_txt_name") == "Zed Club", 5), host.Show());

            host.Click("TeamInfoWin/m_btn_manager");
            Assert.True(host.RunUntil(() => inputValue("TeamMangerPOP/m_notice_input") == "Come in", 5), host.Show());
            host.Type("TeamMangerPOP/m_notice_input", "Train at nine");
            host.Click("TeamMangerPOP/m_btn_changenotice");
            Assert.True(host.RunUntil(() => labelText("TeamInfoWin/m_txt_notice") == "Train at nine", 5), host.Show());

            // A file that is no image gets the upload's error tip and leaves no file id behind.
            string txt = Path.Combine(Path.GetTempPath(), "team.txt");
            File.WriteAllText(txt, "no image");
            host.Click("TeamMangerPOP/m_btn_upload");
            Assert.True(host.RunUntil(() => AndroidTools.Pick(txt), 5), host.Show());
            Assert.True(host.RunUntil(() => host.Show().Contains(Lang.Get("m_upload_img_fail") + ":not an image"), 5), host.Show());
            Assert.Equal(string.Empty, ((InfoModel)Common.facade.RetrieveModel("InfoModel")).uploadFileId);

            host.Click("TeamMangerPOP/m_btn_dissolve");
            Assert.True(host.RunUntil(() => host.Find("QuitCodePop") != null, 5), host.Show());
            string code = teamCode("Zed", () => host.Click("QuitCodePop/m_btn_get"));
            Assert.True(host.RunUntil(() => host.Show().Contains(Lang.Get("m_get_code_succ_tip")), 5), host.Show());
            host.Type("QuitCodePop/m_input_code", code);
            host.Click("QuitCodePop/m_btn_ok");
            Assert.True(host.RunUntil(() => host.Find("TeamWin/m_none") != null, 5), host.Show());
            Assert.Contains(Lang.Get("exit_team_succ_tip"), host.Show());
            Assert.Null(host.Find("QuitCodePop"));
            Assert.Null(host.Find("TeamMangerPOP"));

            host.Click("TeamWin/m_btn_back");
            Assert.True(host.RunUntil(() => host.Find("MainUIWin") != null && host.Find("TeamWin") == null, 5), host.Show());
        }
    }
}
