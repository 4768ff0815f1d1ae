/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetMessageBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 26. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetMessageBack()
    {
        _msgId = 26;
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
        return new GS2CGetMessageBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetMessageBack";
        }
    }
}
