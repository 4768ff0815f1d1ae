using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// Buying coins: the top bar's coin button lists the buyCoin packs; one bought takes its
        /// diamonds and gives its coins on the top bar; one dearer than the diamonds left is
        /// refused with "not enough diamonds" and the offer to buy some.
        /// </summary>
        [Fact]
        public void Job31StoreBuysCoinsWithDiamondsAndOneIsRefused()
        {
            InfoModel info = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;
            host.Click("NavigationWin/m_btn_add_coin");
            Assert.True(host.RunUntil(() => host.Find("BuyCoinPopWin/m_grid_list") != null && host.Find("BuyCoinPopWin/m_grid_list").transform.childCount == StaticDataModel.mStaticBuyCoinDic.Count, 5), host.Show());

            BuyCoinStaticVO pack = StaticDataModel.mStaticBuyCoinDic[1];
            Transform list = host.Find("BuyCoinPopWin/m_grid_list").transform;
            Assert.Equal("x" + pack.coinNum, list.GetChild(0).GetComponent<CoinItem>().m_txt_title.text);
            long coin = info.selfRoleVO.coin + pack.coinNum;
            int rmb = info.selfRoleVO.rmb - pack.rmbNum;
            host.Click(list.GetChild(0).GetComponent<CoinItem>().m_btn_buy);
            Assert.Contains(Lang.Get("m_coin_cost_tip", pack.rmbNum, pack.coinNum), host.Show());
            host.Click("Alert/m_btn_ok");
            Assert.True(host.RunUntil(() => host.Show().Contains(Lang.Get("m_buy_coin_succ")), 5), host.Show());
            Assert.True(host.RunUntil(() => labelText("NavigationWin/m_txt_coin") == MyTools.NumFormat(coin), 5), host.Show());
            Assert.Equal(MyTools.NumFormat(rmb), labelText("NavigationWin/m_txt_rmb"));

            BuyCoinStaticVO dear = StaticDataModel.mStaticBuyCoinDic.Values.First(p => p.rmbNum > rmb);
            host.Click(list.GetChild(dear.id - 1).GetComponent<CoinItem>().m_btn_buy);
            Assert.Contains(Lang.Get("rmb_less_tip"), host.Show());
            host.Click("Alert/m_btn_cancel");
            host.RunFrames(2);
            Assert.Equal(MyTools.NumFormat(rmb), labelText("NavigationWin/m_txt_rmb"));

            host.Click("BuyCoinPopWin/m_btn_close");
            Assert.True(host.RunUntil(() => host.Find("BuyCoinPopWin") == null, 5), host.Show());
        }

        /// <summary>
        /// Spores: the spore tab lists the spore table; a spore bought with coins takes its price
        /// and shows its time left; touching its picture wears it (marked selected).
        /// </summary>
        [Fact]
        public void Job33StoreSporeBoughtAndWorn()
        {
            InfoModel info = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;
            host.Click("MainUIWin/m_btn_sc");
            Assert.True(host.RunUntil(() => host.Find("StoreUIWin/m_tab_grid") != null && host.Find("StoreUIWin/m_tab_grid").transform.childCount > 0, 5), host.Show());
            clickStoreTab(Lang.Get("get_spore_tip"));
            Assert.True(host.RunUntil(() => host.Find("StoreUIWin/m_list_grid_spore").transform.childCount == StaticDataModel.mStaticSporeDic.Count, 5), host.Show());
            StoreSporeItem spore = null;
            foreach (Transform t in host.Find("StoreUIWin/m_list_grid_spore").transform)
            {
                if (t.GetComponent<StoreSporeItem>().vo.local.coinType == 0)
                {
                    spore = t.GetComponent<StoreSporeItem>();
                }
            }
            Assert.False(spore.m_txt_last_day.gameObject.activeSelf);
            long coin = info.selfRoleVO.coin - spore.vo.local.price;
            host.Click(spore.m_btn_buy);
            Assert.Contains(Lang.Get("store_buy_spore_coin_tip", spore.vo.local.price), host.Show());
            host.Click("Alert/m_btn_ok");
            Assert.True(host.RunUntil(() => labelText("NavigationWin/m_txt_coin") == MyTools.NumFormat(coin), 5), host.Show());
            Assert.Contains(Lang.Get("buy_succ_tip"), host.Show());
            Assert.True(spore.m_txt_last_day.gameObject.activeSelf);
            Assert.Contains(spore.vo.local.time.ToString(), spore.m_txt_last_day.text);

            Assert.False(spore.m_go_select.activeSelf);
            host.Click(spore.m_t_pic.gameObject);
            Assert.True(host.RunUntil(() => spore.m_go_select.activeSelf, 5), host.Show());
            Assert.Equal(spore.vo.id, info.selfRoleVO.sporeId);

            host.Click("StoreUIWin/m_btn_back");
            Assert.True(host.RunUntil(() => host.Find("MainUIWin") != null && host.Find("StoreUIWin") == null, 5), host.Show());
        }

        /// <summary>
        /// Equipment: the skills tab sells the equipShop rows the role does not own for ever; one
        /// bought with coins takes its price, shows its uses and is then listed on the role's
        /// skill tab.
        /// </summary>
        [Fact]
        public void Job34StoreEquipBoughtAndListed()
        {
            InfoModel info = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;
            host.Click("MainUIWin/m_btn_sc");
            Assert.True(host.RunUntil(() => host.Find("StoreUIWin/m_tab_grid") != null && host.Find("StoreUIWin/m_tab_grid").transform.childCount > 0, 5), host.Show());
            clickStoreTab(Lang.Get("tab_pf_tip"));
            Assert.True(host.RunUntil(() => host.Find("StoreUIWin/m_list_grid_equip/StoreEquipItem") != null, 5), host.Show());
            StoreEquipItem equip = host.Find("StoreUIWin/m_list_grid_equip/StoreEquipItem").GetComponent<StoreEquipItem>();
            Assert.Equal(1, equip.vo.local.type);
            Assert.Equal(string.Empty, equip.m_txt_last_day.text);
            long coin = info.selfRoleVO.coin - equip.vo.local.costCoin;
            host.Click(equip.m_btn_buy);
            Assert.Contains(Lang.Get("store_buy_equip_coin_tip", equip.vo.local.costCoin), host.Show());
            host.Click("Alert/m_btn_ok");
            Assert.True(host.RunUntil(() => labelText("NavigationWin/m_txt_coin") == MyTools.NumFormat(coin), 5), host.Show());
            Assert.Equal(Lang.Get("txt_left_count", equip.vo.local.num), equip.m_txt_last_day.text);
            string name = equip.m_txt_name.text;

            // MainUIWin asks for the role's info as it shows, and the reply opens the panel last
            // chosen again: the skill panel opened and closed before that reply would come back.
            NoticeLog roleInfo = new NoticeLog(InfoNote.MV_ROLE_INFO_SUCC);
            Common.facade.RegisterResponder(roleInfo);
            host.Click("StoreUIWin/m_btn_back");
            Assert.True(host.RunUntil(() => host.Find("MainUIWin") != null && host.Find("StoreUIWin") == null && roleInfo.notes.Count > 0, 5), host.Show());
            Common.facade.RemoveResponder(roleInfo);
            host.Click("MainUIWin/m_btn_skill");
            // The new equip's state bit asks the list again (30): its answer comes before the fold.
            Assert.True(host.RunUntil(() => host.Show().Contains("m_txt_name: " + name) && host.Show().Contains(Lang.Get("txt_left_count", equip.vo.local.num))
                && !Common.gServer.isSending, 5), host.Show());
            host.Click("MainUIWin/m_btn_in");
            Assert.True(host.RunUntil(() => host.Find("RoleAndSkillWin") == null, 5), host.Show());
        }

        /// <summary>
        /// Free diamonds: the store's invite button opens FreeZuanPopWin with the role's own link,
        /// which the copy button copies; back returns to the store.
        /// </summary>
        [Fact]
        public void Job36StoreInvitePageShowsTheOwnLink()
        {
            InfoModel info = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;
            host.Click("MainUIWin/m_btn_sc");
            Assert.True(host.RunUntil(() => host.Find("StoreUIWin/m_btn_yaoqing") != null, 5), host.Show());
            host.Click("StoreUIWin/m_btn_yaoqing");
            Assert.True(host.RunUntil(() => !string.IsNullOrEmpty(labelText("FreeZuanPopWin/m_txt_url")), 5), host.Show());
            Assert.EndsWith("invite?roleId=" + info.selfRoleVO.roleId, labelText("FreeZuanPopWin/m_txt_url"));
            Assert.Equal("0", labelText("FreeZuanPopWin/m_txt_all_get"));
            Assert.Equal(StaticDataModel.staticRmbInfo, labelText("FreeZuanPopWin/m_txt_rmb_info"));
            host.Click("FreeZuanPopWin/m_btn_copy");
            Assert.Contains(Lang.Get("copy_succ_tip"), host.Show());

            host.Click("FreeZuanPopWin/m_btn_back");
            Assert.True(host.RunUntil(() => host.Find("StoreUIWin/m_btn_back") != null && host.Find("FreeZuanPopWin") == null, 5), host.Show());
            host.Click("StoreUIWin/m_btn_back");
            Assert.True(host.RunUntil(() => host.Find("MainUIWin") != null && host.Find("StoreUIWin") == null, 5), host.Show());
        }

        /// <summary>
        /// Roles: the store opens on the balls it sells (drop 3); one sold for diamonds and days,
        /// confirmed, takes its price and then shows the days left.
        /// </summary>
        [Fact]
        public void Job37StoreBallBoughtForDays()
        {
            InfoModel info = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;
            int sold = StaticDataModel.mStaticBallDic.Values.Count(b => b.drop.Contains(3));
            host.Click("MainUIWin/m_btn_sc");
            Assert.True(host.RunUntil(() => host.Find("StoreUIWin/m_list_grid_role") != null && host.Find("StoreUIWin/m_list_grid_role").transform.childCount == sold, 5), host.Show());
            System.Func<StoreRoleItem> timed = () => host.Find("StoreUIWin/m_list_grid_role").GetComponentsInChildren<StoreRoleItem>().First(r => r.vo.local.costType == 0 && r.vo.local.time > 0);
            StoreRoleItem ball = timed();
            Assert.Equal(string.Empty, ball.m_txt_last_day.text);
            int rmb = info.selfRoleVO.rmb - (int)ball.vo.local.cost;
            host.Click(ball.m_btn_buy);
            Assert.Contains(Lang.Get("store_buy_role_rmb_tip", ball.vo.local.cost), host.Show());
            host.Click("Alert/m_btn_ok");
            Assert.True(host.RunUntil(() => labelText("NavigationWin/m_txt_rmb") == MyTools.NumFormat(rmb), 5), host.Show());
            Assert.True(host.RunUntil(() => timed().m_txt_last_day.text == Lang.Get("txt_day_last", ball.vo.local.time), 5), host.Show());

            host.Click("StoreUIWin/m_btn_back");
            Assert.True(host.RunUntil(() => host.Find("MainUIWin") != null && host.Find("StoreUIWin") == null, 5), host.Show());
        }
    }
}
