/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetFriendBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 201. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetFriendBack()
    {
        _msgId = 201;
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
        return new GS2CGetFriendBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetFriendBack";
        }
    }
}
