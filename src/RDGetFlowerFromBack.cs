/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetFlowerFromBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 1804. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetFlowerFromBack()
    {
        _msgId = 1804;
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
        return new GS2CGetFlowerFromBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetFlowerFromBack";
        }
    }
}
