/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetAttachmentBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 1703. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetAttachmentBack()
    {
        _msgId = 1703;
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
        return new GS2CGetAttachmentBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetAttachmentBack";
        }
    }
}
