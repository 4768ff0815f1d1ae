/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetTeamBattleGroupBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 804. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetTeamBattleGroupBack()
    {
        _msgId = 804;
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
        return new GS2CGetTeamBattleGroupBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetTeamBattleGroupBack";
        }
    }
}
