/*
 * A UI test that walks the friend window and the social card for one server role, Ann. The order
 * matters: she must be followed before the follow tab lists her, blocked before the block tab
 * lists her, and unblocked before the delete step. It ends with Ann neither followed nor blocked.
 * The same relative row path is reused under FriendSearchPop and FriendUIWin.
 */
using Xunit;

namespace Game.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// Friends and social: search the stand-in's role Ann by nickname, open her profile, follow
        /// and like her, look at her season tab, find her on the follow tab, block her and find her
        /// on the block tab, unblock her, unfollow her with the follow tab's multi-delete, go back.
        /// </summary>
        [Fact]
        public void Job05FriendsSearchFollowProfileBlockUnfollow()
        {
            // First list row of the looper grid, relative to whichever window is prefixed.
            const string row = "m_looper_view/m_element_grid/FriendItem";
            host.Click("MainUIWin/m_btn_qz");
            // Waits for the follow tab because the window builds its tabs after opening.
            Assert.True(host.RunUntil(() => tabTitled("FriendUIWin/m_tab_grid", "follow_tip") != null, 5), host.Show());

            host.Click("FriendUIWin/m_btn_code");
            // Checked with no wait: the code window is expected to open on the click itself.
            Assert.NotNull(host.Find("InvitationCodeWin/m_input_code"));
            host.Click("InvitationCodeWin/m_btn_colse");
            Assert.Null(host.Find("InvitationCodeWin"));

            host.Click("FriendUIWin/m_btn_add");
            // A name with no match must show the no_role tip before the real search runs.
            host.Type("FriendSearchPop/m_name_input", "nobody");
            host.Click("FriendSearchPop/m_btn_search");
            Assert.True(host.RunUntil(() => host.Show().Contains(Lang.Get("no_role")), 5), host.Show());
            // Lower-case "ann" is expected to find "Ann", so the search must ignore case.
            host.Type("FriendSearchPop/m_name_input", "ann");
            host.Click("FriendSearchPop/m_btn_search");
            Assert.True(host.RunUntil(() => labelText("FriendSearchPop/" + row + "/m_txt_name") == "Ann", 5), host.Show());

            host.Click("FriendSearchPop/" + row);
            Assert.True(host.RunUntil(() => labelText("RankRoleInfoPop/m_txt_name") == "Ann", 5), host.Show());
            // The fan count goes from 0 to 1 once the follow reply arrives.
            Assert.Equal("0", labelText("RankRoleInfoPop/m_txt_fans"));
            host.Click("RankRoleInfoPop/m_btn_follow");
            Assert.True(host.RunUntil(() => host.Find("RankRoleInfoPop/m_btn_follow_over") != null, 5), host.Show());
            Assert.Contains(Lang.Get("player_follow_succ"), host.Show());
            Assert.Equal("1", labelText("RankRoleInfoPop/m_txt_fans"));
            Assert.Null(host.Find("RankRoleInfoPop/m_btn_follow"));
            host.Click("RankRoleInfoPop/m_btn_zan");
            Assert.True(host.RunUntil(() => labelText("RankRoleInfoPop/m_txt_zan") == "1", 5), host.Show());
            // Ann has no team: the fourth tab only tips so.
            host.Click(tabTitled("SocialUIWin/m_tab_grid", "m_social_season_tip"));
            // Checked with no wait: the season tab is expected to fill on the click.
            Assert.Equal("Ann", labelText("BattleInfoPop/m_txt_name"));
            host.Click(tabTitled("SocialUIWin/m_tab_grid", "m_social_none_team_tip"));
            Assert.True(host.RunUntil(() => host.Show().Contains(Lang.Get("m_none_team_tip")), 5), host.Show());
            host.Click("SocialUIWin/m_btn_close");
            host.Click("FriendSearchPop/m_btn_close");
            Assert.Null(host.Find("SocialUIWin"));
            Assert.Null(host.Find("FriendSearchPop"));

            host.Click(tabTitled("FriendUIWin/m_tab_grid", "follow_tip"));
            Assert.True(host.RunUntil(() => labelText("FriendUIWin/" + row + "/m_txt_name") == "Ann", 5), host.Show());
            // One followed role fits on a single page.
            Assert.Equal("1/1", labelText("FriendUIWin/m_txt_page"));

            host.Click("FriendUIWin/" + row);
            Assert.True(host.RunUntil(() => labelText("RankRoleInfoPop/m_txt_name") == "Ann", 5), host.Show());
            Assert.NotNull(host.Find("RankRoleInfoPop/m_btn_follow_over"));
            Assert.Equal("1", labelText("RankRoleInfoPop/m_txt_zan"));
            // The block button toggles: the first press shows the opt_0 tip (blocked), the second
            // the opt_1 tip (unblocked).
            host.Click("RankRoleInfoPop/m_btn_pingbi");
            Assert.True(host.RunUntil(() => host.Show().Contains(Lang.Get("m_pingbi_opt_0")), 5), host.Show());
            host.Click("SocialUIWin/m_btn_close");

            host.Click(tabTitled("FriendUIWin/m_tab_grid", "pingbi_tip"));
            Assert.True(host.RunUntil(() => labelText("FriendUIWin/" + row + "/m_txt_name") == "Ann", 5), host.Show());
            host.Click("FriendUIWin/" + row);
            Assert.True(host.RunUntil(() => labelText("RankRoleInfoPop/m_txt_name") == "Ann", 5), host.Show());
            host.Click("RankRoleInfoPop/m_btn_pingbi");
            Assert.True(host.RunUntil(() => host.Show().Contains(Lang.Get("m_pingbi_opt_1")), 5), host.Show());
            // The block tab reloads when a block changes.
            Assert.True(host.RunUntil(() => host.Find("FriendUIWin/" + row) == null, 5), host.Show());
            host.Click("SocialUIWin/m_btn_close");

            // Ann is still followed, because blocking and unblocking leave the follow intact.
            host.Click(tabTitled("FriendUIWin/m_tab_grid", "follow_tip"));
            Assert.True(host.RunUntil(() => labelText("FriendUIWin/" + row + "/m_txt_name") == "Ann", 5), host.Show());
            // The first delete press enters select mode, and its label changes to the confirm tip.
            host.Click("FriendUIWin/m_btn_del");
            Assert.Equal(Lang.Get("m_del_sure_tip"), labelText("FriendUIWin/m_txt_del"));
            host.Click("FriendUIWin/" + row);
            // Clicking a row in select mode marks it selected.
            Assert.NotNull(host.Find("FriendUIWin/" + row + "/m_s_isselect"));
            host.Click("FriendUIWin/m_btn_del");
            Assert.True(host.RunUntil(() => host.Find("FriendUIWin/" + row) == null, 5), host.Show());
            // After deleting, the label returns to the multi-delete tip, and with the list empty
            // there is no left page button.
            Assert.Equal(Lang.Get("m_multi_del_tip"), labelText("FriendUIWin/m_txt_del"));
            Assert.Null(host.Find("FriendUIWin/m_btn_left"));

            host.Click("FriendUIWin/m_btn_back");
            // The nick is "Zed", the name the info test restores.
            Assert.True(host.RunUntil(() => labelText("MainUIWin/m_txt_nick") == "Zed", 5), host.Show());
            Assert.Null(host.Find("FriendUIWin"));
        }
    }
}
