/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetPowerTimeBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 1203. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetPowerTimeBack()
    {
        _msgId = 1203;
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
        return new GS2CGetPowerTimeBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetPowerTimeBack";
        }
    }
}
