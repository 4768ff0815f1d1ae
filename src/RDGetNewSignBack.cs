/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetNewSignBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 1503. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetNewSignBack()
    {
        _msgId = 1503;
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
        return new GS2CGetNewSignBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetNewSignBack";
        }
    }
}
