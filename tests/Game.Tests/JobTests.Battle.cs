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

        /// <summary>
        /// Solo battle: the solo button begins play, the game moves to the room the lobby names and
        /// GameViewWin draws its frames (the player's ball, the food, the rank list, weight and a
        /// time counting down); quitting, after its confirm, ends the battle with the result in
        /// BattleOverWin, whose back button returns to MainUIWin.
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

            host.Click("GameViewWin/m_btn_quit");
            Assert.True(host.RunUntil(() => host.Find("Alert/m_btn_ok") != null, 5), host.Show());
            host.Click("Alert/m_btn_ok");
            Assert.True(host.RunUntil(() => labelText("BattleOverWin/m_self_rank") == "1", 10), host.Show());
            Assert.Null(host.Find("GameViewWin"));
            Assert.Equal(nick, labelText("BattleOverWin/selfItem/m_txt_nick"));
            Assert.Equal(MyTools.WeightFormat(25), labelText("BattleOverWin/selfItem/m_txt_score"));
            Assert.Equal(1, host.Find("BattleOverWin/m_grid_list").transform.childCount);

            host.Click("BattleOverWin/m_btn_back");
            Assert.True(host.RunUntil(() => host.Find("BattleOverWin") == null && labelText("MainUIWin/m_txt_nick") == nick, 10), host.Show());
        }
    }
}
