/*
 * Checks Facade directly: a notice reaches only responders listing its type, a responder
 * registered twice hears it once, and a responder removed by another's handler during dispatch is
 * skipped.
 */
using Game.FrameWork.Core;
using Xunit;

namespace Game.Tests
{
    public class FacadeTests
    {
        [Fact]
        public void NoticeReachesOnlyRespondersListingItOnce()
        {
            Facade facade = new Facade();
            NoticeLog a = new NoticeLog("a");
            NoticeLog b = new NoticeLog("b");
            facade.RegisterResponder(a);
            // The second registration of a is ignored, so a logs the notice once.
            facade.RegisterResponder(a);
            facade.RegisterResponder(b);

            facade.SendNotification("a", 5);

            Assert.Equal(5, Assert.Single(a.notes).Body);
            Assert.Equal("a", a.notes[0].Type);
            Assert.Empty(b.notes);
        }

        [Fact]
        public void ResponderRemovedInAHandlerGetsNothingMore()
        {
            Facade facade = new Facade();
            NoticeLog first = new NoticeLog("a");
            NoticeLog second = new NoticeLog("a");
            // The first handler removes second during the first dispatch, before second's turn, so
            // second misses both notices.
            first.onNote = note => facade.RemoveResponder(second);
            facade.RegisterResponder(first);
            facade.RegisterResponder(second);

            facade.SendNotification("a");
            facade.SendNotification("a");

            Assert.Equal(2, first.notes.Count);
            Assert.Empty(second.notes);
        }
    }
}
