using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// Expert (VH) battle: the expert button opens BattleBeginPop (its rules in VHInfoPop);
        /// start plays in GameViewWin with the lives shown; quitting ends the run with
        /// VHGameOverPop, then the result in VHModeRewardPop, whose back button returns to
        /// MainUIWin. The run took one energy; diamonds buy one back. Team battle: the team button
        /// opens TeamBattleWin with the own slot; its add slot opens the invite list, which holds
        /// friends and team members only (none here), and sending nothing closes it; start plays a
        /// team battle alone, ranked as its team; leaving the panel shows the mode buttons again.
        /// </summary>
        [Fact]
        public void Job13BattleModesExpertRunAndTeamPanel()
        {
            string nick = labelText("MainUIWin/m_txt_nick");
            host.Click("MainUIWin/m_btn_gsf");
            Assert.True(host.RunUntil(() => labelText("BattleBeginPop/m_txt_life") == "x2", 5), host.Show());
            string energy = labelText("BattleBeginPop/m_txt_cur_energy");
            host.Click("BattleBeginPop/m_btn_vh_info");
            Assert.Equal(StaticDataModel.staticVHInfo, labelText("VHInfoPop/m_txt_desc"));
            Assert.NotEqual(string.Empty, StaticDataModel.staticVHInfo);
            host.Click("VHInfoPop/m_btn_close");
            Assert.Null(host.Find("VHInfoPop"));

            host.Click("BattleBeginPop/m_btn_start");
            Assert.True(host.RunUntil(() => labelText("GameViewWin/m_txt_gs_times") == Lang.Get("m_gs_lift_tip", 2), 10), host.Show());
            Assert.Null(host.Find("BattleBeginPop"));
            Assert.True(host.RunUntil(() => labelText("GameViewWin/m_list_rank/BattleRankItem/m_txt_nick") == nick, 5), host.Show());
            host.Click("GameViewWin/m_btn_quit");
            Assert.True(host.RunUntil(() => host.Find("Alert/m_btn_ok") != null, 5), host.Show());
            host.Click("Alert/m_btn_ok");
            Assert.True(host.RunUntil(() => host.Find("VHGameOverPop/m_go_timeover") != null, 5), host.Show());
            Assert.True(host.RunUntil(() => labelText("VHModeRewardPop/m_txt_rank") == "1", 10), host.Show());
            Assert.Null(host.Find("VHGameOverPop"));
            Assert.Equal("0", labelText("VHModeRewardPop/m_txt_kill"));
            host.Click("VHModeRewardPop/m_btn_back");
            Assert.True(host.RunUntil(() => host.Find("VHModeRewardPop") == null && host.Find("GameViewWin") == null && labelText("MainUIWin/m_txt_nick") == nick, 10), host.Show());
            // The run took one energy, which diamonds buy back.
            string rmb = labelText("NavigationWin/m_txt_rmb");
            host.Click("MainUIWin/m_btn_gsf");
            host.Click("BattleBeginPop/m_btn_add_energy");
            Assert.True(host.RunUntil(() => host.Find("Alert/m_btn_ok") != null, 5), host.Show());
            host.Click("Alert/m_btn_ok");
            Assert.True(host.RunUntil(() => labelText("NavigationWin/m_txt_rmb") == (int.Parse(rmb) - 20).ToString(), 5), host.Show());
            Assert.Equal(energy, labelText("BattleBeginPop/m_txt_cur_energy"));
            host.Click("BattleBeginPop/m_btn_close");
            Assert.Null(host.Find("BattleBeginPop"));

            host.Click("MainUIWin/m_btn_tzf");
            Assert.Equal("(1/5)", labelText("TeamBattleWin/m_txt_num"));
            Assert.Equal(nick, labelText("TeamBattleWin/m_list_grid/TeamBattleItem/m_txt_name"));
            Assert.Null(host.Find("MainUIWin/m_btn_xsf"));
            host.Click("TeamBattleWin/m_list_grid/BtnAddFriend");
            Assert.True(host.RunUntil(() => host.Find("TeamBattleAddMumberWin/m_looper_hf").GetComponent<UIScrollViewLooper>().elementPrefabName != string.Empty, 5), host.Show());
            Assert.Equal(0, host.Find("TeamBattleAddMumberWin/m_looper_hf/m_element_grid").transform.childCount + host.Find("TeamBattleAddMumberWin/m_looper_dy/m_element_grid").transform.childCount);
            host.Click("TeamBattleAddMumberWin/m_btn_sent");
            Assert.Null(host.Find("TeamBattleAddMumberWin"));

            host.Click("TeamBattleWin/m_btn_start");
            Assert.True(host.RunUntil(() => labelText("GameViewWin/m_list_rank/BattleRankItem/m_txt_nick") == StaticDataModel.mStaticTeamDic[1].teamname[0], 10), host.Show());
            // GameViewWin opened knowing this room (its BeginPlayBack follows PushRoomInfo), not the expert run's.
            Assert.Equal((Common.facade.RetrieveModel("BattleModel") as BattleModel).sendToGS.roomId, Common.micTool.roomId);
            host.Click("GameViewWin/m_btn_quit");
            Assert.True(host.RunUntil(() => host.Find("Alert/m_btn_ok") != null, 5), host.Show());
            host.Click("Alert/m_btn_ok");
            Assert.True(host.RunUntil(() => labelText("BattleOverWin/m_self_rank") == "1", 10), host.Show());
            host.Click("BattleOverWin/m_btn_back");
            Assert.True(host.RunUntil(() => host.Find("BattleOverWin") == null && labelText("MainUIWin/m_txt_nick") == nick, 10), host.Show());

            host.Click("MainUIWin/m_btn_tzf");
            Assert.NotNull(host.Find("TeamBattleWin"));
            host.Click("TeamBattleWin/m_btn_end");
            Assert.True(host.RunUntil(() => host.Find("TeamBattleWin") == null, 2), host.Show());
            Assert.NotNull(host.Find("MainUIWin/m_btn_xsf"));
        }
    }
}
