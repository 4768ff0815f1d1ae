/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetApplyListBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 817. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetApplyListBack()
    {
        _msgId = 817;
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
        return new GS2CGetApplyListBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetApplyListBack";
        }
    }
}
