using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// ActivityModel's coin purchase reply, delivered as GameServer delivers it: BuyCoinPop locks
    /// while a purchase is asked and unlocks on either notice, so a refused purchase must post one.
    /// </summary>
    public class CoinsRuleTests
    {
        [Fact]
        public void ACoinPurchasePostsSuccessOrFailure()
        {
            RuleFacade.WithModel<ActivityModel>((model, log) =>
            {
                Common.facade.SendNotification(RemoteNotification.BuyCoinBack, new RemoteMessageVO(1301, 0, new GS2CBuyCoinBack()));
                Common.facade.SendNotification(RemoteNotification.BuyCoinBack, new RemoteMessageVO(1301, 10002, null));
                Assert.Equal(new[] { ActivityNote.MV_BUY_COIN_SUCC, ActivityNote.MV_BUY_COIN_FAIL }, log.notes.ConvertAll(n => n.Type));
            }, ActivityNote.MV_BUY_COIN_SUCC, ActivityNote.MV_BUY_COIN_FAIL);
        }
    }
}
