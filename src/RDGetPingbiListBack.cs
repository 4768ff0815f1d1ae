/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetPingbiListBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 39. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetPingbiListBack()
    {
        _msgId = 39;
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
        return new GS2CGetPingbiListBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetPingbiListBack";
        }
    }
}
