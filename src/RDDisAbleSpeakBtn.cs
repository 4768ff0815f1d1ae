/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDDisAbleSpeakBtn : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 2403. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDDisAbleSpeakBtn()
    {
        _msgId = 2403;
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
        return new GS2CDisAbleSpeakBtn();
    }

    public string NotificationType {
        get {
            return "remote_notice_DisAbleSpeakBtn";
        }
    }
}
