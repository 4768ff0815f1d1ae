/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDEnableSpeakBtn : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 2404. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDEnableSpeakBtn()
    {
        _msgId = 2404;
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
        return new GS2CEnableSpeakBtn();
    }

    public string NotificationType {
        get {
            return "remote_notice_EnableSpeakBtn";
        }
    }
}
