/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDDeleteTeamValidationBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 1406. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDDeleteTeamValidationBack()
    {
        _msgId = 1406;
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
        return new GS2CDeleteTeamValidationBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_DeleteTeamValidationBack";
        }
    }
}
