/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDEvoLutionBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 1102. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDEvoLutionBack()
    {
        _msgId = 1102;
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
        return new GS2CEvoLutionBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_EvoLutionBack";
        }
    }
}
