/*
 * 此文件为系统生成，请不要自己修改
 * 于 12/1/15 3:28:33 PM 生成
 */


internal class RDTransferTeamLeaderBack : IRemoteMessage
{
    private int _msgId;
    public RDTransferTeamLeaderBack()
    {
        // 829 matches this decoder's key in RemoteDecoders.registerDecoder, the highest id of the
        // 800 block. _msgId has no other writer, so msgId stays 829.
        _msgId = 829;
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
        return new GS2CTransferTeamLeaderBack();
    }

    public string NotificationType {
        get {
            return "remote_notice_TransferTeamLeaderBack";
        }
    }
}
