/*
 * 此文件为系统生成，请不要自己修改
 * 于 12/1/15 3:28:33 PM 生成
 */


internal class RDWatchGame : IRemoteMessage
{
    private int _msgId;
    public RDWatchGame()
    {
        _msgId = 1006;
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
        // Returns a new GS2CWatchGame on each call, so the decoder registered once under id 1006
        // hands out separate struct objects each time.
        return new GS2CWatchGame();
    }

    public string NotificationType {
        get {
            return "remote_notice_WatchGame";
        }
    }
}
