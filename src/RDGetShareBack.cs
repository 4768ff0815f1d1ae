/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetShareBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 32. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetShareBack()
    {
        _msgId = 32;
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
        return new GS2CGetShareBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetShareBack";
        }
    }
}
