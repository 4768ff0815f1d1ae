/*
 * Runs InfoModel under RuleFacade.WithModel, sending ChangeEquipBack and GetItemPackageBack
 * notices with error code 0 or 1. Each test checks the role's equip, the item bag and the success
 * notices that were logged. The second test replaces the ball and item tables with one ball that
 * needs two of item 7, so checkJinDu's progress can be traced step by step. It puts both tables
 * back in finally.
 */
using System.Collections.Generic;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// InfoModel's equip and item package replies, delivered as GameServer delivers them, and the
    /// evolve progress the evolve windows read from the package.
    /// </summary>
    public class RolesRuleTests
    {
        /// <summary>
        /// Only these two success notices are logged, so a refused reply shows up as a notice that
        /// is missing.
        /// </summary>
        private static readonly string[] notices = { InfoNote.MV_CHANGE_EQUIP_SUCC, InfoNote.MV_GET_ITEM_PKG_SUCC };

        [Fact]
        public void ChangeEquipReplySetsTheEquipAndARefusalKeepsIt()
        {
            RuleFacade.WithModel<InfoModel>((model, log) =>
            {
                // The equip starts at 1 so that the reply's -1 is seen to be written and not
                // simply left over.
                model.selfRoleVO.equipId = 1;
                Common.facade.SendNotification(RemoteNotification.ChangeEquipBack, new RemoteMessageVO(211, 0, new GS2CChangeEquipBack(-1)));
                Assert.Equal(-1, model.selfRoleVO.equipId);
                Assert.Single(log.notes);
                // The notice body is the new equip id itself.
                Assert.Equal(-1, (int)log.notes[0].Body);

                // With error code 1, equipId stays -1 and the log still holds a single notice.
                Common.facade.SendNotification(RemoteNotification.ChangeEquipBack, new RemoteMessageVO(211, 1, new GS2CChangeEquipBack(1)));
                Assert.Equal(-1, model.selfRoleVO.equipId);
                Assert.Single(log.notes);
            }, notices);
        }

        /// <summary>
        /// A package replaces the bag (an empty one empties it, a refused one keeps it); progress
        /// counts held items only up to what evolving needs, so more than enough is 100, the value
        /// the evolve button and "can evolve" wait for.
        /// </summary>
        [Fact]
        public void ItemPackageReplacesTheBagAndEvolveProgressStopsAtTheNeed()
        {
            Dictionary<int, BallSaticVO> balls = StaticDataModel.mStaticBallDic;
            Dictionary<int, ItemStaticVO> items = StaticDataModel.mStaticItemDic;
            try
            {
                BallSaticVO ball = new BallSaticVO();
                ball.id = 1;
                // Evolving ball 1 needs 2 of item 7; progress is the held amount over the needed
                // amount, as a percentage.
                ball.requireDic.Add(7, 2);
                StaticDataModel.mStaticBallDic = new Dictionary<int, BallSaticVO> { { 1, ball } };
                ItemStaticVO seed = new ItemStaticVO();
                seed.id = 7;
                StaticDataModel.mStaticItemDic = new Dictionary<int, ItemStaticVO> { { 7, seed } };

                RuleFacade.WithModel<InfoModel>((model, log) =>
                {
                    AvatarVO owned = AvatarVO.Parse(1);
                    owned.isGet = true;
                    // The bag has no entries yet, so 0 of 2 gives 0.
                    model.checkJinDu(owned);
                    Assert.Equal(0, owned.jindu);

                    List<StItemInfo> one = new List<StItemInfo> { new StItemInfo(7, 1) };
                    Common.facade.SendNotification(RemoteNotification.GetItemPackageBack, new RemoteMessageVO(1101, 0, new GS2CGetItemPackageBack(one)));
                    Assert.Equal(1, model.itemDic[7].num);
                    Assert.Single(log.notes);
                    model.checkJinDu(owned);
                    // Holding 1 of the 2 needed gives 50.
                    Assert.Equal(50, owned.jindu);

                    List<StItemInfo> five = new List<StItemInfo> { new StItemInfo(7, 5) };
                    Common.facade.SendNotification(RemoteNotification.GetItemPackageBack, new RemoteMessageVO(1101, 0, new GS2CGetItemPackageBack(five)));
                    model.checkJinDu(owned);
                    // Holding 5 is counted as 2 of 2, so progress is 100 and not 250.
                    Assert.Equal(100, owned.jindu);

                    // A refused empty package leaves the 5 in place and logs no notice, so the
                    // count stays at 2.
                    Common.facade.SendNotification(RemoteNotification.GetItemPackageBack, new RemoteMessageVO(1101, 1, new GS2CGetItemPackageBack(new List<StItemInfo>())));
                    Assert.Equal(5, model.itemDic[7].num);
                    Assert.Equal(2, log.notes.Count);

                    Common.facade.SendNotification(RemoteNotification.GetItemPackageBack, new RemoteMessageVO(1101, 0, new GS2CGetItemPackageBack(new List<StItemInfo>())));
                    // An accepted empty package empties itemDic.
                    Assert.Empty(model.itemDic);
                }, notices);
            }
            finally
            {
                StaticDataModel.mStaticBallDic = balls;
                StaticDataModel.mStaticItemDic = items;
            }
        }
    }
}
