/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetNewSignRewardBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 1504. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetNewSignRewardBack()
    {
        _msgId = 1504;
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
        return new GS2CGetNewSignRewardBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetNewSignRewardBack";
        }
    }
}
