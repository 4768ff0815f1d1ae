/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDDeleteTeamPicBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 808. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDDeleteTeamPicBack()
    {
        _msgId = 808;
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
        return new GS2CDeleteTeamPicBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_DeleteTeamPicBack";
        }
    }
}
