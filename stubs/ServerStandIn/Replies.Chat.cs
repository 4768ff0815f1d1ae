// Stands in for the game server's chat: world, team and private lines and horns sent in this run.
using System;
using System.Collections.Generic;
using SoyEngine;

/// <summary>
/// The lines clients sent in this run by list: the world's, each team's, and each role's private
/// talk (both talkers hold the line). A role gets each line of a list once: the chat list (601)
/// holds the lines of its tunnel the role has not had yet, and after the role's own line (600,
/// 603) that list is pushed to it, as the server sends new lines; a world or team line (600) is
/// pushed so to every other online role reading that list too. A role has ChatFree free lines
/// a tunnel (602 counts what is left; a role with no team has no team count). A private line (603)
/// is pushed to both talkers; a role with the double-friend block on (2605) takes private lines
/// from double friends only. A horn (1602) uses a horn the role owns, or else is bought at the
/// store's horn price in diamonds, and goes to every online role as a horn broadcast (1601).
/// </summary>
public partial class Replies
{
    private const int ChatFree = 10;

    private ItemShopStaticVO mHornRow;

    private List<StandInChatLine> mWorldLines = new List<StandInChatLine>();
    private Dictionary<StandInTeam, List<StandInChatLine>> mTeamLines = new Dictionary<StandInTeam, List<StandInChatLine>>();
    private Dictionary<StandInRole, List<StandInChatLine>> mPmLines = new Dictionary<StandInRole, List<StandInChatLine>>();
    // How many lines of each list a role has had.
    private Dictionary<StandInRole, Dictionary<List<StandInChatLine>, int>> mChatHad = new Dictionary<StandInRole, Dictionary<List<StandInChatLine>, int>>();
    // How many lines a role sent on each tunnel.
    private Dictionary<StandInRole, Dictionary<int, int>> mChatSent = new Dictionary<StandInRole, Dictionary<int, int>>();

    /// <summary>The list of the tunnel the role reads: null for a team line without a team, or another tunnel.</summary>
    private List<StandInChatLine> ChatLinesOf(StandInRole role, int tunnel)
    {
        List<StandInChatLine> lines = null;
        if (tunnel == 1)
        {
            lines = mWorldLines;
        }
        else if (tunnel == 2)
        {
            StandInTeam team;
            if (mTeamOfRole.TryGetValue(role, out team) && !mTeamLines.TryGetValue(team, out lines))
            {
                lines = new List<StandInChatLine>();
                mTeamLines[team] = lines;
            }
        }
        else if (tunnel == 5 && !mPmLines.TryGetValue(role, out lines))
        {
            lines = new List<StandInChatLine>();
            mPmLines[role] = lines;
        }
        return lines;
    }

    /// <summary>
    /// The line as reader gets it: its own line is marked mine, and a private line is filed under
    /// the other talker's role id.
    /// </summary>
    private static StChat ChatOf(StandInChatLine line, StandInRole reader)
    {
        bool mine = line.speaker == reader;
        long roleId = line.tunnel == 5 && mine ? line.to.roleId : line.speaker.roleId;
        return new StChat(line.content, line.speaker.nickname, line.tunnel, line.time, line.speaker.picId, roleId, line.speaker.sex, mine ? 1 : 0);
    }

    /// <summary>The lines of the tunnel the role has not had yet, which it has had from now on.</summary>
    private GS2CChatListBack NewChatLines(StandInRole role, int tunnel)
    {
        GS2CChatListBack back = (GS2CChatListBack)Back(601, null);
        List<StandInChatLine> lines = role == null ? null : ChatLinesOf(role, tunnel);
        if (lines == null)
        {
            return back;
        }
        Dictionary<List<StandInChatLine>, int> had;
        if (!mChatHad.TryGetValue(role, out had))
        {
            had = new Dictionary<List<StandInChatLine>, int>();
            mChatHad[role] = had;
        }
        int from;
        had.TryGetValue(lines, out from);
        for (int i = from; i < lines.Count; i++)
        {
            back.chatList.Add(ChatOf(lines[i], role));
            back.cosDiyPicList.Add(lines[i].speaker.cosDiyPicId);
            back.friendState.Add(0);
        }
        had[lines] = lines.Count;
        return back;
    }

    private StandInChatLine NewChatLine(StandInRole speaker, int tunnel, string content)
    {
        Dictionary<int, int> sent;
        if (!mChatSent.TryGetValue(speaker, out sent))
        {
            sent = new Dictionary<int, int>();
            mChatSent[speaker] = sent;
        }
        int count;
        sent.TryGetValue(tunnel, out count);
        sent[tunnel] = count + 1;
        StandInChatLine line = new StandInChatLine();
        line.speaker = speaker;
        line.tunnel = tunnel;
        line.content = content;
        line.time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString();
        return line;
    }

    /// <summary>600: the line goes on the tunnel's list (world or the speaker's team), then the new lines are pushed to its online readers.</summary>
    private void Chat(LobbyConnection conn, C2GSChatAsk request)
    {
        List<StandInChatLine> lines = conn.role == null ? null : ChatLinesOf(conn.role, request.tunnel);
        if (lines == null || request.tunnel == 5)
        {
            conn.Reply(600, request.tunnel == 2 && conn.role != null ? ErrorCode.TEAM_NULL : ErrServer, null);
            return;
        }
        lines.Add(NewChatLine(conn.role, request.tunnel, request.content));
        conn.Reply(600, 0, Back(600, request));
        conn.Push(601, 0, NewChatLines(conn.role, request.tunnel));
        foreach (StandInRole reader in new List<StandInRole>(mConns.Keys))
        {
            if (reader != conn.role && ChatLinesOf(reader, request.tunnel) == lines)
            {
                PushTo(reader, 601, NewChatLines(reader, request.tunnel));
            }
        }
    }

    private void ChatList(LobbyConnection conn, C2GSChatListAsk request)
    {
        conn.Reply(601, 0, NewChatLines(conn.role, request.type));
    }

    private void GetChatCount(LobbyConnection conn, C2GSGetChatCountAsk request)
    {
        if (request.type == 2 && conn.role != null && !mTeamOfRole.ContainsKey(conn.role))
        {
            conn.Reply(602, ErrorCode.TEAM_NULL, null);
            return;
        }
        GS2CGetChatCountBack back = (GS2CGetChatCountBack)Back(602, request);
        Dictionary<int, int> sent;
        int count = 0;
        if (conn.role != null && mChatSent.TryGetValue(conn.role, out sent))
        {
            sent.TryGetValue(request.type, out count);
        }
        back.count = Math.Max(0, ChatFree - count);
        conn.Reply(602, 0, back);
    }

    /// <summary>603: both talkers' private lists get the line, then the sender's new private lines are pushed.</summary>
    private void SendPrivateChat(LobbyConnection conn, C2GSSendPrivateChatAsk request)
    {
        StandInRole to = RoleById(request.roleId);
        if (conn.role == null || to == null)
        {
            conn.Reply(603, ErrServer, null);
            return;
        }
        if (to.pingbiState == 1 && !(ListOf(mFollows, to).Contains(conn.role) && ListOf(mFollows, conn.role).Contains(to)))
        {
            conn.Reply(603, ErrorCode.NO_DOUBOUBLE, null);
            return;
        }
        StandInChatLine line = NewChatLine(conn.role, 5, request.content);
        line.to = to;
        ChatLinesOf(conn.role, 5).Add(line);
        if (to != conn.role)
        {
            ChatLinesOf(to, 5).Add(line);
        }
        conn.Reply(603, 0, Back(603, request));
        conn.Push(601, 0, NewChatLines(conn.role, 5));
        if (to != conn.role)
        {
            PushTo(to, 601, NewChatLines(to, 5));
        }
    }

    /// <summary>1602: the horn is paid, then the line goes out to every online role as a horn broadcast (tunnel 4).</summary>
    private void BuyRadio(LobbyConnection conn, C2GSBuyRadioAsk request)
    {
        if (conn.role == null)
        {
            conn.Reply(1602, ErrServer, null);
            return;
        }
        if (mHornRow == null)
        {
            mHornRow = ReadTable("itemShop", ItemShopStaticVO.Parse).Find(r => r.type == 13);
        }
        if (conn.role.radio > 0)
        {
            conn.role.radio--;
        }
        else if (!Pay(conn, 1602, false, mHornRow.price))
        {
            return;
        }
        PushRoleInfo(conn);
        StandInChatLine line = NewChatLine(conn.role, 4, request.content);
        conn.Reply(1602, 0, Back(1602, request));
        foreach (StandInRole reader in new List<StandInRole>(mConns.Keys))
        {
            GS2CSendSmallRadioInfo radio = (GS2CSendSmallRadioInfo)Back(1601, null);
            radio.radioInfo.Add(ChatOf(line, reader));
            radio.cosDiyPicList.Add(conn.role.cosDiyPicId);
            PushTo(reader, 1601, radio);
        }
    }
}
