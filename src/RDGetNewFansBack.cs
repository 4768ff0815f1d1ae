/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetNewFansBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 218. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetNewFansBack()
    {
        _msgId = 218;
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
        return new GS2CGetNewFansBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetNewFansBack";
        }
    }
}
