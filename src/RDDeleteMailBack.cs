/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDDeleteMailBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 1704. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDDeleteMailBack()
    {
        _msgId = 1704;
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
        return new GS2CDeleteMailBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_DeleteMailBack";
        }
    }
}
