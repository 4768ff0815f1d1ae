/*
 * A socket client that keeps a queue of outgoing IRemoteSender messages, sends them one at a time
 * and connects on demand to Common.lastIP and Common.lastPort. sendNext is the single dispatcher:
 * it does nothing while isSending or isConnecting is set, and otherwise sends the head of the
 * queue or starts a connection. The CONNECTED event and every incoming packet call it again.
 * Incoming packets go through decodeRemoteMessage, which reads a header, decodes with
 * BinaryProtocol, shows error tips and posts facade notifications. Most message ids set isSending,
 * which holds the queue until the next reply arrives.
 */
using System.Collections.Generic;
using UnityEngine;

using PokeSockets;
public class GameServer:Socket
{
    public bool isSending = false;
    /// <summary>
    /// The head is at index 0, and checkIsInList keeps at most one queued entry per msgId.
    /// </summary>
    private List<IRemoteSender> mWattingSenderList;
    private List<LitJson.JsonData> wattingRemoteMessgeQueen = new List<LitJson.JsonData>();
    /// <summary>
    /// Set to each message handed to the socket, and reset to null when a reply without the error
    /// bit arrives.
    /// </summary>
    private IRemoteSender lastSenderCache = null;
    /// <summary>
    /// Set when a connection is started and cleared on CONNECTED, close or open failure. While set,
    /// sendNext does nothing.
    /// </summary>
    public bool isConnecting = false; 

    public GameServer()
    {
        mWattingSenderList = new List<IRemoteSender>();
    }

    public override void RegisterDecoder()
    {
         // sendNext calls this again before each Connect, so a fresh handler is installed on every
         // connection attempt.
         this.gameEventHanlder = new GameServerEventHandler(socketEventHanlder);
    }
    
    void socketEventHanlder(GameServerEvent e, object data)
    {

        switch (e)
        {
            case GameServerEvent.GAMEDATA:

                decodeRemoteMessage(data as byte[]);
                break;
            case GameServerEvent.CONNECTED:
                 Debug.Log("connected..");
                 isConnecting = false;
                sendNext();
                break;
            case GameServerEvent.COLSE:
                  onNoConention();              
                break;
           case GameServerEvent.ERROR_OPEN:    
                Debug.Log("ConnectedFail..");
                onNoConention();
                break;
        }
    }
    void onConentSucc()
    {

         Common.facade.SendNotification("game_conent_succ");
    }
 

    void onNoConention()
    {
        gameNoConenntion();
    }

    /// <summary>
    /// Closes the socket and requests auto-reconnect, but keeps the queue, so pending messages go
    /// out after the next connection.
    /// </summary>
    public void gameNoConenntion()
    {
        Close();
        isConnecting = false;
        Common.IsAutoReconnect = true;
        Common.facade.SendNotification("game_no_conention");
    }

    /// <summary>
    /// Unlike resetConnection alone, this also discards every queued message.
    /// </summary>
    public void clearMsgInBattle()
    {
        resetConnection();
        mWattingSenderList.Clear();
    }

    public void resetConnection()
    {
        Close();
        isConnecting = false;
        isSending = false;
    }

    void sysErr()
    {

        Close();
        isConnecting = false;
        isSending = false;
        Common.facade.SendNotification("game_sys_err");
    }


    float preFrameUpdateTime = 0;
    GBinaryReader msgPack;
    void decodeRemoteMessage(byte[] buff)
    {

      float pre = ((Time.realtimeSinceStartup - preFrameUpdateTime) * 1000);
       preFrameUpdateTime = Time.realtimeSinceStartup;

        // One reader is reused across packets by swapping in the new buffer and resetting the
        // position.
        if (msgPack == null)
        {
            msgPack = (new GBinaryReader(buff));
           
        }
        else
        {
            msgPack.buff = buff;
            msgPack.position = 0;
        }
        // When MyTools.BitFieldValue reports 1 for bit 0, the packet is a system error with no
        // body to decode. Bit 1 marks a compressed body.
        int header = msgPack.ReadInt32();
        

     
        
        // Any reply, including an error reply, releases the send lock before the queue resumes.
        isSending = false;
        if (MyTools.BitFieldValue(header, 0) == 1)
                    {

            Common.ui.ShowTips("UI/Common/ShowInfoTip", StaticDataModel.errorCodeVODic[ErrorCode.SYSTEM_ERROR]);
           
            Common.facade.SendNotification("game_server_recive");

            sendNext();
            return;
        }
        bool iscompress = MyTools.BitFieldValue(header, 1) == 1? true:false;
	
		lastSenderCache = null;
        // After the header comes the body length and the body, then, for every msgId except 29, a
        // 4-byte state int. DecodeRemoteMessage leaves the position at the end of the body, so
        // that read lands on the state.
        int bodylen = msgPack.ReadInt32();
        float start = Time.realtimeSinceStartup;
        RemoteMessageVO remoteMsgvo = BinaryProtocol.DecodeRemoteMessage(msgPack, bodylen, iscompress);
        float cost = ((Time.realtimeSinceStartup - start)*1000);
        if (remoteMsgvo.ErrorCode != 0)
        {
            if (StaticDataModel.errorCodeVODic.ContainsKey(remoteMsgvo.ErrorCode))
            {
                Common.ui.ShowTips("UI/Common/ShowInfoTip", StaticDataModel.errorCodeVODic[remoteMsgvo.ErrorCode]);
                
            }
            else
            {
                Common.ui.ShowTips("UI/Common/ShowInfoTip", Lang.Get("unknown_err")+remoteMsgvo.ErrorCode);
            }

        }
        
        // The listed ids do not post game_server_recive. Every other id does, including ids with
        // no registered decoder.
        if (remoteMsgvo.MsgId != 29
            && remoteMsgvo.MsgId != 25
            && remoteMsgvo.MsgId != 100
            && remoteMsgvo.MsgId != 206
            && remoteMsgvo.MsgId != 208
            && remoteMsgvo.MsgId != 209
            && remoteMsgvo.MsgId != 213
            && remoteMsgvo.MsgId != 1000
            && remoteMsgvo.MsgId != 1002
            && remoteMsgvo.MsgId != 102
            && remoteMsgvo.MsgId != 1201
            && remoteMsgvo.MsgId != 1003
            && remoteMsgvo.MsgId != 1004
            && remoteMsgvo.MsgId != 1005
            && remoteMsgvo.MsgId != 1007
            && remoteMsgvo.MsgId != 33
            && remoteMsgvo.MsgId != 1601
            && remoteMsgvo.MsgId != 1603
            && remoteMsgvo.MsgId != 1604
            && remoteMsgvo.MsgId != 221
            && remoteMsgvo.MsgId != 2403
            && remoteMsgvo.MsgId != 2404
            && remoteMsgvo.MsgId != 2405
            && remoteMsgvo.MsgId != 2406
            && remoteMsgvo.MsgId != 1807)
        {
            Common.facade.SendNotification("game_server_recive");
        }


        if (remoteMsgvo.MsgId != 29)
        {
            int state = msgPack.ReadInt32();
            Common.facade.SendNotification("game_playerinfo_state_change",state);
       
        }
      // Error replies are also delivered here, with MsgData null.
      if (RemoteDecoders.messageDic.ContainsKey(remoteMsgvo.MsgId))
      { 
           Common.facade.SendNotification(RemoteDecoders.messageDic[remoteMsgvo.MsgId].NotificationType,remoteMsgvo);
     
      }
  

        
sendNext();

    }
    /// <summary>
    /// Matches on msgId alone, so a second message with the same id is dropped while the first is
    /// still queued, even if its fields differ.
    /// </summary>
    bool checkIsInList(IRemoteSender sender)
    {
        bool flag = false;
        for (int i = 0; i < mWattingSenderList.Count; i++)
        {
            if (mWattingSenderList[i].msgId == sender.msgId)
            {
                flag = true;
                break;
            }
        }
        return flag;
    }
    /// <summary>
    /// sendNext runs whether or not the message was queued.
    /// </summary>
    public void SendMsg(IRemoteSender sender, bool isSendFirst = false)
    {
        if (!checkIsInList(sender))
        {
            if (isSendFirst)
            {
                mWattingSenderList.Insert(0, sender);
            }
            else
            {
                mWattingSenderList.Add(sender);
            }
        }
        sendNext();
    }


    /// <summary>
    /// 发消息
    /// </summary>
    void sendNext()
    { 
        if (isSending || isConnecting)
        {
            return;
        }
        if (mWattingSenderList.Count > 0)
        {
            if (isConnected)
            {
                IRemoteSender sender = mWattingSenderList[0];
                // The listed ids do not set isSending, so the recursive sendNext sends the next
                // message at once. For example, with a queue of [101, 207, 5], 101 and 207 go out
                // together and 5 waits for a reply to 207.
                if (sender.msgId != 100 && sender.msgId != 101 &&
                    sender.msgId != 103 && sender.msgId != 104 &&
                    sender.msgId != 106 && sender.msgId != 1905 &&
                    sender.msgId != 1009 && sender.msgId != 2401 &&
                    sender.msgId != 2402 && sender.msgId != 2407)
                {
                    isSending = true;
                    Common.facade.SendNotification("game_server_send", sender.msgId);
                }
                // Encoding happens before removal, so if it throws the message stays at the head.
                byte[] buff = BinaryProtocol.EncodeRemoteMessage(sender);
                mWattingSenderList.RemoveAt(0);
                lastSenderCache = sender;
                base.Send(buff);
                sendNext();

            }
            else
            {
                // Nothing is sent here. The queue drains when the CONNECTED event calls sendNext.
                RegisterDecoder();
                isConnecting = true;
                Close();
                Connect(Common.lastIP, Common.lastPort, false);
            }

        }
    }


    void OnApplicationQuit()
    {
        Close();
    }
}
