/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDExitTeamBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 19. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDExitTeamBack()
    {
        _msgId = 19;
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
        return new GS2CExitTeamBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_ExitTeamBack";
        }
    }
}
