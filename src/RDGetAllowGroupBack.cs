/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetAllowGroupBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 210. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetAllowGroupBack()
    {
        _msgId = 210;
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
        return new GS2CGetAllowGroupBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetAllowGroupBack";
        }
    }
}
