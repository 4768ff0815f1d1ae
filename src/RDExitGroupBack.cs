/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDExitGroupBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 214. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDExitGroupBack()
    {
        _msgId = 214;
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
        return new GS2CExitGroupBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_ExitGroupBack";
        }
    }
}
