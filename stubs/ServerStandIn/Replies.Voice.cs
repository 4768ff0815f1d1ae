// Stands in for the game server's voice in battle: the role's voice flag, the sign to speak, the voice server's address.
using SoyEngine;

/// <summary>
/// The voice server is the relay in this process (VoiceRelay); BeginPlayBack names its address.
/// A role turns voice on or off (2504), which its next RoleInfo carries; in a team room it may
/// speak (2401).
/// </summary>
public partial class Replies
{
    private VoiceRelay mVoiceRelay = new VoiceRelay();

    /// <summary>2504: the flag sent is the role's.</summary>
    private void SetVoiceFlag(LobbyConnection conn, C2GSSetVoiceFlagAsk request)
    {
        if (conn.role == null)
        {
            conn.Reply(2504, ErrServer, null);
            return;
        }
        conn.role.voiceFlag = request.flag;
        conn.Reply(2504, 0, Back(2504, request));
    }

    /// <summary>2401: the sign to speak, only in a team room while no one else speaks; the others are told (Replies.BattleWithOthers).</summary>
    private void GetSpeakSign(LobbyConnection conn, IRemoteSender request)
    {
        BattleRoom room;
        RoomPlayer p = PlayerIn(conn, out room);
        if (room == null || room.roomType != (int)ERoomType.tz || p.watched != null || (room.speaker != null && room.speaker != p))
        {
            conn.Reply(2401, ErrServer, null);
            return;
        }
        conn.Reply(2401, 0, Back(2401, request));
        TellSpeaker(room, p);
    }
}
