/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetNicknameBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 12. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetNicknameBack()
    {
        _msgId = 12;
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
        return new GS2CGetNicknameBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetNicknameBack";
        }
    }
}
