/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetMailInfoBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 1702. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetMailInfoBack()
    {
        _msgId = 1702;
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
        return new GS2CGetMailInfoBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetMailInfoBack";
        }
    }
}
