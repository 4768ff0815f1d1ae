namespace PokeSockets
{
    /// <summary>
    /// What a Socket reports to its gameEventHanlder: GAMEDATA carries one message as a byte[];
    /// COLSE is a remote close or a read/write error; ERROR_OPEN a failed connect.
    /// </summary>
    public enum GameServerEvent
    {
        GAMEDATA,
        CONNECTED,
        COLSE,
        ERROR_OPEN
    }
}
