/*
 * Drives MailModel and RankModel through RuleFacade.WithModel, which puts a new model and a
 * NoticeLog on the game's facade. Each test sends reply notices with a RemoteMessageVO body, then
 * reads the model's fields and the logged notices. mail and mailListReply build a list reply from
 * bare ids. The rank test swaps StaticDataModel.mStaticBallDic for a one-ball table and puts the
 * old one back in finally.
 */
using System.Collections.Generic;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The mail and rank replies as GameServer delivers them: the decoder's notice name with the
    /// RemoteMessageVO as body.
    /// </summary>
    public class RanksMailRuleTests
    {
        private static StMailList mail(long id)
        {
            // Each mail's title is "m" plus its id, and the last argument is a time string. The
            // first test reads that string back from model.mailList[i].time as the long
            // 1700000000.
            return new StMailList(id, "m" + id, 0, 1, 0, "1700000000");
        }

        private static void mailListReply(params long[] ids)
        {
            List<StMailList> list = new List<StMailList>();
            foreach (long id in ids)
            {
                list.Add(mail(id));
            }
            // The 50 passed after the list is the value the first test reads back as
            // model.maxCount.
            Common.facade.SendNotification(RemoteNotification.GetMailListBack, new RemoteMessageVO(1701, 0, new GS2CGetMailListBack(list, 50, 0, 0)));
        }

        // The list reply's mailState is the mailbox limit; opening a mail marks its row read.
        [Fact]
        public void MailListThenInfoMarksThatMailRead()
        {
            RuleFacade.WithModel<MailModel>((model, log) =>
            {
                mailListReply(1, 2);
                Assert.Equal(50, model.maxCount);
                Assert.Equal(1700000000L, model.mailList[0].time);

                List<StMagicBoxInfo> coins = new List<StMagicBoxInfo> { new StMagicBoxInfo(2, 0, 500) };
                StMailInfo info = new StMailInfo(2, "m2", "hello", coins, 0);
                Common.facade.SendNotification(RemoteNotification.GetMailInfoBack, new RemoteMessageVO(1702, 0, new GS2CGetMailInfoBack(info)));

                // Mail 2 is the second row, so only mailList[1] turns to state 1, while mail 1
                // stays at 0.
                Assert.Equal(0, model.mailList[0].state);
                Assert.Equal(1, model.mailList[1].state);
                // Only MV_GET_MAIL_INFO_SUCC is logged, so exactly one notice is expected. Its
                // body is the MailInfoVO built from the info reply.
                MailInfoVO vo = (MailInfoVO)Assert.Single(log.notes).Body;
                Assert.False(vo.isGet);
                Assert.Equal(500, Assert.Single(vo.list_attachment).num);
            }, MailNote.MV_GET_MAIL_INFO_SUCC);
        }

        // The delete reply carries no ids: a success removes the ids last sent, a failure keeps all.
        [Fact]
        public void DeleteReplyRemovesTheIdsLastSentOnlyOnSuccess()
        {
            RuleFacade.WithModel<MailModel>((model, log) =>
            {
                mailListReply(1, 2, 3);
                // This is set by hand because no delete request is sent here, which leaves the
                // reply alone to decide which rows go.
                model.lastsendIds = new List<long> { 2 };

                // A reply with error code 1 and a null struct keeps all three rows and logs only
                // MV_DELETE_MAIL_FAIL.
                Common.facade.SendNotification(RemoteNotification.DeleteMailBack, new RemoteMessageVO(1704, 1, null));
                Assert.Equal(3, model.mailList.Count);

                Common.facade.SendNotification(RemoteNotification.DeleteMailBack, new RemoteMessageVO(1704, 0, new GS2CDeleteMailBack()));
                // After the success reply, id 2 is gone and ids 1 and 3 keep their order.
                Assert.Equal(new long[] { 1, 3 }, model.mailList.ConvertAll(m => m.id));
                Assert.Empty(model.lastsendIds);
                Assert.Equal(new[] { MailNote.MV_DELETE_MAIL_FAIL, MailNote.MV_DELETE_MAIL_SUCC }, log.notes.ConvertAll(n => n.Type));
            }, MailNote.MV_DELETE_MAIL_SUCC, MailNote.MV_DELETE_MAIL_FAIL);
        }

        // A rank row's picId is a ball id the client shows by that ball's picture; -1 stays -1.
        [Fact]
        public void RankReplyShowsBallPicturesFromBallIds()
        {
            Dictionary<int, BallSaticVO> balls = StaticDataModel.mStaticBallDic;
            try
            {
                // Ball 7 shows picture 3; ball id -1 has no entry in this table.
                StaticDataModel.mStaticBallDic = new Dictionary<int, BallSaticVO> { { 7, new BallSaticVO { id = 7, picId = 3 } } };
                RuleFacade.WithModel<RankModel>((model, log) =>
                {
                    List<StRank> rows = new List<StRank>
                    {
                        new StRank(1, 1, "a", 12, 0, 0, (int)rankType.lv, 7),
                        new StRank(2, 2, "b", 9, 0, 0, (int)rankType.lv, -1),
                    };
                    // The two lists line up with the rows by position, so row "b" gets sex 2 and
                    // diyPicId "cos".
                    GS2CGetRankBack back = new GS2CGetRankBack(rows, new List<int> { 1, 2 }, new List<string> { string.Empty, "cos" });
                    Common.facade.SendNotification(RemoteNotification.GetRankBack, new RemoteMessageVO(9, 0, back));

                    Assert.Equal(3, model.rankList[0].picId);
                    Assert.Equal(-1, model.rankList[1].picId);
                    Assert.Equal(2, model.rankList[1].sex);
                    Assert.Equal("cos", model.rankList[1].diyPicId);
                });
            }
            finally
            {
                // The field is put back by reference, because the test replaced the field rather
                // than changing the dictionary it held.
                StaticDataModel.mStaticBallDic = balls;
            }
        }
    }
}
