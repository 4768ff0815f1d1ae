using System.Collections;
using System.Collections.Generic;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// BattleModel's handling of the group and expert-room replies, delivered as GameServer
    /// delivers them: the decoder's notice name with the RemoteMessageVO as body.
    /// </summary>
    public class BattleModesRuleTests
    {
        // An accepted invitation readies a team battle, a refused one does not, a failed one says
        // so; the group's member with leaderState 1 leads it, and leaving it clears the group
        // (TeamBattleWin and MainUIWin read groupLeaderId -1 as no group).
        [Fact]
        public void GroupPushSetsTheLeaderAndLeavingClearsIt()
        {
            RuleFacade.WithModel<BattleModel>((model, log) =>
            {
                model.lastRoomType = ERoomType.normal;
                RuleFacade.Deliver(207, 0, new GS2CAcceptGroupBack(0));
                Assert.Equal(ERoomType.normal, model.lastRoomType);
                RuleFacade.Deliver(207, 1, null);
                RuleFacade.Deliver(207, 0, new GS2CAcceptGroupBack(1));
                Assert.Equal(ERoomType.tz, model.lastRoomType);
                Assert.Equal(new[] { "mv_accept_group_succ", "mv_accept_group_fall", "mv_accept_group_succ" }, log.notes.ConvertAll(n => n.Type));

                List<StGroupRoleInfo> members = new List<StGroupRoleInfo>();
                members.Add(new StGroupRoleInfo(10, 7, "Ann", -1, 0, -1));
                members.Add(new StGroupRoleInfo(10, 8, "Zed", -1, 1, 3));
                RuleFacade.Deliver(209, 0, new GS2CCompleteGroup(members, new List<string> { string.Empty, "pic" }));
                Assert.Equal(8, model.groupLeaderId);
                Assert.Equal(2, model.teamBattleList.Count);
                Assert.Equal("pic", model.teamBattleList[1].diyPicId);
                Assert.Equal(3, model.teamBattleList[1].teamId);

                RuleFacade.Deliver(214, 0, new GS2CExitGroupBack());
                Assert.Equal(-1, model.groupLeaderId);
                Assert.Empty(model.teamBattleList);
                Assert.Equal("mv_exit_group_succ", log.notes[log.notes.Count - 1].Type);
            }, "mv_accept_group_succ", "mv_accept_group_fall", "mv_complete_group_push", "mv_exit_group_succ");
        }

        // The expert room's result ends the battle and hands on what VHModeRewardPop reads, the
        // kill count as an int (it casts it) and killtype 0 for a run whose time is over.
        [Fact]
        public void VHModeRewardEndsTheBattleWithTheResultTable()
        {
            RuleFacade.WithModel<BattleModel>((model, log) =>
            {
                RuleFacade.Deliver(1200, 0, new GS2CVHModeReward(new List<StMagicBoxInfo>(), 42, 3, 2, 15, 16, 0));
                Assert.False(model.isInBattle);
                Assert.Empty(model.rewardItems);
                Hashtable result = (Hashtable)log.notes[0].Body;
                Assert.Equal(3, (int)result["killNum"]);
                Assert.Equal("42", result["time"].ToString());
                Assert.Equal("0", result["killtype"].ToString());
                Assert.Equal(2, (int)result["rank"]);
            }, "mv_vh_mode_reward_succ");
        }
    }
}
