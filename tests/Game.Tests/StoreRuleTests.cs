/*
 * Checks that StoreModel's spore package and buy replies keep one entry per spore id, so a renewed
 * spore's time is replaced rather than appended, and that a refused buy leaves the list and the
 * notices alone. It seeds the shared static spore table and registers a fresh InfoModel whose role
 * wears spore 2, then nests RuleFacade.WithModel for StoreModel inside it. Each shared change is
 * undone in a finally block, innermost first, so later tests find the table and the registered
 * InfoModel as they were.
 */
using System.Collections.Generic;
using Game.FrameWork.Core;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// StoreModel's spore handlers, delivered as GameServer delivers them.
    /// </summary>
    public class StoreRuleTests
    {
        // A spore bought again (a renewal) replaces its entry with the new time instead of adding
        // a second one, and is marked worn when it is the role's spore; a refused buy changes
        // nothing.
        [Fact]
        public void RenewedSporeReplacesItsEntryAndARefusalKeepsTheList()
        {
            // The table is static and shared by every test, so it is copied before seeding and
            // restored from this copy at the end.
            Dictionary<int, SporeStaticVO> sporesBefore = new Dictionary<int, SporeStaticVO>(StaticDataModel.mStaticSporeDic);
            // Seeds ids 1 and 2, the ids that the package and buy replies below carry.
            StaticDataModel.mStaticSporeDic[1] = new SporeStaticVO();
            StaticDataModel.mStaticSporeDic[2] = new SporeStaticVO();
            try
            {
                RuleFacade.WithModel<InfoModel>((info, none) =>
                {
                    // Keeps whatever InfoModel is registered now, so the finally block can put it
                    // back after this test's instance has taken its place.
                    Model infoBefore = Common.facade.RetrieveModel(InfoModel.NAME);
                    Common.facade.RegisterModel(InfoModel.NAME, info);
                    // Making spore 2 the role's spore is why the renewed entry is expected to have
                    // isSelect set.
                    info.selfRoleVO.sporeId = 2;
                    try
                    {
                        RuleFacade.WithModel<StoreModel>((model, log) =>
                        {
                            List<StSporeInfo> owned = new List<StSporeInfo>();
                            owned.Add(new StSporeInfo(1, "3"));
                            owned.Add(new StSporeInfo(2, "5"));
                            // An accepted package reply gives the baseline of two entries that the
                            // buy replies are measured against.
                            Common.facade.SendNotification(RemoteNotification.GetSporePackageBack, new RemoteMessageVO(2101, 0, new GS2CGetSporePackageBack(owned)));
                            Assert.Equal(2, model.sporeList.Count);

                            // Buying id 2 again with time "12" keeps the count at 2 and changes id
                            // 2's timeOver from "5" to "12".
                            Common.facade.SendNotification(RemoteNotification.BuySporeBack, new RemoteMessageVO(2103, 0, new GS2CBuySporeBack(new StSporeInfo(2, "12"))));
                            StoreSporeVO renewed = Assert.Single(model.sporeList, s => s.id == 2);
                            Assert.Equal("12", renewed.timeOver);
                            Assert.True(renewed.isGet);
                            Assert.True(renewed.isSelect);
                            Assert.Equal(2, model.sporeList.Count);
                            // The posted notice carries the list entry itself, not a copy.
                            Assert.Same(renewed, Assert.Single(log.notes).Body);

                            // Error code 1 with a null body must change neither the list nor the
                            // notice count.
                            Common.facade.SendNotification(RemoteNotification.BuySporeBack, new RemoteMessageVO(2103, 1, null));
                            Assert.Equal(2, model.sporeList.Count);
                            Assert.Single(log.notes);
                        }, StoreNote.MV_BUY_SPORE_SUCC);
                    }
                    finally
                    {
                        Common.facade.RegisterModel(InfoModel.NAME, infoBefore);
                    }
                });
            }
            finally
            {
                // The table is cleared before copying back, because ids 1 and 2 may not have been
                // in it before.
                StaticDataModel.mStaticSporeDic.Clear();
                foreach (KeyValuePair<int, SporeStaticVO> e in sporesBefore)
                {
                    StaticDataModel.mStaticSporeDic[e.Key] = e.Value;
                }
            }
        }
    }
}
