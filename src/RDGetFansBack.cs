/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetFansBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 202. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetFansBack()
    {
        _msgId = 202;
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
        return new GS2CGetFansBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetFansBack";
        }
    }
}
