/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetTSTCode : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 1901. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetTSTCode()
    {
        _msgId = 1901;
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
        return new GS2CGetTSTCode();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetTSTCode";
        }
    }
}
