/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetFristRewardBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 1305. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetFristRewardBack()
    {
        _msgId = 1305;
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
        return new GS2CGetFristRewardBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetFristRewardBack";
        }
    }
}
