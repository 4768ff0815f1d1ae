using Xunit;

namespace Game.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// Roles, equipment, items and evolve: the owned ball on the roles page, the equip taken
        /// off and put on again (marked on the page and on MainUIWin), its info popup, the item the
        /// stand-in gives in the item list, and the ball's evolve cost with its item popup.
        /// </summary>
        [Fact]
        public void Job03RolesEquipItemsEvolve()
        {
            host.Click("MainUIWin/m_btn_role");
            Assert.True(host.RunUntil(() => labelText("m_grid_role/AvatarItem/m_txt_name") == "Blue Ball", 5), host.Show());
            Assert.NotNull(host.Find("AvatarItem/m_is_select"));
            // One star of its family's three: one lit, two unlit.
            Assert.Equal("star_1 star_0 star_0", stars("m_grid_role/AvatarItem", "m_star_list"));

            host.Click("MainUIWin/m_btn_skill");
            Assert.True(host.RunUntil(() => labelText("m_grid_skill/EquipItem/m_txt_name") == "Speed", 5), host.Show());
            Assert.NotNull(host.Find("EquipItem/m_s_isselect"));
            // The first click takes the equip off. Both the page's select mark and MainUIWin's
            // skill icon must go before the second click puts it back, so the toggle is seen in
            // both places.
            host.Click("EquipItem");
            Assert.True(host.RunUntil(() => host.Find("EquipItem/m_s_isselect") == null && host.Find("MainUIWin/m_t_skill") == null, 5), host.Show());
            host.Click("EquipItem");
            Assert.True(host.RunUntil(() => host.Find("EquipItem/m_s_isselect") != null && host.Find("MainUIWin/m_t_skill") != null, 5), host.Show());

            host.Click("EquipItem/m_t_pic");
            Assert.True(host.RunUntil(() => labelText("EquipInfoPop/m_txt_skill_name") == "Speed", 5), host.Show());
            host.Click("EquipInfoPop/m_btn_close");
            // No wait follows the popup's close, so the next wait checks that both EquipInfoPop
            // and RoleAndSkillWin are gone.
            host.Click("MainUIWin/m_btn_in");
            Assert.True(host.RunUntil(() => host.Find("EquipInfoPop") == null && host.Find("RoleAndSkillWin") == null, 5), host.Show());

            host.Click("MainUIWin/m_btn_evolve");
            // The wait is on the progress text, so the list is filled before the row's name is
            // read.
            Assert.True(host.RunUntil(() => labelText("m_grid_get/EvolveRoleItem/m_isget_go/m_txt_jindu") == Lang.Get("m_jin_du_tip", 100), 5), host.Show());
            Assert.Equal("Blue Ball", labelText("EvolveRoleItem/m_txt_name"));

            host.Click("EvolveListUIWin/m_btn_item");
            Assert.True(host.RunUntil(() => labelText("ItemListWin/m_txt_name") == "Seed", 5), host.Show());
            Assert.Equal("x1", labelText("ItemListWin/m_list_grid/ItemListItem/m_txt_num"));
            host.Click("ItemListWin/m_btn_back");

            // Leaving the item list returns to the evolve list, and its row is waited for before
            // it is clicked.
            Assert.True(host.RunUntil(() => host.Find("EvolveListUIWin/m_grid_get/EvolveRoleItem") != null, 5), host.Show());
            host.Click("EvolveRoleItem");
            Assert.True(host.RunUntil(() => labelText("EvolveRoleUIWin/m_afterinfo/m_txt_aftername") == "Big Blue Ball", 5), host.Show());
            Assert.Equal("Blue Ball", labelText("EvolveRoleUIWin/m_curinfo/m_txt_curname"));
            // The cost reads owned over needed, 1 of 1, wrapped in NGUI's green colour tag.
            Assert.Equal("[00ff00]1/1[-]", labelText("CostListItem/m_txt_num"));
            host.Click("CostListItem");
            Assert.True(host.RunUntil(() => labelText("CostInfoPop/m_txt_name") == "Seed", 5), host.Show());
            host.Click("CostInfoPop/m_btn_close");
            host.Click("EvolveRoleUIWin/m_btn_back");

            Assert.True(host.RunUntil(() => host.Find("EvolveListUIWin/m_btn_back") != null, 5), host.Show());
            host.Click("EvolveListUIWin/m_btn_back");
            // CostInfoPop is checked here too, since its close was clicked without a wait.
            Assert.True(host.RunUntil(() => host.Find("MainUIWin") != null && host.Find("EvolveListUIWin") == null && host.Find("CostInfoPop") == null, 5), host.Show());
        }
    }
}
