// Stands in for the game server's voice in battle: the role's voice flag, the sign to speak, the voice server's address.
using SoyEngine;

/// <summary>
/// The voice server is the relay in this process (VoiceRelay); BeginPlayBack names its address.
/// A role turns voice on or off (2504), which its next RoleInfo carries; in a team room it may
/// speak (2401). Telling teammates who speaks (2403-2405) needs a second client in the room.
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

    /// <summary>2401: the sign to speak, only in a team room.</summary>
    private void GetSpeakSign(LobbyConnection conn, IRemoteSender request)
    {
        BattleRoom room = RoomOf(conn);
        if (room == null || room.roomType != (int)ERoomType.tz)
        {
            conn.Reply(2401, ErrServer, null);
            return;
        }
        conn.Reply(2401, 0, Back(2401, request));
    }
}
