/*
 * Checks TeamModel's create, notice-change and team-interface replies, each sent through
 * Common.facade as a RemoteMessageVO carrying a message id, an error code (0 is accepted) and a
 * body. RuleFacade.WithModel is given the notices to record, and each test compares log.notes
 * after a batch of replies.
 */
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// TeamModel's reply handlers, delivered as GameServer delivers them: a refusal must not move
    /// the team windows on, nor drop the team card they show.
    /// </summary>
    public class TeamRuleTests
    {
        /// <summary>
        /// MV_CHANGE_NOTICE_FAIL is watched so that a refusal's own failure notice shows up in the
        /// log.
        /// </summary>
        private static readonly string[] notices = { TeamNote.MV_CREATE_TEAM_SUCC, TeamNote.MV_CHANGE_NOTICE_SUCC, TeamNote.MV_CHANGE_NOTICE_FAIL, TeamNote.MV_GET_TEAM_INTERFACE_SUCC };

        [Fact]
        public void RefusedCreateAndNoticeChangePostNoSuccess()
        {
            RuleFacade.WithModel<TeamModel>((model, log) =>
            {
                // A refused create posts nothing, while a refused notice change posts its failure
                // notice, so the log holds just MV_CHANGE_NOTICE_FAIL.
                Common.facade.SendNotification(RemoteNotification.CreateTeamBack, new RemoteMessageVO(14, 1, new GS2CCreateTeamBack()));
                Common.facade.SendNotification(RemoteNotification.ChangeNoticeBack, new RemoteMessageVO(805, 1, new GS2CChangeNoticeBack()));
                Assert.Equal(new[] { TeamNote.MV_CHANGE_NOTICE_FAIL }, log.notes.ConvertAll(n => n.Type));

                // Clearing the log lets the accepted batch be compared on its own, in the order
                // the replies were sent.
                log.notes.Clear();
                Common.facade.SendNotification(RemoteNotification.CreateTeamBack, new RemoteMessageVO(14, 0, new GS2CCreateTeamBack()));
                Common.facade.SendNotification(RemoteNotification.ChangeNoticeBack, new RemoteMessageVO(805, 0, new GS2CChangeNoticeBack()));
                Assert.Equal(new[] { TeamNote.MV_CREATE_TEAM_SUCC, TeamNote.MV_CHANGE_NOTICE_SUCC }, log.notes.ConvertAll(n => n.Type));
            }, notices);
        }

        [Fact]
        public void TeamInterfaceReplyReplacesTheCardAndARefusalKeepsIt()
        {
            RuleFacade.WithModel<TeamModel>((model, log) =>
            {
                // The card fields checked below come from this struct: team name "Zed Club",
                // leader "Zed" and notice "Come in".
                StTeamInterface st = new StTeamInterface(1, 7, "Zed Club", 1, 0, "Zed", "1", "Come in", 0, string.Empty, string.Empty, 0, 0, 1, 0, 0, 0, 0);
                Common.facade.SendNotification(RemoteNotification.GetTeamInterfaceBack, new RemoteMessageVO(801, 0, new GS2CGetTeamInterfaceBack(st)));
                TeamInfoVO card = model.teamInfoVO;
                Assert.Equal("Zed Club", card.name);
                Assert.Equal("Zed", card.leaderName);
                Assert.Equal("Come in", card.teamNotice);
                Assert.Single(log.notes);

                // A refusal with an empty body must leave the same TeamInfoVO instance in place
                // rather than a card built from that body, and must post no second notice.
                Common.facade.SendNotification(RemoteNotification.GetTeamInterfaceBack, new RemoteMessageVO(801, 1, new GS2CGetTeamInterfaceBack()));
                Assert.Same(card, model.teamInfoVO);
                Assert.Single(log.notes);
            }, notices);
        }
    }
}
