/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetOtherRoleTeamInfoBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 827. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetOtherRoleTeamInfoBack()
    {
        _msgId = 827;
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
        return new GS2CGetOtherRoleTeamInfoBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetOtherRoleTeamInfoBack";
        }
    }
}
