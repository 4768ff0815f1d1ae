/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetDianzanRankBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 2005. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetDianzanRankBack()
    {
        _msgId = 2005;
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
        return new GS2CGetDianzanRankBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetDianzanRankBack";
        }
    }
}
