// Stands in for the game server's feedback to the game master, its polls and its system notice.
using System;
using System.Collections.Generic;
using SoyEngine;

/// <summary>
/// A role may send FeedbackMax feedback lines (2601); each is kept and printed as a
/// `feedback roleId=… content=…` line, and the mail list (1701) says how many are left. The
/// stand-in holds one open poll; a role votes once (2603), and the poll (2604) gives each
/// option's share of the votes in percent, as VoteOptItem shows it. The system notice (1605) is
/// the stand-in's own text; after it, the looping system lines (1604) hold it too.
/// </summary>
public partial class Replies
{
    private const int FeedbackMax = 3;
    private const string SystemNotice = "The stand-in server is up. Be kind in chat.";

    private List<StandInVote> mVotes = new List<StandInVote>
    {
        new StandInVote { id = 1, title = "Next mode", content = "Which battle mode should come next?", options = { "Duel", "Big team", "Survival" } },
    };
    // Feedback sent to the game master, in the order sent.
    private List<string> mFeedback = new List<string>();

    /// <summary>The counts of feedback lines a role may still send, for the mail list.</summary>
    private static void FeedbackLeft(GS2CGetMailListBack back, StandInRole role)
    {
        back.maxNum = FeedbackMax;
        back.num = Math.Max(0, FeedbackMax - role.feedbackSent);
    }

    private void SendFeedback(LobbyConnection conn, C2GSSendFeedbackAsk request)
    {
        if (conn.role == null || request.content == string.Empty)
        {
            conn.Reply(2601, ErrServer, null);
            return;
        }
        if (conn.role.feedbackSent >= FeedbackMax)
        {
            conn.Reply(2601, ErrorCode.FEEDBACK_WEEKNUM_ERROR, null);
            return;
        }
        conn.role.feedbackSent++;
        mFeedback.Add(request.content);
        Console.WriteLine("feedback roleId=" + conn.role.roleId + " content=" + request.content);
        GS2CSendFeedbackBack back = (GS2CSendFeedbackBack)Back(2601, request);
        back.count = FeedbackMax - conn.role.feedbackSent;
        conn.Reply(2601, 0, back);
    }

    /// <summary>closeState 1 is an open poll (VoteVO reads 0 as over).</summary>
    private static int VoteOpen(StandInVote vote)
    {
        return vote.closed ? 0 : 1;
    }

    /// <summary>2602: the polls, each with whether the role voted and the option it chose.</summary>
    private void GetVoteInterface(LobbyConnection conn, IRemoteSender request)
    {
        GS2CGetVoteInterfaceBack back = (GS2CGetVoteInterfaceBack)Back(2602, request);
        foreach (StandInVote vote in mVotes)
        {
            int chose;
            bool voted = conn.role != null && vote.choices.TryGetValue(conn.role, out chose);
            string content = voted ? vote.options[vote.choices[conn.role]] : string.Empty;
            back.voteInfo.Add(new StVote(vote.id, vote.title, voted ? 1 : 0, content, VoteOpen(vote)));
        }
        conn.Reply(2602, 0, back);
    }

    /// <summary>2603: the role's one vote for the option at index.</summary>
    private void VoteResult(LobbyConnection conn, C2GSVoteResultAsk request)
    {
        StandInVote vote = mVotes.Find(v => v.id == request.id);
        if (conn.role == null || vote == null || request.index < 0 || request.index >= vote.options.Count)
        {
            conn.Reply(2603, ErrorCode.NOT_VOTE, null);
            return;
        }
        if (vote.closed)
        {
            conn.Reply(2603, ErrorCode.VOTE_CLOSE, null);
            return;
        }
        if (vote.choices.ContainsKey(conn.role))
        {
            conn.Reply(2603, ErrorCode.VOTE_AGAIN, null);
            return;
        }
        vote.choices[conn.role] = request.index;
        conn.Reply(2603, 0, Back(2603, request));
    }

    /// <summary>2604: the poll, the role's choice and each option's share of the votes (percent).</summary>
    private void GetVoteInfo(LobbyConnection conn, C2GSGetVoteInfoAsk request)
    {
        StandInVote vote = mVotes.Find(v => v.id == request.id);
        if (conn.role == null || vote == null)
        {
            conn.Reply(2604, ErrorCode.NOT_VOTE, null);
            return;
        }
        int chose;
        bool voted = vote.choices.TryGetValue(conn.role, out chose);
        GS2CGetVoteInfoBack back = (GS2CGetVoteInfoBack)Back(2604, request);
        back.id = vote.id;
        back.title = vote.title;
        back.content = vote.content;
        back.state = voted ? 1 : 0;
        back.result = voted ? chose : -1;
        back.closeState = VoteOpen(vote);
        for (int i = 0; i < vote.options.Count; i++)
        {
            int count = 0;
            foreach (int c in vote.choices.Values)
            {
                count += c == i ? 1 : 0;
            }
            back.optionContent.Add(new StOption(i, vote.options[i], vote.choices.Count == 0 ? 0 : count * 100 / vote.choices.Count));
        }
        conn.Reply(2604, 0, back);
    }

    // The notice is up from the start, and posted anew by a "notice" line on the stand-in's
    // input; the roles that asked for it since.
    private bool mSystemNoticePosted = true;
    private HashSet<StandInRole> mSystemNoticeSeen = new HashSet<StandInRole>();

    /// <summary>
    /// The notice posted anew: every role's state flags it (bit 19) until it asks for it (1605);
    /// the roles online hear it at once as a system line (1604), which carries the flag.
    /// </summary>
    public void PostSystemNotice()
    {
        lock (this)
        {
            mSystemNoticePosted = true;
            mSystemNoticeSeen.Clear();
            StandInChatLine line = NewChatLine(mSeededRole, 3, SystemNotice);
            foreach (KeyValuePair<StandInRole, LobbyConnection> live in new List<KeyValuePair<StandInRole, LobbyConnection>>(mConns))
            {
                GS2CSendSystemRadioInfo radio = (GS2CSendSystemRadioInfo)Back(1604, null);
                radio.radioInfo.Add(ChatOf(line, live.Key));
                radio.cosDiyPicList.Add(string.Empty);
                PushTo(live.Key, 1604, radio);
            }
        }
    }

    private bool SystemNoticeNew(StandInRole role)
    {
        return mSystemNoticePosted && !mSystemNoticeSeen.Contains(role);
    }

    private void SendSystemNoticeInfo(LobbyConnection conn, IRemoteSender request)
    {
        mSystemNoticeSeen.Add(conn.role);
        GS2CSendSystemNoticeInfoBack back = (GS2CSendSystemNoticeInfoBack)Back(1605, request);
        back.systemNotice = SystemNotice;
        conn.Reply(1605, 0, back);
        StandInChatLine line = NewChatLine(mSeededRole, 3, SystemNotice);
        GS2CSendSystemRadioInfo radio = (GS2CSendSystemRadioInfo)Back(1604, null);
        radio.radioInfo.Add(ChatOf(line, conn.role));
        radio.cosDiyPicList.Add(string.Empty);
        conn.Push(1604, 0, radio);
    }
}
