/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGameInitBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 3000. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGameInitBack()
    {
        _msgId = 3000;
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
        return new GS2CGameInitBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GameInitBack";
        }
    }
}
