/*
 * 此文件为系统生成，请不要自己修改
 */


internal class RDGetReplacePhotoWallBack : IRemoteMessage
{
    /// <summary>
    /// Generated decoder for reply code 1904. The value must match its key in the RemoteDecoders
    /// table.
    /// </summary>
    private int _msgId;
    public RDGetReplacePhotoWallBack()
    {
        _msgId = 1904;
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
        return new GS2CGetReplacePhotoWallBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_GetReplacePhotoWallBack";
        }
    }
}
