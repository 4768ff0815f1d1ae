/*
 * Drives three reward flows through the game's windows via the shared host: the seven-day sign
 * popup after login, buying a diamond chest, and the reward info popup from the first-charge list.
 * The first two tests predict the top bar's coin and diamond labels from the reward lists before
 * checking them. Reward type 2 adds to coins and type 3 to diamonds (rmb); other types change
 * neither total. Those labels can change on a later frame, so each check waits with RunUntil and
 * compares against MyTools.NumFormat of the expected total.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// Seven-day sign: after the login the server's 1501 opens SevenDayPop with the seven days
        /// of the sign table, the first one to take; taking it gives its rewards and first rewards
        /// on the top bar and closes the window.
        /// </summary>
        [Fact]
        public void Job01bSevenDaySignTakesTheFirstDayAfterLogin()
        {
            InfoModel info = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;
            // The popup is looked up again on each poll because it may not exist yet when polling
            // starts; seven children means one row per day of the sign table.
            Assert.True(host.RunUntil(() => host.Find("SevenDayPop/m_list_day") != null && host.Find("SevenDayPop/m_list_day").transform.childCount == 7, 5), host.Show());
            Transform days = host.Find("SevenDayPop/m_list_day").transform;
            SevenItem first = days.GetChild(0).GetComponent<SevenItem>();
            // Day one must show the takable state text while day two shows a different one, so
            // only the first row's button is clicked below.
            Assert.Equal(Lang.Get("m_sevenday_day_tip", 1), first.m_txt_day.text);
            Assert.Equal(Lang.Get("m_state_klq_tip"), first.m_txt_state.text);
            Assert.Equal(Lang.Get("m_state_wdc_tip"), days.GetChild(1).GetComponent<SevenItem>().m_txt_state.text);

            // Totals start from the model's values before the click, then each reward and first
            // reward adds its num by type; for example, coin 1000 with type 2 rewards of 200 and
            // 100 expects 1300.
            long coin = info.selfRoleVO.coin;
            int rmb = info.selfRoleVO.rmb;
            SevenStaticVO row = StaticDataModel.mStaticSevenDic[1];
            // A day's grid holds one child per reward plus one per first reward, so both lists are
            // counted.
            Assert.Equal(row.rewardList.Count + row.firstRewardList.Count, first.m_grid_list.transform.childCount);
            foreach (RewardDropVO reward in row.rewardList.Concat(row.firstRewardList))
            {
                coin += reward.type == 2 ? reward.num : 0;
                rmb += reward.type == 3 ? reward.num : 0;
            }
            host.Click(first.m_btn_state);
            Assert.True(host.RunUntil(() => host.Find("SevenDayPop") == null, 5), host.Show());
            Assert.Contains(Lang.Get("m_get_succ_tip"), host.Show());
            Assert.True(host.RunUntil(() => labelText("NavigationWin/m_txt_coin") == MyTools.NumFormat(coin), 5), host.Show());
            Assert.Equal(MyTools.NumFormat(rmb), labelText("NavigationWin/m_txt_rmb"));
            Assert.NotNull(host.Find("MainUIWin"));
        }

        /// <summary>
        /// Chests: the diamond chest, confirmed, takes its price and opens RewardListPopWin, which
        /// lists what it held (ItemReward) once the chest has opened, a new ball in RewardPopWin;
        /// the top bar shows the coins it gave.
        /// </summary>
        [Fact]
        public void Job32ChestBoughtOpensAndShowsItsRewards()
        {
            InfoModel info = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;
            host.Click("MainUIWin/m_btn_activity");
            Assert.True(host.RunUntil(() => host.Find("ChestUIWin/m_list_grid/ChestItem") != null, 5), host.Show());
            // The loop keeps the last row whose local type is 1, the diamond chest of the summary.
            ChestItem chest = null;
            foreach (Transform t in host.Find("ChestUIWin/m_list_grid").transform)
            {
                if (t.GetComponent<ChestItem>().vo.local.type == 1)
                {
                    chest = t.GetComponent<ChestItem>();
                }
            }
            // The expected diamonds drop by the price first; type 3 rewards are added back once
            // the list is known.
            int rmb = info.selfRoleVO.rmb - chest.vo.local.price;
            long coin = info.selfRoleVO.coin;
            host.Click(chest.m_btn_buy);
            Assert.Contains(Lang.Get("m_buy_chest_tip", chest.vo.local.price), host.Show());
            host.Click("Alert/m_btn_ok");
            Assert.True(host.RunUntil(() => host.Find("RewardListPopWin/m_list_grid/ItemReward") != null, 5), host.Show());
            // The model's reward list is read only after the first ItemReward exists, so the sum
            // uses the same list the window is showing.
            ActivityModel activity = Common.facade.RetrieveModel("ActivityModel") as ActivityModel;
            foreach (RewardDropVO reward in activity.rewardList)
            {
                if (reward.type == 2)
                {
                    coin += reward.num;
                }
                else if (reward.type == 3)
                {
                    rmb += reward.num;
                }
            }
            Assert.NotEmpty(activity.rewardList);
            Assert.True(host.RunUntil(() => labelText("NavigationWin/m_txt_coin") == MyTools.NumFormat(coin), 5), host.Show());
            Assert.Equal(MyTools.NumFormat(rmb), labelText("NavigationWin/m_txt_rmb"));
            // A ball stops the showing with RewardPopWin until it is clicked away.
            RewardDropVO ball = activity.rewardList.Find(r => r.type == 0);
            if (ball != null)
            {
                Assert.True(host.RunUntil(() => host.Find("RewardPopWin/m_txt_get_name") != null, 5), host.Show());
                Assert.Equal(StaticDataModel.mStaticBallDic[ball.id].name, labelText("RewardPopWin/m_txt_get_name"));
                Assert.Equal(Lang.Get("m_tip_get_role"), labelText("RewardPopWin/m_txt_title"));
                host.Click("RewardPopWin/m_btn_close");
            }
            // The rewards show one after another; the window closes once the last is shown.
            Transform list = host.Find("RewardListPopWin/m_list_grid").transform;
            Assert.Equal(activity.rewardList.Count, list.childCount);
            // Rows show one after another, so the test waits until the last row is active and then
            // runs two more frames before reading the first row's text.
            Assert.True(host.RunUntil(() => list.GetChild(list.childCount - 1).gameObject.activeSelf, 5), host.Show());
            host.RunFrames(2);
            // The first row shows "x" plus its num; a num of 500 reads "x500".
            Assert.Equal("x" + activity.rewardList[0].num, host.Find("RewardListPopWin/m_list_grid/ItemReward").GetComponent<ItemReward>().m_txt_num.text);

            host.Click("RewardListPopWin/m_btn_close");
            Assert.True(host.RunUntil(() => host.Find("RewardListPopWin") == null, 5), host.Show());
            host.Click("ChestUIWin/m_btn_back");
            Assert.True(host.RunUntil(() => host.Find("MainUIWin") != null && host.Find("ChestUIWin") == null, 5), host.Show());
        }

        /// <summary>
        /// Reward info: a reward row of the first-charge list opens RewardInfoPop titled with its
        /// type; both close again.
        /// </summary>
        [Fact]
        public void Job35RewardInfoFromTheFirstChargeList()
        {
            host.Click("MainUIWin/m_btn_first");
            Assert.True(host.RunUntil(() => host.Find("FirstPop/m_grid_list/RewardItem") != null, 5), host.Show());
            RewardItem row = host.Find("FirstPop/m_grid_list/RewardItem").GetComponent<RewardItem>();
            host.Click(row.gameObject);
            Assert.True(host.RunUntil(() => host.Find("RewardInfoPop") != null, 5), host.Show());
            // The title key is built from the row's reward type; type 2 gives the text of
            // m_e_type_tip_2 followed by that of m_shuo_ming.
            Assert.Equal(Lang.Get("m_e_type_tip_" + row.vo.type) + Lang.Get("m_shuo_ming"), labelText("RewardInfoPop/m_txt_title"));
            Assert.Equal(row.nameStr, labelText("RewardInfoPop/m_txt_name"));
            host.Click("RewardInfoPop/m_btn_close");
            host.Click("FirstPop/m_btn_close");
            // Both closes are clicked before waiting, and the wait holds until both popups are
            // gone.
            Assert.True(host.RunUntil(() => host.Find("RewardInfoPop") == null && host.Find("FirstPop") == null, 5), host.Show());
        }
    }
}
