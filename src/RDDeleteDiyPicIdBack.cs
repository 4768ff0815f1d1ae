/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDDeleteDiyPicIdBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 1903. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDDeleteDiyPicIdBack()
    {
        _msgId = 1903;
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
        return new GS2CDeleteDiyPicIdBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_DeleteDiyPicIdBack";
        }
    }
}
