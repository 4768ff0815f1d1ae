/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetTailBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 824. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetTailBack()
    {
        _msgId = 824;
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
        return new GS2CGetTailBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetTailBack";
        }
    }
}
