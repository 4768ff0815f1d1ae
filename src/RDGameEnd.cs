/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGameEnd : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 107. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGameEnd()
    {
        _msgId = 107;
    }
    
    public int msgId
    {
        get
        {
            return _msgId;
        }
    }

    public IRemoteStruct CreatMsgStruct()
    {
        return new GS2CGameEnd();
    }

    public string NotificationType {
        get {
            return "remote_notice_GameEnd";
        }
    }
}
