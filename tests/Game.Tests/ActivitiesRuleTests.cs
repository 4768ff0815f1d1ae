using System.Collections.Generic;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// ActivityModel's cumulative sign replies, delivered as GameServer delivers them: the
    /// milestones DailySginWin shows come from the static table with the server's states laid on
    /// by day, and the claim flag follows the last state the server sent.
    /// </summary>
    public class ActivitiesRuleTests
    {
        [Fact]
        public void SignCountStatesGoOnTheTableByDayAndTheLastDecidesTheClaim()
        {
            Dictionary<int, SignCountStaticVO> table = new Dictionary<int, SignCountStaticVO>(StaticDataModel.mStaticSignCountDic);
            StaticDataModel.mStaticSignCountDic.Clear();
            foreach (int day in new int[] { 3, 7, -1 })
            {
                SignCountStaticVO row = new SignCountStaticVO();
                row.day = day;
                StaticDataModel.mStaticSignCountDic.Add(day, row);
            }
            try
            {
                RuleFacade.WithModel<ActivityModel>((model, log) =>
                {
                    // Day 5 has no row: its state is dropped. Day 7 is last and not taken: claimable.
                    List<StNewSignInfo> states = new List<StNewSignInfo> { new StNewSignInfo(3, 1), new StNewSignInfo(5, 0), new StNewSignInfo(7, 0) };
                    Common.facade.SendNotification(RemoteNotification.GetSignCountInfoBack, new RemoteMessageVO(1506, 0, new GS2CGetSignCountInfoBack(states, 7)));
                    Assert.Equal(7, model.countSignDay);
                    Assert.Equal(new[] { 3, 7, -1 }, new List<int>(model.sginCountDic.Keys));
                    Assert.Equal(1, model.sginCountDic[3].state);
                    Assert.Equal(0, model.sginCountDic[7].state);
                    Assert.Equal(2, model.sginCountDic[-1].state);
                    Assert.True(model.canGetSignCountReward);

                    // DailySginWin casts the reward notice's body to the int day.
                    states = new List<StNewSignInfo> { new StNewSignInfo(3, 1), new StNewSignInfo(7, 1) };
                    Common.facade.SendNotification(RemoteNotification.GetSignCountRewardBack, new RemoteMessageVO(1507, 0, new GS2CGetSignCountRewardBack(7, states)));
                    Assert.Equal(1, model.sginCountDic[7].state);
                    Assert.False(model.canGetSignCountReward);
                    Assert.Equal(new[] { ActivityNote.MV_GET_SIGN_COUNT_INFO_SUCC, ActivityNote.MV_GET_SIGN_COUNT_REWARD_SUCC }, log.notes.ConvertAll(n => n.Type));
                    Assert.Equal(7, (int)log.notes[1].Body);
                }, ActivityNote.MV_GET_SIGN_COUNT_INFO_SUCC, ActivityNote.MV_GET_SIGN_COUNT_REWARD_SUCC);
            }
            finally
            {
                StaticDataModel.mStaticSignCountDic.Clear();
                foreach (KeyValuePair<int, SignCountStaticVO> pair in table)
                {
                    StaticDataModel.mStaticSignCountDic.Add(pair.Key, pair.Value);
                }
            }
        }
    }
}
