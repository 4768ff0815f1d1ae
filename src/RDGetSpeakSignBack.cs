/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetSpeakSignBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 2401. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetSpeakSignBack()
    {
        _msgId = 2401;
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
        return new GS2CGetSpeakSignBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetSpeakSignBack";
        }
    }
}
