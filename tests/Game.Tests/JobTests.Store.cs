using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// The tab of the store's tab grid titled so, clicked as a touch on it would.
        /// </summary>
        void clickStoreTab(string title)
        {
            Transform grid = host.Find("StoreUIWin/m_tab_grid").transform;
            for (int i = 0; i < grid.childCount; i++)
            {
                GameObject tab = grid.GetChild(i).gameObject;
                if (tab.GetComponent<StoreTabItem>().m_txt_title.text == title)
                {
                    UIEventListener.Get(tab).onClick(tab);
                    return;
                }
            }
            Assert.Fail("no store tab " + title + "\n" + host.Show());
        }

        /// <summary>
        /// Store: the items tab lists the itemShop rows; an item bought with coins takes its price
        /// from the coins on the top bar; a quantity the coins cannot pay for is refused with its
        /// error. The pay window lists the products; a product opens the pay page, which pays
        /// nothing.
        /// </summary>
        [Fact]
        public void Job04StoreBuysAnItemWithCoinsAndShowsTheProductList()
        {
            host.Click("MainUIWin/m_btn_sc");
            Assert.True(host.RunUntil(() => host.Find("StoreUIWin/m_tab_grid") != null && host.Find("StoreUIWin/m_tab_grid").transform.childCount > 0, 5), host.Show());

            clickStoreTab(Lang.Get("get_dj_tip"));
            ItemShopStaticVO[] rows = StaticDataModel.mStaticItemShopDic.Values.ToArray();
            Transform list = host.Find("StoreUIWin/m_list_grid_dj").transform;
            Assert.Equal(rows.Length, list.childCount);
            for (int i = 0; i < rows.Length; i++)
            {
                Assert.Equal(rows[i].name, list.GetChild(i).GetComponent<StoreDJItem>().m_txt_name.text);
            }
            // The first row is chosen, one of it, priced in coins.
            ItemShopStaticVO seed = rows[0];
            Assert.Equal(1, seed.costType);
            Assert.Equal(seed.name, labelText("StoreUIWin/m_txt_dj_name"));
            Assert.Equal("[0000ff]x" + seed.price, labelText("StoreUIWin/m_txt_dj_cost"));

            long coins = long.Parse(labelText("NavigationWin/m_txt_coin"));
            host.Click("StoreUIWin/m_btn_buy_dj");
            coins -= seed.price;
            Assert.True(host.RunUntil(() => labelText("NavigationWin/m_txt_coin") == coins.ToString(), 5), host.Show());
            Assert.Contains(Lang.Get("buy_succ_tip"), host.Show());

            // One more than the coins left pay for.
            int num = (int)(coins / seed.price) + 1;
            for (int i = 1; i < num; i++)
            {
                host.Click("StoreUIWin/m_btn_buy_dj_jia");
            }
            Assert.Equal(num.ToString(), labelText("StoreUIWin/m_txt_dj_choose_num"));
            Assert.Equal("[ff0000]x" + (num * seed.price), labelText("StoreUIWin/m_txt_dj_cost"));
            host.Click("StoreUIWin/m_btn_buy_dj");
            Assert.True(host.RunUntil(() => host.Show().Contains(StaticDataModel.errorCodeVODic[10001]), 5), host.Show());
            Assert.Equal(coins.ToString(), labelText("NavigationWin/m_txt_coin"));

            string rmb = labelText("NavigationWin/m_txt_rmb");
            host.Click("NavigationWin/m_btn_add_rmb");
            Assert.True(host.RunUntil(() => host.Find("PayPopWin/m_grid_list") != null && host.Find("PayPopWin/m_grid_list").transform.childCount == 3, 5), host.Show());
            Assert.Equal("60 diamonds", labelText("PayPopWin/m_grid_list/PaymentItem/m_txt_name"));
            Assert.Equal("¥6", labelText("PayPopWin/m_grid_list/PaymentItem/m_txt_cost"));
            host.Click("PayPopWin/m_grid_list/PaymentItem/m_btn_buy");
            Assert.NotNull(host.Find("PayPop/m_btn_close"));
            host.Click("PayPop/m_btn_close");
            host.Click("PayPopWin/m_btn_close");
            host.RunFrames(2);
            Assert.Null(host.Find("PayPopWin"));
            Assert.Equal(rmb, labelText("NavigationWin/m_txt_rmb"));

            host.Click("StoreUIWin/m_btn_back");
            Assert.True(host.RunUntil(() => labelText("MainUIWin/m_txt_nick") == "Zed" && host.Find("StoreUIWin") == null, 5), host.Show());
        }
    }
}
