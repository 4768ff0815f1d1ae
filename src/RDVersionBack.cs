/*
 * 此文件为系统生成，请不要自己修改
 * 于 12/1/15 3:28:33 PM 生成
 */


internal class RDVersionBack : IRemoteMessage
{
    private int _msgId;
    public RDVersionBack()
    {
        // 3001 is the highest id registered in RemoteDecoders.registerDecoder, where this decoder
        // is the final entry. _msgId is not written anywhere else.
        _msgId = 3001;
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
        return new GS2CVersionBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_VersionBack";
        }
    }
}
