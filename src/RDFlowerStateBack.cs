/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDFlowerStateBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 1807. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDFlowerStateBack()
    {
        _msgId = 1807;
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
        return new GS2CFlowerStateBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_FlowerStateBack";
        }
    }
}
