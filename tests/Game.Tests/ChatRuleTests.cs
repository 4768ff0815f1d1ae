/*
 * Sets Common.pm_serialize_roleId to -1 so ChatModel treats the role as unknown, and restores the
 * real value in finally. A chat list of 32 lines is sent first, then a role info reply, and the
 * test checks where the queued lines end up.
 */
using System.Collections.Generic;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// ChatModel's chat list reply as GameServer delivers it: the decoder's notice name with the
    /// RemoteMessageVO as body.
    /// </summary>
    public class ChatRuleTests
    {
        // Lines that come before the role is known wait unshown; the role info reply puts them in
        // their channel, where the world keeps its last 30.
        [Fact]
        public void ChatListBeforeRoleWaitsThenWorldKeepsItsLast30()
        {
            long roleIdBefore = Common.pm_serialize_roleId;
            Common.pm_serialize_roleId = -1;
            try
            {
                RuleFacade.WithModel<ChatModel>((model, log) =>
                {
                    List<StChat> lines = new List<StChat>();
                    List<string> pics = new List<string>();
                    List<int> states = new List<int>();
                    // 31 lines on channel 1, one more than the 30 the world keeps, so the first
                    // must be dropped.
                    for (int i = 1; i <= 31; i++)
                    {
                        lines.Add(new StChat("line " + i, "Ann", 1, i.ToString(), -1, 9001, 0, 0));
                        pics.Add(string.Empty);
                        states.Add(0);
                    }
                    // A channel 2 line, which must land in guildChatList rather than the world
                    // list.
                    lines.Add(new StChat("team line", "Ann", 2, "40", -1, 9001, 0, 0));
                    pics.Add(string.Empty);
                    states.Add(0);
                    Common.facade.SendNotification(RemoteNotification.ChatListBack, new RemoteMessageVO(601, 0, new GS2CChatListBack(lines, pics, states)));
                    Assert.Empty(model.worldChatList);
                    // All 32 lines wait in the queue, none is shown and no notice is sent.
                    Assert.Equal(32, model.beforeLoginQueue.Count);
                    Assert.Empty(log.notes);

                    GS2CRoleInfoBack roleInfo = new GS2CRoleInfoBack();
                    roleInfo.role = new StRole();
                    roleInfo.role.roleid = 777001;
                    // The role info reply with roleid 777001 makes the role known and releases the
                    // queue.
                    Common.facade.SendNotification(RemoteNotification.RoleInfoBack, new RemoteMessageVO(5, 0, roleInfo));

                    Assert.Equal(30, model.worldChatList.Count);
                    Assert.Equal("line 2", model.worldChatList[0].content);
                    Assert.Equal(31, model.worldNum);
                    Assert.Equal("team line", Assert.Single(model.guildChatList).content);
                    Assert.Empty(model.beforeLoginQueue);
                    // One notice for the whole flush, not one per line.
                    Assert.Single(log.notes);
                }, ChatNote.MV_GET_CHAT_LIST_SUCC);
            }
            finally
            {
                Common.pm_serialize_roleId = roleIdBefore;
            }
        }
    }
}
