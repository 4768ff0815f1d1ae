/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetDiyBallCosBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 2201. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetDiyBallCosBack()
    {
        _msgId = 2201;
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
        return new GS2CGetDiyBallCosBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetDiyBallCosBack";
        }
    }
}
