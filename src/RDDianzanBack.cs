/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDDianzanBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 1802. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDDianzanBack()
    {
        _msgId = 1802;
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
        return new GS2CDianzanBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_DianzanBack";
        }
    }
}
