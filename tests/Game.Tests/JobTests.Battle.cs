using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class JobTests
    {
        /// <summary>
        /// The active children of the battle stage's layer that carry T (the pools keep more, inactive).
        /// </summary>
        int activeItems<T>(string layer) where T : Component
        {
            GameObject go = host.Find("GameViewWin/m_battle_controller/" + layer);
            int count = 0;
            if (go == null)
            {
                return count;
            }
            for (int i = 0; i < go.transform.childCount; i++)
            {
                Transform child = go.transform.GetChild(i);
                if (child.gameObject.activeSelf && child.GetComponent<T>() != null)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>The active food on the battle stage nearest to the point, but for those eaten (drawn into the ball a while).</summary>
        Transform nearestFood(Vector3 from, List<Transform> eaten)
        {
            Transform layer = host.Find("GameViewWin/m_battle_controller/m_food_layer").transform;
            Transform nearest = null;
            float best = float.MaxValue;
            for (int i = 0; i < layer.childCount; i++)
            {
                Transform food = layer.GetChild(i);
                Vector3 way = food.localPosition - from;
                way.z = 0f;
                if (food.gameObject.activeSelf && food.GetComponent<FoodItem>() != null && way.magnitude < best && !eaten.Contains(food))
                {
                    best = way.magnitude;
                    nearest = food;
                }
            }
            return nearest;
        }

        /// <summary>
        /// Solo battle: the solo button begins play, the game moves to the room the lobby names and
        /// GameViewWin draws its frames (the player's ball, the food, the rank list, weight and a
        /// time counting down); a finger steers the ball to food, which it eats and grows; quitting,
        /// after its confirm, ends the battle with the result in BattleOverWin (weight, exp and
        /// coin), whose back button returns to MainUIWin. The foods are the exp: those the role
        /// table's next level needs raise the level (LVUpPop and the top bar show it).
        /// </summary>
        [Fact]
        public void Job09BattleSoloPlaysFramesQuitsAndShowsTheResult()
        {
            string nick = labelText("MainUIWin/m_txt_nick");
            host.Click("MainUIWin/m_btn_xsf");
            Assert.True(host.RunUntil(() => !string.IsNullOrEmpty(labelText("GameViewWin/m_txt_weight")), 10), host.Show());
            Assert.Equal(MyTools.WeightFormat(25), labelText("GameViewWin/m_txt_weight"));
            Assert.True(host.RunUntil(() => activeItems<FoodItem>("m_food_layer") == 40 && activeItems<SporeItem>("m_spore_layer") == 1, 5), host.Show());
            Assert.Equal(nick, labelText("GameViewWin/m_list_rank/BattleRankItem/m_txt_nick"));
            string time = labelText("GameViewWin/m_txt_time");
            Assert.True(host.RunUntil(() => labelText("GameViewWin/m_txt_time") != time, 3), host.Show());

            // A finger from the screen's centre toward the nearest food steers the ball there; it
            // eats and grows (a change of the weight is one food at least).
            InfoModel info = Common.facade.RetrieveModel(InfoModel.NAME) as InfoModel;
            int lv = info.selfRoleVO.lv;
            List<Transform> eaten = new List<Transform>();
            long need = info.selfRoleVO.maxExp - info.selfRoleVO.exp;
            while (eaten.Count < need)
            {
                string weight = labelText("GameViewWin/m_txt_weight");
                Transform ball = host.Find("GameViewWin/m_battle_controller/m_spore_layer/SporeItem").transform;
                eaten.Add(nearestFood(ball.localPosition, eaten));
                // Aimed again every half second, as a finger follows the ball.
                for (int aim = 0; aim < 16 && labelText("GameViewWin/m_txt_weight") == weight; aim++)
                {
                    Vector3 way = eaten[eaten.Count - 1].localPosition - ball.localPosition;
                    way.z = 0f;
                    way = way.normalized * 100f;
                    host.Drag(640f, 360f, 640f + way.x, 360f + way.y);
                    host.RunUntil(() => labelText("GameViewWin/m_txt_weight") != weight, 0.5f);
                }
                Assert.NotEqual(weight, labelText("GameViewWin/m_txt_weight"));
            }

            host.Click("GameViewWin/m_btn_quit");
            Assert.True(host.RunUntil(() => host.Find("Alert/m_btn_ok") != null, 5), host.Show());
            host.Click("Alert/m_btn_ok");
            Assert.True(host.RunUntil(() => labelText("LVUpPop/m_txt_lv") == Lang.Get("txt_lv_tip") + (lv + 1), 10), host.Show());
            Assert.True(host.RunUntil(() => labelText("BattleOverWin/m_self_rank") == "1", 10), host.Show());
            Assert.Null(host.Find("GameViewWin"));
            Assert.Equal(nick, labelText("BattleOverWin/selfItem/m_txt_nick"));
            Assert.NotEqual(MyTools.WeightFormat(25), labelText("BattleOverWin/selfItem/m_txt_score"));
            Assert.True(int.Parse(labelText("BattleOverWin/selfItem/m_txt_exp")) > 0, host.Show());
            Assert.True(int.Parse(labelText("BattleOverWin/selfItem/m_txt_coin")) > 0, host.Show());
            Assert.Equal(1, host.Find("BattleOverWin/m_grid_list").transform.childCount);

            host.Click("BattleOverWin/m_btn_back");
            Assert.True(host.RunUntil(() => host.Find("BattleOverWin") == null && labelText("MainUIWin/m_txt_nick") == nick, 10), host.Show());
            Assert.Equal(Lang.Get("txt_lv_tip") + (lv + 1), labelText("NavigationWin/m_txt_lv"));
        }
    }
}
