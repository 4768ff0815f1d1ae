/*
 * Runs InfoModel inside RuleFacade.WithModel with only MV_BIND_ROLE_SUCC logged, sending the
 * refused bind reply first and the accepted one second through Common.facade. The real accId and
 * pwd PlayerPrefs are saved before the test and put back in finally, so the stored login outlives
 * the test unchanged.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// InfoModel's bind reply, delivered as GameServer delivers it: the saved account and password
    /// are what checkLogin logs in with next, so a refused bind must leave them and post nothing.
    /// </summary>
    public class AccountRuleTests
    {
        [Fact]
        public void RefusedBindKeepsTheSavedAccountAcceptedOneSavesTheAccountAndPassword()
        {
            // Whether each key existed is kept apart from its value, so finally deletes a key that
            // was absent instead of writing one.
            bool hadAcc = PlayerPrefs.HasKey("accId"), hadPwd = PlayerPrefs.HasKey("pwd");
            string acc = PlayerPrefs.GetString("accId"), pwd = PlayerPrefs.GetString("pwd");
            try
            {
                RuleFacade.WithModel<InfoModel>((model, log) =>
                {
                    PlayerPrefs.SetString("accId", "acc10001");
                    // With no pwd beforehand, the HasKey check after the refusal shows the refused
                    // reply wrote no password.
                    PlayerPrefs.DeleteKey("pwd");

                    // A nonzero error code with a null body: the model must refuse without reading
                    // the body.
                    Common.facade.SendNotification(RemoteNotification.BindRoleBack, new RemoteMessageVO(4, ErrorCode.HAS_ROLE, null));
                    Assert.Empty(log.notes);
                    Assert.Equal("acc10001", PlayerPrefs.GetString("accId"));
                    Assert.False(PlayerPrefs.HasKey("pwd"));

                    // Error code 0 with a body carrying the bound account and password, which must
                    // replace both saved values.
                    Common.facade.SendNotification(RemoteNotification.BindRoleBack, new RemoteMessageVO(4, 0, new GS2CBindRoleBack("13800000001", "pw1")));
                    Assert.Single(log.notes);
                    Assert.Equal("13800000001", PlayerPrefs.GetString("accId"));
                    Assert.Equal("pw1", PlayerPrefs.GetString("pwd"));
                }, InfoNote.MV_BIND_ROLE_SUCC);
            }
            finally
            {
                if (hadAcc) PlayerPrefs.SetString("accId", acc); else PlayerPrefs.DeleteKey("accId");
                if (hadPwd) PlayerPrefs.SetString("pwd", pwd); else PlayerPrefs.DeleteKey("pwd");
            }
        }
    }
}
