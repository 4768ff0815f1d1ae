/*
 * 此文件为系统生成，请不要自己修改
 * 于 12/1/15 3:28:33 PM 生成
 */


internal class RDWatcherNum : IRemoteMessage
{
    private int _msgId;
    public RDWatcherNum()
    {
        // 1007 matches this decoder's key in RemoteDecoders.registerDecoder, one after RDWatchGame
        // at 1006. _msgId is set only here.
        _msgId = 1007;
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
        return new GS2CWatcherNum();
    }

    public string NotificationType {
        get {
            return "remote_notice_WatcherNum";
        }
    }
}
