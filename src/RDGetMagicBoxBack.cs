/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetMagicBoxBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 1302. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetMagicBoxBack()
    {
        _msgId = 1302;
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
        return new GS2CGetMagicBoxBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetMagicBoxBack";
        }
    }
}
