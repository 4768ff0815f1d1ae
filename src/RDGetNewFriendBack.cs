/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetNewFriendBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 217. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetNewFriendBack()
    {
        _msgId = 217;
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
        return new GS2CGetNewFriendBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetNewFriendBack";
        }
    }
}
