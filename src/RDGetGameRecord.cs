/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetGameRecord : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 1801. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetGameRecord()
    {
        _msgId = 1801;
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
        return new GS2CGetGameRecord();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetGameRecord";
        }
    }
}
