/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetSendFlowerRankBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 1805. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetSendFlowerRankBack()
    {
        _msgId = 1805;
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
        return new GS2CGetSendFlowerRankBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetSendFlowerRankBack";
        }
    }
}
