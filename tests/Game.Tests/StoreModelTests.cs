using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using Xunit;

namespace Game.Tests
{
    public class StoreModelTests
    {
        private class NoteRecorder : INoticeResponder
        {
            public List<string> received = new List<string>();

            public IList<string> NotificationList()
            {
                return new string[] { StoreNote.MV_GET_NEW_PIC_LIST_SUCC };
            }

            public void NotifyHandler(INotification note)
            {
                received.Add(note.Type);
            }
        }

        private static RemoteMessageVO newPicListReply(int errorCode)
        {
            List<StNewPicInfo> pics = new List<StNewPicInfo>();
            pics.Add(new StNewPicInfo(3, "7"));
            pics.Add(new StNewPicInfo(5, "-1"));
            return new RemoteMessageVO(2301, errorCode, new GS2CGetNewPicListBack(pics));
        }

        // The reply is delivered as GameServer delivers it: the decoder's notice name with the
        // RemoteMessageVO as body.
        [Fact]
        public void NewPicListReplyFillsBallTimesAndPostsNotice()
        {
            if (Common.facade == null)
            {
                Common.facade = AppFacade.Instance();
            }
            StoreModel model = new StoreModel();
            NoteRecorder recorder = new NoteRecorder();
            Common.facade.RegisterResponder(recorder);
            try
            {
                Common.facade.SendNotification(RemoteNotification.GetNewPicListBack, newPicListReply(-1));
                Assert.Empty(model.ballTimeDic);
                Assert.Empty(recorder.received);

                Common.facade.SendNotification(RemoteNotification.GetNewPicListBack, newPicListReply(0));
                Assert.Equal("7", model.ballTimeDic[3]);
                Assert.Equal("-1", model.ballTimeDic[5]);
                Assert.Equal(2, model.ballTimeDic.Count);
                Assert.Contains(StoreNote.MV_GET_NEW_PIC_LIST_SUCC, recorder.received);
            }
            finally
            {
                Common.facade.RemoveResponder(recorder);
                Common.facade.RemoveResponder(model);
            }
        }
    }
}
