/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetOtherRoleBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 10. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetOtherRoleBack()
    {
        _msgId = 10;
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
        return new GS2CGetOtherRoleBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetOtherRoleBack";
        }
    }
}
