/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDDeleteDiyBallIdBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 2203. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDDeleteDiyBallIdBack()
    {
        _msgId = 2203;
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
        return new GS2CDeleteDiyBallIdBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_DeleteDiyBallIdBack";
        }
    }
}
