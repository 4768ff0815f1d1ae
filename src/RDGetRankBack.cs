/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetRankBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 9. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetRankBack()
    {
        _msgId = 9;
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
        return new GS2CGetRankBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetRankBack";
        }
    }
}
