/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetMailListBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 1701. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetMailListBack()
    {
        _msgId = 1701;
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
        return new GS2CGetMailListBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetMailListBack";
        }
    }
}
