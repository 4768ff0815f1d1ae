using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class JobTests
    {
        /// <summary>A second player begins play in roomType and enters the room the lobby pushes, as the game does; its room id.</summary>
        static int peerEnters(PeerClient peer, int roomType)
        {
            peer.Send(new C2GSBeginPlayAsk(roomType));
            GS2CPushRoomInfo room = (GS2CPushRoomInfo)peer.Wait(1000);
            peer.Ask(new C2GSEnterRoomAsk(new StEnterRoom(peer.roleId, room.roomId, string.Empty, -1)));
            return room.roomId;
        }

        /// <summary>The peer quits its battle; the answer is its result.</summary>
        static void peerQuits(PeerClient peer)
        {
            peer.Send(new C2GSQuitGameAsk());
            peer.Wait(107);
        }

        /// <summary>
        /// Battle with another player: the battle settings open from the game view and turn split
        /// on and off; Ann begins a solo battle too and comes into the same room, her ball and
        /// rank row show; three shots make this ball smaller than hers, she eats it: the kill line
        /// shows and GameOverPop says who ate it; Ann moves away, the revive (after its confirm)
        /// costs 10 diamonds and brings the ball back as it was eaten; quitting shows both
        /// players in BattleOverWin, and the back button returns to MainUIWin.
        /// </summary>
        [Fact]
        public void Job17BattleWithAnotherPlayerEatenAndReborn()
        {
            string nick = labelText("MainUIWin/m_txt_nick");
            InfoModel info = Common.facade.RetrieveModel("InfoModel") as InfoModel;
            host.Click("MainUIWin/m_btn_xsf");
            Assert.True(host.RunUntil(() => labelText("GameViewWin/m_txt_weight") == MyTools.WeightFormat(25), 10), host.Show());
            host.Click("GameViewWin/m_btn_set");
            Assert.True(host.RunUntil(() => host.Find("SettingBattleWin/m_btn_split") != null, 5), host.Show());
            bool split = host.Find("SettingBattleWin/m_go_split_open") != null;
            host.Click("SettingBattleWin/m_btn_split");
            Assert.Equal(!split, host.Find("SettingBattleWin/m_go_split_open") != null);
            host.Click("SettingBattleWin/m_btn_split");
            Assert.Equal(split, host.Find("SettingBattleWin/m_go_split_open") != null);
            host.Click("SettingBattleWin/m_btn_close");
            Assert.True(host.RunUntil(() => host.Find("SettingBattleWin") == null, 2), host.Show());

            using (PeerClient ann = new PeerClient(game.tcpPort))
            {
                ann.CreateRole("Ann");
                peerEnters(ann, 0);
                Assert.True(host.RunUntil(() => activeItems<SporeItem>("m_spore_layer") == 2, 5), host.Show());
                Assert.True(host.RunUntil(() => childLabels("GameViewWin/m_list_rank", "m_txt_nick").Contains("Ann"), 5), host.Show());

                for (int i = 0; i < 3; i++)
                {
                    host.Click("GameViewWin/m_btn_shot");
                    host.RunFor(0.1f);
                }
                Assert.True(host.RunUntil(() => host.Find("GameOverPop/m_txt_title") != null, 5), host.Show());
                Assert.Equal(Lang.Get("player_eat_tip", "Ann"), labelText("GameOverPop/m_txt_title"));
                Assert.Equal(Lang.Get("m_txt_fuhuo_left_tip", 1), labelText("GameOverPop/m_txt_left"));
                Assert.Contains("Ann", childLabels("GameViewWin/m_layer_msg", "m_txt_hunt"));

                ann.Send(new C2GSMoveAsk(200000, 0));
                host.RunFor(1f);
                int rmb = info.selfRoleVO.rmb;
                host.Click("GameOverPop/m_btn_fuhuo");
                Assert.True(host.RunUntil(() => host.Find("Alert/m_btn_ok") != null, 5), host.Show());
                host.Click("Alert/m_btn_ok");
                Assert.True(host.RunUntil(() => host.Find("GameOverPop") == null && labelText("GameViewWin/m_txt_weight") == MyTools.WeightFormat(44 * 44 / 100), 5), host.Show());
                Assert.True(host.RunUntil(() => info.selfRoleVO.rmb == rmb - 10, 5), host.Show());

                host.Click("GameViewWin/m_btn_quit");
                Assert.True(host.RunUntil(() => host.Find("Alert/m_btn_ok") != null, 5), host.Show());
                host.Click("Alert/m_btn_ok");
                Assert.True(host.RunUntil(() => host.Find("BattleOverWin/m_grid_list") != null && host.Find("BattleOverWin/m_grid_list").transform.childCount == 2, 10), host.Show());
                Assert.Equal(nick, labelText("BattleOverWin/selfItem/m_txt_nick"));
                host.Click("BattleOverWin/m_btn_back");
                Assert.True(host.RunUntil(() => host.Find("BattleOverWin") == null && labelText("MainUIWin/m_txt_nick") == nick, 10), host.Show());
                peerQuits(ann);
            }
        }
    

        /// <summary>
        /// Joining and watching: Bea is in a solo battle; this player joins her room (the join
        /// button of her profile card asks DoJoinBattleAsk with the room type the card shows) and
        /// GameViewWin opens with her row and ball beside its own; Cid watches this player, the
        /// watch count shows 1, and 0 again when he leaves; quitting shows both players in
        /// BattleOverWin, and the back button returns to MainUIWin.
        /// </summary>
        [Fact]
        public void Job18BattleJoinAFriendAndBeWatched()
        {
            string nick = labelText("MainUIWin/m_txt_nick");
            long roleId = (Common.facade.RetrieveModel("InfoModel") as InfoModel).selfRoleVO.roleId;
            using (PeerClient bea = new PeerClient(game.tcpPort))
            using (PeerClient cid = new PeerClient(game.tcpPort))
            {
                bea.CreateRole("Bea");
                cid.CreateRole("Cid");
                peerEnters(bea, 0);
                (Common.facade.RetrieveModel("BattleModel") as BattleModel).DoJoinBattleAsk(bea.roleId, 0);
                Assert.True(host.RunUntil(() => host.Find("GameViewWin/m_list_rank") != null && childLabels("GameViewWin/m_list_rank", "m_txt_nick").Contains("Bea")
                    && childLabels("GameViewWin/m_list_rank", "m_txt_nick").Contains(nick), 10), host.Show());
                Assert.True(host.RunUntil(() => activeItems<SporeItem>("m_spore_layer") == 2, 5), host.Show());

                GS2CWatchGame watch = (GS2CWatchGame)cid.Ask(new C2GSWatchGame(roleId));
                cid.Ask(new C2GSEnterRoomAsk(new StEnterRoom(cid.roleId, watch.roomId, string.Empty, roleId)));
                Assert.True(host.RunUntil(() => labelText("GameViewWin/m_txt_watch_count") == Lang.Get("m_watch_num_tip", 1), 5), host.Show());
                cid.Ask(new C2GSQuitGameAsk());
                Assert.True(host.RunUntil(() => labelText("GameViewWin/m_txt_watch_count") == Lang.Get("m_watch_num_tip", 0), 5), host.Show());

                host.Click("GameViewWin/m_btn_quit");
                Assert.True(host.RunUntil(() => host.Find("Alert/m_btn_ok") != null, 5), host.Show());
                host.Click("Alert/m_btn_ok");
                Assert.True(host.RunUntil(() => host.Find("BattleOverWin/m_grid_list") != null && host.Find("BattleOverWin/m_grid_list").transform.childCount == 2, 10), host.Show());
                host.Click("BattleOverWin/m_btn_back");
                Assert.True(host.RunUntil(() => host.Find("BattleOverWin") == null && labelText("MainUIWin/m_txt_nick") == nick, 10), host.Show());
                peerQuits(bea);
            }
        }
    }
}
