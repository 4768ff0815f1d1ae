/*
 * Drives the booted game through the daily sign, one ad watch and the chest list, checking the
 * windows against the static tables and the role's wallet. Each expected value is worked out
 * before its click, from today's sign reward or the ad's diamonds added to the wallet as it stood.
 * Each step then waits with RunUntil for the window to reach that state. The sign button is
 * clicked twice: the first click takes the reward, and the second, once it reads Close, shuts the
 * window.
 */
using System;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// Activities and ads: open the daily sign, take today's reward (today's tile marked taken,
        /// coins or diamonds up by newSign's reward), close it with the sign button that now reads
        /// Close; watch an ad (counter and diamonds up); open the chests and see every magicBox chest.
        /// </summary>
        [Fact]
        public void Job08ActivitiesDailySignAdAndChests()
        {
            InfoModel info = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;
            // The day of the month keys both the sign table and the tile looked up below.
            int today = DateTime.Now.Day;

            host.Click("MainUIWin/m_btn_sign");
            Assert.True(host.RunUntil(() => labelText("DailySginWin/m_btn_sign/label") == Lang.Get("m_sign_tip"), 5), host.Show());
            Assert.Equal(Lang.Get("m_month_reward_tip", DateTime.Now.Month), labelText("DailySginWin/m_txt_title"));

            RewardDropVO reward = StaticDataModel.mStaticDailySignDic[today].reward;
            // Type 2 pays coins and any other type pays diamonds; for example, 50 coins on 1000
            // expects the coin label to show 1050, formatted.
            string wallet = reward.type == 2 ? "NavigationWin/m_txt_coin" : "NavigationWin/m_txt_rmb";
            long expected = (reward.type == 2 ? info.selfRoleVO.coin : info.selfRoleVO.rmb) + reward.num;
            host.Click("DailySginWin/m_btn_sign");
            Assert.True(host.RunUntil(() => host.Show().Contains(Lang.Get("m_get_daily_sign_succ", today)), 5), host.Show());
            Assert.True(host.RunUntil(() => labelText(wallet) == MyTools.NumFormat(expected), 5), host.Show());
            Assert.Equal(Lang.Get("m_close_tip"), labelText("DailySginWin/m_btn_sign/label"));
            Assert.True(host.RunUntil(() => labelText("DailySginWin/m_txt_count_day") == Lang.Get("m_count_sign_times", 1), 5), host.Show());
            DailySginItem todayItem = null;
            // Today's tile is the one whose day matches; if none matches, todayItem stays null and
            // the next line throws.
            foreach (Transform t in host.Find("DailySginWin/m_list_grid").transform)
            {
                DailySginItem item = t.GetComponent<DailySginItem>();
                if (item.vo.day == today)
                {
                    todayItem = item;
                }
            }
            Assert.True(todayItem.m_go_ylq.activeSelf);
            Assert.Equal(Lang.Get("m_day_tip", today), todayItem.m_txt_day.text);

            // The same button now reads Close, so this click shuts the window.
            host.Click("DailySginWin/m_btn_sign");
            Assert.True(host.RunUntil(() => host.Find("MainUIWin") != null && host.Find("DailySginWin") == null, 5), host.Show());

            Assert.True(host.RunUntil(() => labelText("MainUIWin/m_txt_adnum") == "(0/5)", 5), host.Show());
            // This is read before the click, because the wallet changes once the reply arrives.
            int rmb = info.selfRoleVO.rmb + info.adWatchRmb;
            host.Click("MainUIWin/m_btn_ad");
            Assert.True(host.RunUntil(() => labelText("MainUIWin/m_txt_adnum") == "(1/5)", 5), host.Show());
            Assert.True(host.RunUntil(() => labelText("NavigationWin/m_txt_rmb") == MyTools.NumFormat(rmb), 5), host.Show());

            host.Click("MainUIWin/m_btn_activity");
            Assert.True(host.RunUntil(() => host.Find("ChestUIWin/m_list_grid/ChestItem") != null, 5), host.Show());
            // The grid holds one child for each chest in the table.
            Assert.Equal(StaticDataModel.mStaticChestDic.Count, host.Find("ChestUIWin/m_list_grid").transform.childCount);
            foreach (ChestStaticVO chest in StaticDataModel.mStaticChestDic.Values)
            {
                Assert.Contains("m_txt_title: " + chest.name, host.Show());
            }
            host.Click("ChestUIWin/m_btn_back");
            Assert.True(host.RunUntil(() => host.Find("MainUIWin") != null && host.Find("ChestUIWin") == null, 5), host.Show());
        }
    }
}
