/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetItemPackageBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 1101. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetItemPackageBack()
    {
        _msgId = 1101;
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
        return new GS2CGetItemPackageBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetItemPackageBack";
        }
    }
}
