/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetSeasonRankBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 2002. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetSeasonRankBack()
    {
        _msgId = 2002;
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
        return new GS2CGetSeasonRankBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetSeasonRankBack";
        }
    }
}
