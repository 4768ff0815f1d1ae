/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetAdvertisementSignBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 2503. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetAdvertisementSignBack()
    {
        _msgId = 2503;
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
        return new GS2CGetAdvertisementSignBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetAdvertisementSignBack";
        }
    }
}
