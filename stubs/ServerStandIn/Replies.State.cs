// Stands in for the game server's state bits: the int after each message that lights the client's red dots.
using System.Collections.Generic;

/// <summary>
/// Every message to a role but 29 ends with its state bits, which GameManager turns into the
/// gm_player_*_update notices: a bit is on while the role has something new of that kind,
/// computed here from the stand-in's own state, and goes off once the client asks for the thing
/// (the request for it, or the seen flag the client sends with a request); Replies.KeptStates holds
/// 4, 7, 9, 10, 21 and 22, Replies.FeedbackPollNotice 19. These stay 0 (README says why): 2 follow, 5 notice,
/// 16 chest, 17 free nickname change, 18 season.
/// </summary>
public partial class Replies
{
    // What each role had of a list when it last asked for it; a role's first look takes what it has as had.
    private Dictionary<StandInRole, List<int>> mBallsSeen = new Dictionary<StandInRole, List<int>>();
    private Dictionary<StandInRole, List<int>> mEquipsSeen = new Dictionary<StandInRole, List<int>>();
    private Dictionary<StandInRole, List<StandInRole>> mFansSeen = new Dictionary<StandInRole, List<StandInRole>>();
    private Dictionary<StandInRole, List<StandInRole>> mMutualSeen = new Dictionary<StandInRole, List<StandInRole>>();
    private Dictionary<StandInRole, Dictionary<int, int>> mItemsSeen = new Dictionary<StandInRole, Dictionary<int, int>>();
    // The newest mail in the mailbox each role last asked for.
    private Dictionary<StandInRole, long> mMailSeen = new Dictionary<StandInRole, long>();

    /// <summary>The state int written after message msgId on conn (LobbyConnection.Write): a bit per thing new to its role.</summary>
    public int StateBits(LobbyConnection conn, int msgId)
    {
        StandInRole role = conn.role;
        if (role == null)
        {
            return 0;
        }
        long mailSeen;
        mMailSeen.TryGetValue(role, out mailSeen);
        int bits = 0;
        bits |= Bit(0, HasNew(mBallsSeen, role, BallsOf(role)));
        bits |= Bit(1, HasNew(mEquipsSeen, role, EquipsOf(role)));
        bits |= Bit(3, HasNew(mFansSeen, role, FansOf(role)));
        bits |= Bit(6, ChatUnread(role, 1));
        bits |= Bit(8, HasNew(mMutualSeen, role, MutualOf(role)));
        bits |= Bit(11, ItemsChanged(role));
        bits |= Bit(13, ChatUnread(role, 2));
        bits |= Bit(14, Mailbox(role).Exists(m => m.isOpen == 0 && m.id > mailSeen));
        bits |= Bit(15, ChatUnread(role, 5));
        bits |= Bit(12, role.vhResult != null);
        bits |= StateBits2(role);
        // Not with the room's address (1000): the client leaves the lobby then, and a request
        // for the notice on the way would hold up its entering the room.
        bits |= Bit(19, msgId != 1000 && SystemNoticeNew(role));
        return bits;
    }

    /// <summary>
    /// Before the request msgId on conn is answered: what it asks for, and what its flags say the
    /// player has seen, is had from now on. Chat lines are had as they are sent (Replies.Chat).
    /// </summary>
    public void Asked(LobbyConnection conn, int msgId, int flags)
    {
        StandInRole role = conn.role;
        if (role == null)
        {
            return;
        }
        if (msgId == 31 || Flag(flags, 0))
        {
            mBallsSeen[role] = new List<int>(BallsOf(role));
        }
        if (msgId == 30 || Flag(flags, 1))
        {
            mEquipsSeen[role] = new List<int>(EquipsOf(role));
        }
        if (msgId == 218 || Flag(flags, 3))
        {
            mFansSeen[role] = FansOf(role);
        }
        if (msgId == 216 || Flag(flags, 8))
        {
            mMutualSeen[role] = MutualOf(role);
        }
        if (msgId == 1101 || Flag(flags, 11))
        {
            mItemsSeen[role] = new Dictionary<int, int>(ItemsOf(role));
        }
        if (msgId == 1701 || Flag(flags, 14))
        {
            foreach (StMailList mail in Mailbox(role))
            {
                mMailSeen[role] = mail.id;
            }
        }
        Asked2(role, msgId, flags);
    }

    private static int Bit(int bit, bool on)
    {
        return on ? 1 << bit : 0;
    }

    private static bool Flag(int flags, int bit)
    {
        return (flags & (1 << bit)) != 0;
    }

    /// <summary>Whether the list holds one the role did not have when it last asked.</summary>
    private static bool HasNew<T>(Dictionary<StandInRole, List<T>> seen, StandInRole role, List<T> now)
    {
        if (!seen.ContainsKey(role))
        {
            seen[role] = new List<T>(now);
        }
        return now.Exists(x => !seen[role].Contains(x));
    }

    private List<StandInRole> MutualOf(StandInRole role)
    {
        return ListOf(mFollows, role).FindAll(r => ListOf(mFollows, r).Contains(role));
    }

    private bool ItemsChanged(StandInRole role)
    {
        Dictionary<int, int> now = ItemsOf(role);
        if (!mItemsSeen.ContainsKey(role))
        {
            mItemsSeen[role] = new Dictionary<int, int>(now);
        }
        Dictionary<int, int> had = mItemsSeen[role];
        if (had.Count != now.Count)
        {
            return true;
        }
        foreach (KeyValuePair<int, int> item in now)
        {
            int count;
            if (!had.TryGetValue(item.Key, out count) || count != item.Value)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>Whether the tunnel's list holds lines the role has not had.</summary>
    private bool ChatUnread(StandInRole role, int tunnel)
    {
        List<StandInChatLine> lines = ChatLinesOf(role, tunnel);
        Dictionary<List<StandInChatLine>, int> had;
        int count = 0;
        if (lines != null && mChatHad.TryGetValue(role, out had))
        {
            had.TryGetValue(lines, out count);
        }
        return lines != null && count < lines.Count;
    }
}
