/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDDeleteGuanzhuBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 220. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDDeleteGuanzhuBack()
    {
        _msgId = 220;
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
        return new GS2CDeleteGuanzhuBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_DeleteGuanzhuBack";
        }
    }
}
