using System.Collections.Generic;
using Xunit;

namespace Game.Tests
{
    public class StoreModelTests
    {
        private static RemoteMessageVO newPicListReply(int errorCode)
        {
            List<StNewPicInfo> pics = new List<StNewPicInfo>();
            pics.Add(new StNewPicInfo(3, "7"));
            pics.Add(new StNewPicInfo(5, "-1"));
            return new RemoteMessageVO(2301, errorCode, new GS2CGetNewPicListBack(pics));
        }

        // The new-picture list reply, delivered as GameServer delivers it: a refused one leaves the
        // ball times empty and posts nothing; an accepted one sets each ball's time and posts.
        [Fact]
        public void NewPicListReplyFillsBallTimesAndPostsNotice()
        {
            RuleFacade.WithModel<StoreModel>((model, log) =>
            {
                Common.facade.SendNotification(RemoteNotification.GetNewPicListBack, newPicListReply(-1));
                Assert.Empty(model.ballTimeDic);
                Assert.Empty(log.notes);

                Common.facade.SendNotification(RemoteNotification.GetNewPicListBack, newPicListReply(0));
                Assert.Equal("7", model.ballTimeDic[3]);
                Assert.Equal("-1", model.ballTimeDic[5]);
                Assert.Equal(2, model.ballTimeDic.Count);
                Assert.Contains(StoreNote.MV_GET_NEW_PIC_LIST_SUCC, log.notes.ConvertAll(n => n.Type));
            }, StoreNote.MV_GET_NEW_PIC_LIST_SUCC);
        }
    }
}
