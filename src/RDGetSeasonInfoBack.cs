/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetSeasonInfoBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 2001. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetSeasonInfoBack()
    {
        _msgId = 2001;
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
        return new GS2CGetSeasonInfoBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetSeasonInfoBack";
        }
    }
}
