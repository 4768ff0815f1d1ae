/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetDoubleFriendABack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 200. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetDoubleFriendABack()
    {
        _msgId = 200;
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
        return new GS2CGetDoubleFriendABack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetDoubleFriendABack";
        }
    }
}
