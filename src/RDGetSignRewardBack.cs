/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetSignRewardBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 1502. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetSignRewardBack()
    {
        _msgId = 1502;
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
        return new GS2CGetSignRewardBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetSignRewardBack";
        }
    }
}
