/*
 * 此文件为系统生成，请不要自己修改
 * 于 12/1/15 3:28:33 PM 生成
 */


internal class RDVoteResultBack : IRemoteMessage
{
    private int _msgId;
    public RDVoteResultBack()
    {
        // 2603 matches the key this decoder gets in RemoteDecoders.registerDecoder, between 2602
        // and 2604. msgId just returns this unchanged value.
        _msgId = 2603;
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
        return new GS2CVoteResultBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_VoteResultBack";
        }
    }
}
