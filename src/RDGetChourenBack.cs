/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetChourenBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 203. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetChourenBack()
    {
        _msgId = 203;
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
        return new GS2CGetChourenBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetChourenBack";
        }
    }
}
