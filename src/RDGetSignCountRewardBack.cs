/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetSignCountRewardBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 1507. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetSignCountRewardBack()
    {
        _msgId = 1507;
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
        return new GS2CGetSignCountRewardBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetSignCountRewardBack";
        }
    }
}
