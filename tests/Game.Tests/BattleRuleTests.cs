/*
 * Delivers room pushes to BattleModel through RuleFacade.Deliver by protocol number and checks the
 * lists and fields the model derives from them. The frame helper builds a frame push that is empty
 * except for new balls, changed balls, disappearances, self weight and next x, so each test sets
 * only what it asserts. Each test logs only the success notice it expects.
 */
using System.Collections.Generic;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// BattleModel's handling of the room's pushes, delivered as GameServer delivers them: the
    /// decoder's notice name with the RemoteMessageVO as body.
    /// </summary>
    public class BattleRuleTests
    {
        /// <summary>
        /// Only these five values vary; every other list in the push is empty and the last argument
        /// is 0.
        /// </summary>
        private static GS2CFrameInfoPush frame(List<StNewBall> newBalls, List<StChangeBall> changed, List<short> disappear, int weight, short nextX)
        {
            return new GS2CFrameInfoPush(newBalls, changed, new List<StBullet>(), new List<StFood>(), new List<StHuntPlayer>(), new List<StHuntPlayer>(),
                new List<StHuntPlayer>(), new List<StHuntPlayer>(), new List<StTrap>(), new List<short>(), disappear, new List<short>(),
                new List<StSkillInfo>(), new List<long>(), weight, new List<StAngle>(), new List<StBulletNew>(), new List<short>(), nextX, 0);
        }

        // A ball is drawn once it came in view as new; later frames only move balls already known,
        // and a disappearance of a ball never seen is dropped.
        [Fact]
        public void FrameChangesOnlyKnownBallsAndDropsUnknownDisappearances()
        {
            RuleFacade.WithModel<BattleModel>((model, log) =>
            {
                // The model's own selfRoleId, so a ball owned by this id counts as the player's
                // own.
                long self = model.selfRoleId;
                List<StPlayer> players = new List<StPlayer>();
                players.Add(new StPlayer(self, "Zed", new List<int> { 1 }, string.Empty, string.Empty, string.Empty, string.Empty, -1, 1));
                players.Add(new StPlayer(7, "Ann", new List<int> { 2 }, string.Empty, string.Empty, string.Empty, string.Empty, -1, 1));
                // The new-user push registers both players in playerDic before any frame; the
                // nextX check below reads the self entry.
                RuleFacade.Deliver(3, 0, new GS2CNewUserPush(players, new List<int>(), new List<int>()));

                // Ball 1 belongs to self and ball 2 to Ann: only ball 1 enters selfSporeList,
                // while both go into sporeVODic.
                List<StNewBall> newBalls = new List<StNewBall> { new StNewBall(self, 1, 0, 0, 50), new StNewBall(7, 2, 100, 0, 40) };
                RuleFacade.Deliver(102, 0, frame(newBalls, new List<StChangeBall>(), new List<short>(), 25, 0));
                Assert.Single(model.selfSporeList);
                Assert.Equal(1, model.selfSporeList[0].id);
                Assert.Equal(2, model.sporeVODic.Count);

                // Ball 1 is known and moves to x 30; ball 9 never came as new, so its change is
                // dropped and changeSporeList holds one entry, the same object as the self ball.
                List<StChangeBall> changed = new List<StChangeBall> { new StChangeBall(1, 30, 0, 50), new StChangeBall(9, 5, 5, 20) };
                // Of the disappearances 2 and 8 only 2 was seen, so disappearBalls holds just 2;
                // weight 26 and next x 30 go to selfWeight and the self player.
                RuleFacade.Deliver(102, 0, frame(new List<StNewBall>(), changed, new List<short> { 2, 8 }, 26, 30));
                Assert.Single(model.changeSporeList);
                Assert.Same(model.selfSporeList[0], model.changeSporeList[0]);
                Assert.Equal(30, model.selfSporeList[0].x);
                Assert.Equal(new List<int> { 2 }, model.disappearBalls);
                Assert.Equal(26, model.selfWeight);
                Assert.Equal(30f, model.playerDic[self].nextX);
                // One notice for each of the two frame pushes.
                Assert.Equal(2, log.notes.Count);
            }, "mv_frame_info_push_succ");
        }

        // A solo result: no team names, so the rows keep their default background; the lists of
        // sex and pictures run parallel to the ranks.
        [Fact]
        public void GameEndBuildsTheSoloResultAndLeavesTheBattle()
        {
            RuleFacade.WithModel<BattleModel>((model, log) =>
            {
                // The own result also heads the ranks, so the sex and picture lists index it at 0.
                StBattleEndInfo mine = new StBattleEndInfo(1, 5, "Zed", 25, 2, 3, 4, -1);
                List<StBattleEndInfo> ranks = new List<StBattleEndInfo> { mine, new StBattleEndInfo(2, 6, "Ann", 20, 0, 0, 0, -1) };
                // Sex [1, 0] and pictures ["", "pic6"] run parallel to the two ranks; the team
                // name list is empty, as in a solo game.
                RuleFacade.Deliver(107, 0, new GS2CGameEnd(ranks, mine, new List<int> { 1, 0 }, new List<string>(), 1, string.Empty, string.Empty, new List<string> { string.Empty, "pic6" }));

                Assert.Equal("Zed", model.selfBattleOverVO.nick);
                Assert.Equal(25, model.selfBattleOverVO.score);
                Assert.Equal(3, model.selfBattleOverVO.exp);
                Assert.Equal(4, model.selfBattleOverVO.coin);
                Assert.Equal(1, model.selfBattleOverVO.sex);
                Assert.Equal(2, model.battleOvreList.Count);
                Assert.Equal("Ann", model.battleOvreList[1].nick);
                Assert.Equal("pic6", model.battleOvreList[1].diyPicId);
                Assert.Equal(string.Empty, model.battleOvreList[1].teamName);
                Assert.Equal(1, model.battleOvreList[1].bgId);
                Assert.False(model.isInBattle);
                Assert.Single(log.notes);
            }, "mv_game_end_succ");
        }
    }
}
