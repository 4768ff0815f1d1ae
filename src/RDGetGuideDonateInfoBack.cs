/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetGuideDonateInfoBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 823. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetGuideDonateInfoBack()
    {
        _msgId = 823;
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
        return new GS2CGetGuideDonateInfoBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetGuideDonateInfoBack";
        }
    }
}
