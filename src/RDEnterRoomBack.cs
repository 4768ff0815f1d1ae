/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDEnterRoomBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 1001. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDEnterRoomBack()
    {
        _msgId = 1001;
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
        return new GS2CEnterRoomBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_EnterRoomBack";
        }
    }
}
