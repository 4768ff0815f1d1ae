/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDDoubleFriendPingbiBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 2605. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDDoubleFriendPingbiBack()
    {
        _msgId = 2605;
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
        return new GS2CDoubleFriendPingbiBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_DoubleFriendPingbiBack";
        }
    }
}
