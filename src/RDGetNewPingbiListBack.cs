/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetNewPingbiListBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 41. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetNewPingbiListBack()
    {
        _msgId = 41;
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
        return new GS2CGetNewPingbiListBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetNewPingbiListBack";
        }
    }
}
