/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetServerIdBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 11. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetServerIdBack()
    {
        _msgId = 11;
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
        return new GS2CGetServerIdBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetServerIdBack";
        }
    }
}
