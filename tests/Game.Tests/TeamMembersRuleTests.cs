using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// TeamModel's replies on the member and shop paths, delivered as GameServer delivers them: a
    /// refused buy unlocks the shop, a refused transfer (a wrong code) leaves TranfserCodePop open.
    /// </summary>
    public class TeamMembersRuleTests
    {
        private static readonly string[] notices = { TeamNote.MV_BUY_TEAM_SHOP_SUCC, TeamNote.MV_BUY_TEAM_SHOP_FAIL, TeamNote.MV_TRANSFER_TEAM_LEADER_SUCC };

        [Fact]
        public void RefusedBuyPostsTheFailureAndRefusedTransferNothing()
        {
            RuleFacade.WithModel<TeamModel>((model, log) =>
            {
                RuleFacade.Deliver(803, ErrorCode.TEAMCOIN_NOT_REQUIRED, new GS2CBuyTeamShopBack());
                RuleFacade.Deliver(829, ErrorCode.CODE_ERROR, new GS2CTransferTeamLeaderBack());
                Assert.Equal(new[] { TeamNote.MV_BUY_TEAM_SHOP_FAIL }, log.notes.ConvertAll(n => n.Type));

                log.notes.Clear();
                RuleFacade.Deliver(829, 0, new GS2CTransferTeamLeaderBack());
                Assert.Equal(new[] { TeamNote.MV_TRANSFER_TEAM_LEADER_SUCC }, log.notes.ConvertAll(n => n.Type));
            }, notices);
        }
    }
}
