/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetHechengItemBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 1103. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetHechengItemBack()
    {
        _msgId = 1103;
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
        return new GS2CGetHechengItemBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetHechengItemBack";
        }
    }
}
