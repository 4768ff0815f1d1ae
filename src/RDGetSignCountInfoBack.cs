/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetSignCountInfoBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 1506. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetSignCountInfoBack()
    {
        _msgId = 1506;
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
        return new GS2CGetSignCountInfoBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetSignCountInfoBack";
        }
    }
}
