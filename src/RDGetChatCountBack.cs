/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetChatCountBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 602. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetChatCountBack()
    {
        _msgId = 602;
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
        return new GS2CGetChatCountBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetChatCountBack";
        }
    }
}
