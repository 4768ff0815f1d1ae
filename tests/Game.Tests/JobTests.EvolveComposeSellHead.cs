/*
 * A UI test that drives the running game with clicks and polling waits, checking labels and the
 * coin figure in NavigationWin against a baseline read from InfoModel at the start. It moves
 * through EvolveRoleUIWin, the cost and compose pops, the item list and sale pop, then
 * ChooseHeadPop, and each wait gives up after 5 seconds with the host.Show() dump as the failure
 * text. The helpers child and headItem find rows by the data objects behind them rather than by
 * path, because sibling rows under a grid share a name.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// Evolve, compose, sell and head: Blue Ball evolves (its seed and coins used up) and the
        /// window shows Big Blue Ball, whose cost is more than the role owns; its Gold Shard is
        /// composed from three Gold Dust and shows when the window opens again; the Gold Ball's
        /// way-to-get popup; the last Gold Dust is sold for its price; in ChooseHeadPop the evolved
        /// ball becomes the head.
        /// </summary>
        [Fact]
        public void Job03SellEvolveComposeAndChooseHead()
        {
            InfoModel info = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;
            // Baseline for every later coin check: 100 for the evolve, 100 more for the compose,
            // then 10 back from the sale. With a baseline of 1000, the label must read
            // NumFormat(900) after evolving, NumFormat(800) after composing and NumFormat(810)
            // after selling.
            long coin = info.selfRoleVO.coin;
            host.Click("MainUIWin/m_btn_evolve");
            Assert.True(host.RunUntil(() => labelText("m_grid_get/EvolveRoleItem/m_txt_name") == "Blue Ball", 5), host.Show());
            host.Click("m_grid_get/EvolveRoleItem");
            // Cost counts are coloured markup: green "1/1" means the one seed needed is owned.
            Assert.True(host.RunUntil(() => labelText("CostListItem/m_txt_num") == "[00ff00]1/1[-]", 5), host.Show());
            host.Click("EvolveRoleUIWin/m_btn_evolve");
            Assert.True(host.RunUntil(() => labelText("EvolveRoleUIWin/m_curinfo/m_txt_curname") == "Big Blue Ball", 5), host.Show());
            Assert.Equal("Giant Blue Ball", labelText("EvolveRoleUIWin/m_afterinfo/m_txt_aftername"));
            Assert.Equal("star_1 star_1 star_0", stars("EvolveRoleUIWin", "m_cur_star_list"));
            Assert.Equal("star_1 star_1 star_1", stars("EvolveRoleUIWin", "m_after_star_list"));
            Assert.True(host.RunUntil(() => labelText("NavigationWin/m_txt_coin") == MyTools.NumFormat(coin - 100), 5), host.Show());
            Assert.False(host.Find("EvolveRoleUIWin/m_btn_evolve").GetComponent<UIButton>().isEnabled);

            // Row of item id 3; its red "0/1" means none is owned yet.
            CostItem shard = child<CostItem>("EvolveRoleUIWin/m_list_cost", 3);
            Assert.True(host.RunUntil(() => shard.m_txt_num.text == "[ff0000]0/1[-]", 5), host.Show());
            host.Click(shard.gameObject);
            Assert.True(host.RunUntil(() => labelText("CostInfoPop/m_txt_name") == "Gold Shard", 5), host.Show());
            host.Click("CostInfoPop/m_btn_hecheng");
            // Four Gold Dust are owned against three needed, so the count is green; composing
            // leaves 4 - 3 = 1.
            Assert.True(host.RunUntil(() => labelText("CostComposePop/m_list_grid/CostItem/m_txt_num") == "[00ff00]4/3[-]", 5), host.Show());
            Assert.Equal("100", labelText("CostComposePop/m_txt_cost"));
            host.Click("CostComposePop/m_btn_hecheng");
            // The item change the reply flags refreshes the open list: three Gold Dust used up,
            // and the shard's coin cost paid.
            Assert.True(host.RunUntil(() => labelText("CostComposePop/m_list_grid/CostItem/m_txt_num") == "[ff0000]1/3[-]", 5), host.Show());
            Assert.True(host.RunUntil(() => labelText("NavigationWin/m_txt_coin") == MyTools.NumFormat(coin - 100 - 100), 5), host.Show());
            host.Click("CostComposePop/m_btn_close");
            host.Click("CostInfoPop/m_btn_close");
            host.Click("EvolveRoleUIWin/m_btn_back");
            // Back on the list, the row now carries the evolved name and its star list.
            Assert.True(host.RunUntil(() => labelText("m_grid_get/EvolveRoleItem/m_txt_name") == "Big Blue Ball", 5), host.Show());
            Assert.Equal("star_1 star_1 star_0", stars("m_grid_get/EvolveRoleItem", "m_star_list"));
            host.Click("m_grid_get/EvolveRoleItem");
            // Matches the whole UI dump rather than one path, because several cost rows share the
            // same path.
            Assert.True(host.RunUntil(() => host.Show().Contains("m_txt_num: [00ff00]1/1[-]"), 5), host.Show());
            host.Click("EvolveRoleUIWin/m_btn_back");

            // The not-owned grid is where Gold Ball is reached.
            Assert.True(host.RunUntil(() => labelText("m_grid_not_get/EvolveRoleItem/m_txt_name") == "Gold Ball", 5), host.Show());
            host.Click("m_grid_not_get/EvolveRoleItem");
            Assert.True(host.RunUntil(() => labelText("EvolveRoleUIWin/m_afterinfo/m_txt_aftername") == "Gold Ball", 5), host.Show());
            host.Click("EvolveRoleUIWin/m_btn_view");
            Assert.True(host.RunUntil(() => labelText("RoleGetWayPop/m_txt_name") == "Gold Ball", 5), host.Show());
            Assert.Equal(Lang.Get("m_get_way_hecheng_tip"), labelText("RoleGetWayPop/m_btn_way/m_txt_getway"));
            // A ball got by composing shows no cost label on its way-to-get popup.
            Assert.Null(host.Find("RoleGetWayPop/m_txt_cost"));
            Assert.Equal("star_1", stars("RoleGetWayPop", "m_star_list"));
            host.Click("RoleGetWayPop/m_btn_close");
            host.Click("EvolveRoleUIWin/m_btn_back");

            Assert.True(host.RunUntil(() => host.Find("EvolveListUIWin/m_btn_item") != null, 5), host.Show());
            host.Click("EvolveListUIWin/m_btn_item");
            // Polls for item id 2, the Gold Dust; "x1" is the single one left after composing.
            Assert.True(host.RunUntil(() => child<ItemListItem>("ItemListWin/m_list_grid", 2) != null, 5), host.Show());
            Assert.Equal("x1", child<ItemListItem>("ItemListWin/m_list_grid", 2).m_txt_num.text);
            host.Click(child<ItemListItem>("ItemListWin/m_list_grid", 2).gameObject);
            Assert.True(host.RunUntil(() => labelText("ItemListWin/m_txt_name") == "Gold Dust", 5), host.Show());
            host.Click("ItemListWin/m_btn_sale");
            Assert.True(host.RunUntil(() => labelText("ItemSalePop/m_txt_get_num") == "10", 5), host.Show());
            host.Click("ItemSalePop/m_btn_sale");
            // Waits for both the coin gain and the pop closing, so the next step starts on
            // ItemListWin.
            Assert.True(host.RunUntil(() => labelText("NavigationWin/m_txt_coin") == MyTools.NumFormat(coin - 200 + 10) && host.Find("ItemSalePop") == null, 5), host.Show());
            // child skips inactive rows, so a row that is hidden rather than destroyed also counts
            // as gone once the last Gold Dust is sold.
            Assert.True(host.RunUntil(() => child<ItemListItem>("ItemListWin/m_list_grid", 2) == null, 5), host.Show());
            host.Click("ItemListWin/m_btn_back");
            Assert.True(host.RunUntil(() => host.Find("EvolveListUIWin/m_btn_back") != null, 5), host.Show());
            host.Click("EvolveListUIWin/m_btn_back");

            Assert.True(host.RunUntil(() => host.Find("MainUIWin/m_btn_info") != null, 5), host.Show());
            host.Click("MainUIWin/m_btn_info");
            Assert.True(host.RunUntil(() => host.Find("GrxxUIWin/m_btn_change") != null, 5), host.Show());
            host.Click("GrxxUIWin/m_btn_change");
            Assert.True(host.RunUntil(() => headItem(2) != null, 5), host.Show());
            // Alpha 0 means head 2 is not the selected one before the click.
            Assert.Equal(0f, headItem(2).m_is_select.alpha);
            host.Click(headItem(2).gameObject);
            // Choosing a head closes the pop and must also update headId in the model.
            Assert.True(host.RunUntil(() => host.Find("ChooseHeadPop") == null && info.selfRoleVO.headId == 2, 5), host.Show());
            host.Click("GrxxUIWin/m_btn_change");
            // Reopened, the pop marks head 2 as selected with alpha 1.
            Assert.True(host.RunUntil(() => headItem(2) != null && headItem(2).m_is_select.alpha == 1f, 5), host.Show());
            host.Click("ChooseHeadPop/m_btn_close");
            host.Click("InfoUIWin/m_btn_back");
            // Also waits until no request is pending, so a following test does not start with a
            // reply still outstanding.
            Assert.True(host.RunUntil(() => labelText("MainUIWin/m_txt_nick") == info.selfRoleVO.nick && host.Find("InfoUIWin") == null && !Common.gServer.isSending, 5), host.Show());
        }

        /// <summary>The cost or item row of item id under grid, or null.</summary>
        T child<T>(string grid, int id) where T : Component
        {
            foreach (Transform row in host.Find(grid).transform)
            {
                // A row carries either a CostItem or an ItemListItem; the id is read from
                // whichever is present, so T need not be the component that supplied it.
                ItemVO vo = row.GetComponent<CostItem>() != null ? row.GetComponent<CostItem>().vo : row.GetComponent<ItemListItem>().vo;
                // Inactive rows are skipped, so hidden rows never match.
                if (vo != null && vo.id == id && row.gameObject.activeSelf)
                {
                    // Null if the matching row has no component of type T.
                    return row.GetComponent<T>();
                }
            }
            return null;
        }

        /// <summary>The head of picture pic in the open ChooseHeadPop, or null.</summary>
        ChooseHeadItem headItem(int pic)
        {
            // Returns null while the pop is closed, so RunUntil can poll this before the pop
            // opens.
            GameObject pop = host.Find("ChooseHeadPop");
            if (pop == null)
            {
                return null;
            }
            foreach (ChooseHeadItem item in pop.GetComponentsInChildren<ChooseHeadItem>())
            {
                // Each item's vo is cast to HeadVO and matched on pidId.
                if (((HeadVO)item.vo).pidId == pic)
                {
                    return item;
                }
            }
            return null;
        }
    }
}
