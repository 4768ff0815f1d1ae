/*
 * 此文件为系统生成，请不要自己修改
 * 于 3/12/16 12:00:18 PM 生成
 */


internal class RDSubmitValidationBack : IRemoteMessage
{
    private int _msgId;
    public RDSubmitValidationBack()
    {
        // Matches key 1402 in RemoteDecoders.registerDecoder. _msgId is written only here, so the
        // decoder stored in that shared table keeps this id for good.
        _msgId = 1402;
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
        return new GS2CSubmitValidationBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_SubmitValidationBack";
        }
    }
}
