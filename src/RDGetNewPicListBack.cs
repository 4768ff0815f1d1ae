/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetNewPicListBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 2301. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetNewPicListBack()
    {
        _msgId = 2301;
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
        return new GS2CGetNewPicListBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetNewPicListBack";
        }
    }
}
