using System.Collections.Generic;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// FriendModel's replies as GameServer delivers them (the decoder's notice name with the
    /// RemoteMessageVO as body): what FriendUIWinMediator and RankRoleInfoPop then read.
    /// </summary>
    public class FriendsRuleTests
    {
        private static RemoteMessageVO followPage(int errorCode, string nickname, int drawCount, int draw)
        {
            List<StNewFriend> friends = new List<StNewFriend>();
            friends.Add(new StNewFriend(9001, 3, nickname, -1, -1, 0, 1, string.Empty, 0));
            return new RemoteMessageVO(217, errorCode, new GS2CGetNewFriendBack(friends, drawCount, draw));
        }

        // FriendUIWinMediator unboxes the follow notice's body as a long; a failed follow posts nothing.
        [Fact]
        public void FollowReplyPostsTheRoleIdAsLongOnlyOnSuccess()
        {
            RuleFacade.WithModel<FriendModel>((model, log) =>
            {
                Common.facade.SendNotification(RemoteNotification.GuanzhuBack, new RemoteMessageVO(204, 1, new GS2CGuanzhuBack(9001)));
                Assert.Empty(log.notes);

                Common.facade.SendNotification(RemoteNotification.GuanzhuBack, new RemoteMessageVO(204, 0, new GS2CGuanzhuBack(9001)));
                Assert.Single(log.notes);
                Assert.Equal(9001L, (long)log.notes[0].Body);
            }, FriendNote.MV_FOLLOW_CHANGE_SUCC);
        }

        // A page replaces the shown list and the page numbers; a failed reply leaves both as they were.
        [Fact]
        public void FollowPageReplacesTheShownListAndAFailedOneKeepsIt()
        {
            RuleFacade.WithModel<FriendModel>((model, log) =>
            {
                Common.facade.SendNotification(RemoteNotification.GetNewFriendBack, followPage(0, "Ann", 3, 2));
                Assert.Single(model.showFriendList);
                Assert.Equal("Ann", model.showFriendList[0].nick);
                Assert.Equal(9001L, model.showFriendList[0].roleId);
                Assert.Equal(-1, model.showFriendList[0].picId);
                Assert.Equal(3, model.pageCount);
                Assert.Equal(2, model.curPage);
                Assert.Single(log.notes);

                Common.facade.SendNotification(RemoteNotification.GetNewFriendBack, followPage(1, "Bob", 5, 5));
                Assert.Equal("Ann", model.showFriendList[0].nick);
                Assert.Equal(3, model.pageCount);
                Assert.Equal(2, model.curPage);
                Assert.Single(log.notes);
            }, FriendNote.MV_GET_FRIEND_SUCC);
        }
    }
}
