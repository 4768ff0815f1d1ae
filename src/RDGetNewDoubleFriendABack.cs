/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetNewDoubleFriendABack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 216. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetNewDoubleFriendABack()
    {
        _msgId = 216;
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
        return new GS2CGetNewDoubleFriendABack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetNewDoubleFriendABack";
        }
    }
}
