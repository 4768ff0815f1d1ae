/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetTeamByIdBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 820. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetTeamByIdBack()
    {
        _msgId = 820;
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
        return new GS2CGetTeamByIdBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetTeamByIdBack";
        }
    }
}
