/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetCreatTeamInfoBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 821. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetCreatTeamInfoBack()
    {
        _msgId = 821;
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
        return new GS2CGetCreatTeamInfoBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetCreatTeamInfoBack";
        }
    }
}
