/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetShareCoinBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 34. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetShareCoinBack()
    {
        _msgId = 34;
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
        return new GS2CGetShareCoinBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetShareCoinBack";
        }
    }
}
