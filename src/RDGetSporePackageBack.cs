/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetSporePackageBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 2101. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetSporePackageBack()
    {
        _msgId = 2101;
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
        return new GS2CGetSporePackageBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetSporePackageBack";
        }
    }
}
