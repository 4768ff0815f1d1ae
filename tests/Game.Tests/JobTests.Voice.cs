using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// Voice in a team battle: SettingWin's voice toggle turns voice on (the server's answer
        /// turns the button); a team battle registers this role with the voice relay the room
        /// names; the speak button, once the server gives the sign, records five seconds (the
        /// countdown shows) sent in pieces to the relay, then the button is free again. After the
        /// battle voice is still on (the login carries it), and the toggle turns it off again.
        /// Hearing a teammate needs a second client in the room.
        /// </summary>
        [Fact]
        public void Job14VoiceSpeaksInTeamBattleThroughTheRelay()
        {
            string nick = labelText("MainUIWin/m_txt_nick");
            long roleId = (Common.facade.RetrieveModel("InfoModel") as InfoModel).selfRoleVO.roleId;
            host.Click("MainUIWin/m_btn_set");
            Assert.NotNull(host.Find("SettingWin/m_go_voice_close"));
            host.Click("SettingWin/m_btn_voice");
            Assert.True(host.RunUntil(() => host.Find("SettingWin/m_go_voice_open") != null, 5), host.Show());
            Assert.Null(host.Find("SettingWin/m_go_voice_close"));
            host.Click("SettingWin/m_btn_close");
            Assert.True(host.RunUntil(() => host.Find("SettingWin") == null, 2), host.Show());

            host.Click("MainUIWin/m_btn_tzf");
            host.Click("TeamBattleWin/m_btn_start");
            Assert.True(host.RunUntil(() => labelText("GameViewWin/m_list_rank/BattleRankItem/m_txt_nick") == StaticDataModel.mStaticTeamDic[1].teamname[0], 10), host.Show());
            int roomId = (Common.facade.RetrieveModel("BattleModel") as BattleModel).sendToGS.roomId;
            Assert.True(host.RunUntil(() => serverLine(l => l == "udp <- register role " + roleId + " room " + roomId + " team 0"), 5), string.Join("\n", game.serverLines));
            UIButton speak = host.Find("GameViewWin/m_btn_speak").GetComponent<UIButton>();
            Assert.True(speak.isEnabled);
            Assert.NotNull(host.Find("GameViewWin/s_txt_speak_bg"));

            host.Click("GameViewWin/m_btn_speak");
            Assert.True(host.RunUntil(() => labelText("GameViewWin/m_lable_speak") == "(5)", 5), host.Show());
            Assert.NotNull(host.Find("GameViewWin/m_go_isspeaking"));
            Assert.False(speak.isEnabled);
            Assert.True(host.RunUntil(() => speak.isEnabled && host.Find("GameViewWin/m_go_isspeaking") == null, 8), host.Show());
            // Five seconds at 8000 samples a second, two bytes a sample, all from this role.
            Regex voice = new Regex("^udp <- voice role " + roleId + " offset \\d+ bytes (\\d+) relayed to 0$");
            lock (game.serverLines)
            {
                Assert.Equal(5 * 8000 * 2, game.serverLines.Select(l => voice.Match(l)).Where(m => m.Success).Sum(m => int.Parse(m.Groups[1].Value)));
            }

            host.Click("GameViewWin/m_btn_quit");
            Assert.True(host.RunUntil(() => host.Find("Alert/m_btn_ok") != null, 5), host.Show());
            host.Click("Alert/m_btn_ok");
            Assert.True(host.RunUntil(() => labelText("BattleOverWin/m_self_rank") == "1", 10), host.Show());
            Assert.True(serverLine(l => l == "udp <- unregister role " + roleId), string.Join("\n", game.serverLines));
            // The login after the battle brings the role again, its voice flag with it.
            NoticeLog roleInfo = new NoticeLog("mv_role_info_succ");
            Common.facade.RegisterResponder(roleInfo);
            try
            {
                host.Click("BattleOverWin/m_btn_back");
                Assert.True(host.RunUntil(() => roleInfo.notes.Count > 0 && host.Find("BattleOverWin") == null && labelText("MainUIWin/m_txt_nick") == nick, 10), host.Show());
            }
            finally
            {
                Common.facade.RemoveResponder(roleInfo);
            }

            host.Click("MainUIWin/m_btn_set");
            Assert.NotNull(host.Find("SettingWin/m_go_voice_open"));
            host.Click("SettingWin/m_btn_voice");
            Assert.True(host.RunUntil(() => host.Find("SettingWin/m_go_voice_close") != null, 5), host.Show());
            host.Click("SettingWin/m_btn_close");
            Assert.True(host.RunUntil(() => host.Find("SettingWin") == null, 2), host.Show());
        }
    }
}
