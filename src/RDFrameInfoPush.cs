/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDFrameInfoPush : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 102. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDFrameInfoPush()
    {
        _msgId = 102;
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
        return new GS2CFrameInfoPush();
    }

    public string NotificationType {
        get {
            return "remote_notice_FrameInfoPush";
        }
    }
}
