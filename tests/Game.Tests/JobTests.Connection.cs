using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// Connection: the stand-in drops the connection while MainUIWin shows; the game logs in
        /// again by itself (InfoModel.onContention), the ranks window then shows the own place, and
        /// going back stays on MainUIWin. Error log: an error logged in the running game reaches
        /// the stand-in's /bug sink with the role id and the message.
        /// </summary>
        [Fact]
        public void Job12ConnectionDropLogsInAgainErrorLogReachesSink()
        {
            // The window shown last may still be reading its replies (MainUIWin's role info).
            host.RunUntil(() => !Common.gServer.isSending, 5);
            host.RunFor(0.5f);
            NoticeLog log = new NoticeLog("game_no_conention", "remote_notice_LoginBack", "mv_role_info_succ");
            Common.facade.RegisterResponder(log);
            try
            {
                // Dropped while a reply is awaited, the game would wait for NetModal's timeout first.
                Assert.True(host.RunUntil(() => !Common.gServer.isSending, 5), host.Show());
                game.server.StandardInput.WriteLine("drop");
                Assert.True(host.RunUntil(() => log.notes.Any(n => n.Type == "remote_notice_LoginBack"), 5), host.Show());
                Assert.Equal("game_no_conention", log.notes[0].Type);
                Assert.Equal("Zed", labelText("MainUIWin/m_txt_nick"));

                host.Click("MainUIWin/m_btn_phb");
                Assert.True(host.RunUntil(() => rankPlace("RankSeasonWin/m_grid_list", "Zed") > 0, 5), host.Show());
                Assert.Equal(Lang.Get("m_txt_rank_tip", rankPlace("RankSeasonWin/m_grid_list", "Zed")), labelText("RankSeasonWin/m_txt_self_rank"));

                // MainUIWin asks for the role on showing; its answer must not send the player back.
                log.notes.Clear();
                host.Click("RankSeasonWin/m_btn_back");
                Assert.True(host.RunUntil(() => log.notes.Any(n => n.Type == "mv_role_info_succ"), 5), host.Show());
                Assert.Null(host.Find("RankSeasonWin"));
                Assert.Equal("Zed", labelText("MainUIWin/m_txt_nick"));
            }
            finally
            {
                Common.facade.RemoveResponder(log);
            }

            long roleId = (Common.facade.RetrieveModel("InfoModel") as InfoModel).selfRoleVO.roleId;
            string message = "Job12 error at frame " + Time.frameCount;
            Debug.LogError(message);
            Assert.True(host.RunUntil(() => serverLine(l => l.StartsWith("errlog roleId=" + roleId + " version=1.0.0.0 content=Error_")
                && l.EndsWith("_" + message + " platfrom=android")), 5), string.Join("\n", game.serverLines));
        }
    }
}
