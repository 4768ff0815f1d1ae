/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetNewChourenBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 219. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetNewChourenBack()
    {
        _msgId = 219;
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
        return new GS2CGetNewChourenBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetNewChourenBack";
        }
    }
}
