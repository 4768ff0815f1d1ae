using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// InfoModel's nickname change reply, delivered as GameServer delivers it: ChangeNickPop
    /// closes on the notice, so a refused change must post none.
    /// </summary>
    public class InfoRuleTests
    {
        [Fact]
        public void RefusedNicknameChangePostsNothingAcceptedOnePostsTheNotice()
        {
            RuleFacade.WithModel<InfoModel>((model, log) =>
            {
                Common.facade.SendNotification(RemoteNotification.ChangeNickNameBack, new RemoteMessageVO(37, 1, null));
                Assert.Empty(log.notes);

                Common.facade.SendNotification(RemoteNotification.ChangeNickNameBack, new RemoteMessageVO(37, 0, new GS2CChangeNickNameBack()));
                Assert.Single(log.notes);
            }, InfoNote.MV_CHANGE_NICK_SUCC);
        }
    }
}
