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
    }
}
