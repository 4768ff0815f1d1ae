/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetReplaceDiyBallBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 2204. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetReplaceDiyBallBack()
    {
        _msgId = 2204;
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
        return new GS2CGetReplaceDiyBallBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetReplaceDiyBallBack";
        }
    }
}
