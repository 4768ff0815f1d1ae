/*
 * 此文件为系统生成，请不要自己修改
 *于 12/1/15 3:28:33 PM 生成
 */


internal class RDSubmitPasswordBack : IRemoteMessage
{
    private int _msgId;
    public RDSubmitPasswordBack()
    {
        // 1403 is also the key under which RemoteDecoders.registerDecoder stores this decoder.
        // Nothing else writes _msgId, so msgId returns this value unchanged.
        _msgId = 1403;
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
        return new GS2CSubmitPasswordBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_SubmitPasswordBack";
        }
    }
}
