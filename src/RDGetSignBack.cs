/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetSignBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 1501. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetSignBack()
    {
        _msgId = 1501;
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
        return new GS2CGetSignBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetSignBack";
        }
    }
}
