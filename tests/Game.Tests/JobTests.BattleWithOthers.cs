using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using PokeSockets;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public partial class JobTests
    {
        /// <summary>A second player begins play in roomType and enters the room the lobby pushes, as the game does; the battle's begin.</summary>
        static GS2CBeginPlayBack peerEnters(PeerClient peer, int roomType)
        {
            peer.Send(new C2GSBeginPlayAsk(roomType));
            GS2CPushRoomInfo room = (GS2CPushRoomInfo)peer.Wait(1000);
            peer.Send(new C2GSEnterRoomAsk(new StEnterRoom(peer.roleId, room.roomId, string.Empty, -1)));
            GS2CBeginPlayBack begin = (GS2CBeginPlayBack)peer.Wait(7);
            peer.Wait(1001);
            return begin;
        }

        /// <summary>Whether a ball named nick is on the battle stage.</summary>
        bool ballShown(string nick)
        {
            GameObject view = host.Find("GameViewWin");
            if (view == null)
            {
                return false;
            }
            foreach (Transform child in view.GetComponent<GameViewWinMediator>().m_battle_controller.m_spore_layer.transform)
            {
                SporeItem ball = child.GetComponent<SporeItem>();
                if (child.gameObject.activeSelf && ball != null && ball.m_txtMesh_nick.Text == nick)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>The active children of the layer that carry T.</summary>
        static int shown<T>(GameObject layer) where T : Component
        {
            int count = 0;
            foreach (Transform child in layer.transform)
            {
                if (child.gameObject.activeSelf && child.GetComponent<T>() != null)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>The peer quits its battle; the answer is its result.</summary>
        static void peerQuits(PeerClient peer)
        {
            peer.Send(new C2GSQuitGameAsk());
            peer.Wait(107);
        }

        /// <summary>
        /// Battle with another player: the battle settings open from the game view and turn split
        /// on and off; Amy begins a solo battle too and comes into the same room, her ball and
        /// rank row show beside the room's four thorns; three shots make this ball smaller than
        /// hers, she eats it: the kill line shows and GameOverPop says who ate it; Amy moves
        /// away, the revive (after its confirm) costs 10 diamonds and brings the ball back as it
        /// was eaten; quitting shows both players in BattleOverWin, and the back button returns
        /// to MainUIWin; FriendUIWin's enemies tab, marked as new, lists Amy.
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

            using (PeerClient amy = new PeerClient(game.tcpPort))
            {
                amy.CreateRole("Amy");
                peerEnters(amy, 0);
                Assert.True(host.RunUntil(() => ballShown("Amy") && ballShown(nick), 5), host.Show());
                Assert.True(host.RunUntil(() => childLabels("GameViewWin/m_list_rank", "m_txt_nick").Contains("Amy"), 5), host.Show());
                GameViewWinMediator view = host.Find("GameViewWin").GetComponent<GameViewWinMediator>();
                Assert.Equal(4, shown<ThornItem>(view.m_battle_controller.m_thorn_layer));

                for (int i = 0; i < 3; i++)
                {
                    host.Click("GameViewWin/m_btn_shot");
                    host.RunFor(0.1f);
                }
                Assert.True(host.RunUntil(() => host.Find("GameOverPop/m_txt_title") != null, 5), host.Show());
                Assert.Equal(Lang.Get("player_eat_tip", "Amy"), labelText("GameOverPop/m_txt_title"));
                Assert.Equal(Lang.Get("m_txt_fuhuo_left_tip", 1), labelText("GameOverPop/m_txt_left"));
                Assert.Contains("Amy", childLabels("GameViewWin/m_layer_msg", "m_txt_hunt"));

                amy.Send(new C2GSMoveAsk(200000, 0));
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
                peerQuits(amy);
            }
            // Amy is now among this role's enemies, new to it: the enemies tab is marked until opened (state bit 4).
            host.Click("MainUIWin/m_btn_qz");
            Assert.True(host.RunUntil(() => tabTitled("FriendUIWin/m_tab_grid", "enemy_tip") != null && host.Find("FriendUIWin/m_s_chouren") != null, 5), host.Show());
            host.Click(tabTitled("FriendUIWin/m_tab_grid", "enemy_tip"));
            Assert.True(host.RunUntil(() => labelText("FriendUIWin/m_looper_view/m_element_grid/FriendItem/m_txt_name") == "Amy", 5), host.Show());
            Assert.True(host.RunUntil(() => host.Find("FriendUIWin/m_s_chouren") == null, 5), host.Show());
            host.Click("FriendUIWin/m_btn_back");
            Assert.True(host.RunUntil(() => host.Find("FriendUIWin") == null && labelText("MainUIWin/m_txt_nick") == nick, 5), host.Show());
        }

        /// <summary>
        /// Joining and watching: Bea is in a solo battle; this player finds her (FriendUIWin's
        /// search), her card's join button is open and joins her room: GameViewWin opens with her row and ball beside its own; Cid watches this player, the
        /// watch count shows 1, and 0 again when he leaves; quitting shows both players in
        /// BattleOverWin, and the back button returns to MainUIWin.
        /// </summary>
        [Fact]
        public void Job18BattleJoinAFriendAndBeWatched()
        {
            string nick = labelText("MainUIWin/m_txt_nick");
            BattleModel battle = Common.facade.RetrieveModel("BattleModel") as BattleModel;
            using (PeerClient bea = new PeerClient(game.tcpPort))
            using (PeerClient cid = new PeerClient(game.tcpPort))
            {
                bea.CreateRole("Bea");
                cid.CreateRole("Cal");
                peerEnters(bea, 0);
                const string row = "m_looper_view/m_element_grid/FriendItem";
                host.Click("MainUIWin/m_btn_qz");
                Assert.True(host.RunUntil(() => host.Find("FriendUIWin/m_btn_add") != null, 5), host.Show());
                host.Click("FriendUIWin/m_btn_add");
                host.Type("FriendSearchPop/m_name_input", "Bea");
                host.Click("FriendSearchPop/m_btn_search");
                Assert.True(host.RunUntil(() => labelText("FriendSearchPop/" + row + "/m_txt_name") == "Bea", 5), host.Show());
                host.Click("FriendSearchPop/" + row);
                Assert.True(host.RunUntil(() => labelText("RankRoleInfoPop/m_txt_name") == "Bea", 5), host.Show());
                Assert.True(host.Find("RankRoleInfoPop/m_btn_add").GetComponent<UIButton>().isEnabled);
                host.Click("RankRoleInfoPop/m_btn_add");
                Assert.True(host.RunUntil(() => host.Find("GameViewWin/m_list_rank") != null && childLabels("GameViewWin/m_list_rank", "m_txt_nick").Contains("Bea")
                    && childLabels("GameViewWin/m_list_rank", "m_txt_nick").Contains(nick), 10), host.Show());
                Assert.True(host.RunUntil(() => ballShown("Bea") && ballShown(nick), 5), host.Show());

                GS2CWatchGame watch = (GS2CWatchGame)cid.Ask(new C2GSWatchGame(battle.selfRoleId));
                cid.Ask(new C2GSEnterRoomAsk(new StEnterRoom(cid.roleId, watch.roomId, string.Empty, battle.selfRoleId)));
                Assert.True(host.RunUntil(() => labelText("GameViewWin/m_txt_watch_count") == Lang.Get("m_watch_num_tip", 1), 5), host.Show());
                cid.Ask(new C2GSQuitGameAsk());
                Assert.True(host.RunUntil(() => labelText("GameViewWin/m_txt_watch_count") == Lang.Get("m_watch_num_tip", 0), 5), host.Show());

                host.Click("GameViewWin/m_btn_quit");
                Assert.True(host.RunUntil(() => host.Find("Alert/m_btn_ok") != null, 5), host.Show());
                host.Click("Alert/m_btn_ok");
                Assert.True(host.RunUntil(() => host.Find("BattleOverWin/m_grid_list") != null && host.Find("BattleOverWin/m_grid_list").transform.childCount == 2, 10), host.Show());
                host.Click("BattleOverWin/m_btn_back");
                Assert.True(host.RunUntil(() => host.Find("BattleOverWin") == null && labelText("MainUIWin/m_txt_nick") == nick, 10), host.Show());
                Assert.Null(host.Find("RankRoleInfoPop"));
                Assert.Null(host.Find("FriendUIWin"));
                peerQuits(bea);
            }
        }
    

        /// <summary>
        /// Voice between players in a team battle: Dan comes into this player's team room (his
        /// direction shows as a team-mate's); the skill starts its cooldown; the
        /// battle settings turn voice on (this role registers with the relay); Dan takes the sign
        /// to speak, so his name shows as the speaker with the follow and block buttons, and his
        /// voice goes through the relay to this player; following him tells him; blocking him turns the button to unblock and his
        /// next piece reaches no one; voice goes off again, and the quit returns to MainUIWin.
        /// </summary>
        [Fact]
        public void Job19BattleVoiceFromAnotherPlayerAndBlock()
        {
            string nick = labelText("MainUIWin/m_txt_nick");
            host.Click("MainUIWin/m_btn_tzf");
            host.Click("TeamBattleWin/m_btn_start");
            Assert.True(host.RunUntil(() => host.Find("GameViewWin/m_btn_speak") != null, 10), host.Show());
            BattleModel battle = Common.facade.RetrieveModel("BattleModel") as BattleModel;
            int roomId = battle.sendToGS.roomId;
            using (PeerClient dan = new PeerClient(game.tcpPort))
            using (UdpClient danVoice = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                dan.CreateRole("Dan");
                GS2CBeginPlayBack begin = peerEnters(dan, (int)ERoomType.tz);
                Assert.True(host.RunUntil(() => ballShown("Dan") && ballShown(nick), 5), host.Show());
                // The team-mate's direction.
                Assert.True(host.RunUntil(() => shown<TeamDireItem>(host.Find("GameViewWin").GetComponent<GameViewWinMediator>().m_team_layer) == 1, 5), host.Show());
                // The equip's skill, then its cooldown.
                Assert.Equal(string.Empty, labelText("GameViewWin/m_txt_skillcd"));
                host.Click("GameViewWin/m_btn_skill");
                Assert.True(host.RunUntil(() => labelText("GameViewWin/m_txt_skillcd").StartsWith(Lang.Get("cooldown_tip")), 5), host.Show());

                host.Click("GameViewWin/m_btn_set");
                Assert.True(host.RunUntil(() => host.Find("SettingBattleWin/m_go_voice_close") != null, 5), host.Show());
                host.Click("SettingBattleWin/m_btn_voice");
                Assert.True(host.RunUntil(() => host.Find("SettingBattleWin/m_go_voice_open") != null, 5), host.Show());
                host.Click("SettingBattleWin/m_btn_close");
                Assert.True(host.RunUntil(() => serverLine(l => l == "udp <- register role " + battle.selfRoleId + " room " + roomId + " team 0"), 5), string.Join("\n", game.serverLines));

                IPEndPoint relay = new IPEndPoint(IPAddress.Parse(begin.voiceIp), begin.voicePort);
                danVoice.Send(micInfo(2, dan.roleId, roomId, new byte[4]), relay);
                Assert.True(host.RunUntil(() => serverLine(l => l == "udp <- register role " + dan.roleId + " room " + roomId + " team 0"), 5), string.Join("\n", game.serverLines));
                dan.Ask(new C2GSGetSpeakSignAsk());
                Assert.True(host.RunUntil(() => labelText("GameViewWin/m_txt_speaker") == "Dan", 5), host.Show());
                Assert.Equal(Lang.Get("m_lb_speaker_pingbi"), labelText("GameViewWin/m_lable_pingbi"));
                danVoice.Send(micInfo(1, dan.roleId, 1, new byte[1600]), relay);
                Assert.True(host.RunUntil(() => serverLine(l => l == "udp <- voice role " + dan.roleId + " offset 1 bytes 1600 relayed to 1"), 5), string.Join("\n", game.serverLines));

                host.Click("GameViewWin/m_btn_guanzhu");
                Assert.True(host.RunUntil(() => host.Find("GameViewWin/m_btn_guanzhu") == null, 5), host.Show());
                Assert.Equal(nick, ((GS2CSendGuanzhuInfo)dan.Wait(221)).nickname);
                host.Click("GameViewWin/m_btn_pingbi");
                Assert.True(host.RunUntil(() => labelText("GameViewWin/m_lable_pingbi") == Lang.Get("m_lb_speaker_not_pingbi"), 5), host.Show());
                danVoice.Send(micInfo(1, dan.roleId, 2, new byte[1600]), relay);
                Assert.True(host.RunUntil(() => serverLine(l => l == "udp <- voice role " + dan.roleId + " offset 2 bytes 1600 relayed to 0"), 5), string.Join("\n", game.serverLines));

                host.Click("GameViewWin/m_btn_set");
                host.Click("SettingBattleWin/m_btn_voice");
                Assert.True(host.RunUntil(() => host.Find("SettingBattleWin/m_go_voice_close") != null, 5), host.Show());
                host.Click("SettingBattleWin/m_btn_close");
                host.Click("GameViewWin/m_btn_quit");
                Assert.True(host.RunUntil(() => host.Find("Alert/m_btn_ok") != null, 5), host.Show());
                host.Click("Alert/m_btn_ok");
                Assert.True(host.RunUntil(() => host.Find("BattleOverWin/m_btn_back") != null, 10), host.Show());
                host.Click("BattleOverWin/m_btn_back");
                Assert.True(host.RunUntil(() => host.Find("BattleOverWin") == null && labelText("MainUIWin/m_txt_nick") == nick, 10), host.Show());
                peerQuits(dan);
            }
        }

        /// <summary>A datagram as the game's MicInfo reads it: opCode, role id, the int, the rest.</summary>
        static byte[] micInfo(byte opCode, long roleId, int offset, byte[] rest)
        {
            GBinaryWriter writer = new GBinaryWriter();
            writer.WriteByte(opCode);
            writer.WriteInt64(roleId);
            writer.WriteInt32(offset);
            writer.WriteBytes(rest);
            return writer.buff.ToArray();
        }
    

        /// <summary>
        /// A group's team battle: Eve invites this player into her group, it accepts (TeamBattleWin
        /// lists both); her start brings both into one team room: GameViewWin opens with her ball
        /// beside this one; the quit returns through BattleOverWin, and leaving the group to
        /// MainUIWin.
        /// </summary>
        [Fact]
        public void Job20BattleGroupMembersComeIntoTheLeadersTeamRoom()
        {
            string nick = labelText("MainUIWin/m_txt_nick");
            BattleModel battle = Common.facade.RetrieveModel("BattleModel") as BattleModel;
            using (PeerClient eve = new PeerClient(game.tcpPort))
            {
                eve.CreateRole("Eve");
                eve.Ask(new C2GSGetAllowGroupAsk());
                eve.Ask(new C2GSInviteGroupAsk(new List<long> { battle.selfRoleId }));
                Assert.True(host.RunUntil(() => host.Find("InvitationPop/m_btn_ok") != null, 5), host.Show());
                host.Click("InvitationPop/m_btn_ok");
                Assert.True(host.RunUntil(() => host.Find("TeamBattleWin") != null && childLabels("TeamBattleWin/m_list_grid", "m_txt_name").Count == 2, 5), host.Show());

                peerEnters(eve, (int)ERoomType.tz);
                Assert.True(host.RunUntil(() => ballShown("Eve") && ballShown(nick), 10), host.Show());

                host.Click("GameViewWin/m_btn_quit");
                Assert.True(host.RunUntil(() => host.Find("Alert/m_btn_ok") != null, 5), host.Show());
                host.Click("Alert/m_btn_ok");
                Assert.True(host.RunUntil(() => host.Find("BattleOverWin/m_btn_back") != null, 10), host.Show());
                host.Click("BattleOverWin/m_btn_back");
                Assert.True(host.RunUntil(() => host.Find("BattleOverWin") == null && host.Find("MainUIWin/m_btn_tzf") != null, 10), host.Show());
                peerQuits(eve);
            }
            host.Click("MainUIWin/m_btn_tzf");
            Assert.True(host.RunUntil(() => host.Find("TeamBattleWin/m_btn_end") != null, 5), host.Show());
            host.Click("TeamBattleWin/m_btn_end");
            Assert.True(host.RunUntil(() => host.Find("TeamBattleWin") == null && labelText("MainUIWin/m_txt_nick") == nick, 5), host.Show());
        }
    

        /// <summary>
        /// A team member's battle adds to its share of the team: this player makes a team; in a
        /// team battle a finger steers its ball to food, which it eats; quitting shows TeamGxShow
        /// with the exp and coin the team got from it over the result; the team is dissolved again.
        /// </summary>
        [Fact]
        public void Job21BattleGivesTheTeamItsShare()
        {
            string nick = labelText("MainUIWin/m_txt_nick");
            host.Click("MainUIWin/m_btn_team");
            Assert.True(host.RunUntil(() => host.Find("TeamWin/m_none") != null, 5), host.Show());
            host.Click(tabTitled("TeamWin/m_tab_grid_none", "m_team_tab_type_create"));
            Assert.True(host.RunUntil(() => host.Find("CreateTeamPop/m_input_name") != null, 5), host.Show());
            host.Type("CreateTeamPop/m_input_name", "Zed Feast");
            host.Type("CreateTeamPop/m_input_notice", "Eat");
            host.Click("CreateTeamPop/m_btn_rmb");
            Assert.True(host.RunUntil(() => labelText("TeamInfoWin/m_txt_name") == "Zed Feast", 5), host.Show());
            host.Click("TeamInfoWin/m_btn_back");
            Assert.True(host.RunUntil(() => host.Find("TeamInfoWin") == null && host.Find("MainUIWin/m_btn_tzf") != null, 5), host.Show());

            host.Click("MainUIWin/m_btn_tzf");
            host.Click("TeamBattleWin/m_btn_start");
            Assert.True(host.RunUntil(() => ballShown(nick) && labelText("GameViewWin/m_txt_weight") == MyTools.WeightFormat(25), 10), host.Show());
            GameViewWinMediator view = host.Find("GameViewWin").GetComponent<GameViewWinMediator>();
            Vector3 food = Vector3.zero;
            float best = float.MaxValue;
            foreach (Transform f in view.m_battle_controller.m_food_layer.transform)
            {
                if (f.gameObject.activeSelf && f.GetComponent<FoodItem>() != null && f.localPosition.magnitude < best)
                {
                    best = f.localPosition.magnitude;
                    food = f.localPosition;
                }
            }
            Vector3 way = new Vector3(food.x, food.y, 0f).normalized * 100f;
            host.Drag(640f, 360f, 640f + way.x, 360f + way.y);
            Assert.True(host.RunUntil(() => labelText("GameViewWin/m_txt_weight") != MyTools.WeightFormat(25), 8), host.Show());

            host.Click("GameViewWin/m_btn_quit");
            Assert.True(host.RunUntil(() => host.Find("Alert/m_btn_ok") != null, 5), host.Show());
            host.Click("Alert/m_btn_ok");
            Assert.True(host.RunUntil(() => host.Find("TeamGxShow/m_txt_gx_add") != null, 10), host.Show());
            Assert.NotEqual("+0", labelText("TeamGxShow/m_txt_gx_add"));
            Assert.Equal(labelText("TeamGxShow/m_txt_gx_add"), labelText("TeamGxShow/m_txt_gxb_add"));
            Assert.True(host.RunUntil(() => host.Find("BattleOverWin/m_btn_back") != null, 10), host.Show());
            host.Click("BattleOverWin/m_btn_back");
            Assert.True(host.RunUntil(() => host.Find("BattleOverWin") == null && host.Find("MainUIWin/m_btn_team") != null, 10), host.Show());

            host.Click("MainUIWin/m_btn_team");
            Assert.True(host.RunUntil(() => host.Find("TeamInfoWin/m_btn_manager") != null, 5), host.Show());
            host.Click("TeamInfoWin/m_btn_manager");
            Assert.True(host.RunUntil(() => host.Find("TeamMangerPOP/m_btn_dissolve") != null, 5), host.Show());
            host.Click("TeamMangerPOP/m_btn_dissolve");
            Assert.True(host.RunUntil(() => host.Find("QuitCodePop") != null, 5), host.Show());
            string code = teamCode(nick, () => host.Click("QuitCodePop/m_btn_get"));
            host.Type("QuitCodePop/m_input_code", code);
            host.Click("QuitCodePop/m_btn_ok");
            Assert.True(host.RunUntil(() => host.Find("TeamWin/m_none") != null, 5), host.Show());
            host.Click("TeamWin/m_btn_back");
            Assert.True(host.RunUntil(() => host.Find("TeamWin") == null && labelText("MainUIWin/m_txt_nick") == nick, 5), host.Show());
        }
    }
}
