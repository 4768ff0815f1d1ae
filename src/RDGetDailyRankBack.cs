/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetDailyRankBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 2003. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetDailyRankBack()
    {
        _msgId = 2003;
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
        return new GS2CGetDailyRankBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetDailyRankBack";
        }
    }
}
