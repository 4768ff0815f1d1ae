/*
 * Binds a UDP socket on the first free port at or above Port and receives datagrams
 * asynchronously. Each packet is parsed into a MicInfo on the receive callback and queued under a
 * lock. Update drains that queue and dispatches by opcode. Init must run before StartListen,
 * because StartListen calls BeginReceive on the socket Init created. Close disposes the socket,
 * which ends the receive loop through ObjectDisposedException.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using UnityEngine;

public class UdpClientManager : MonoBehaviour {
    public static int DefaultPort = 7410;

    private const int MAX_BUFFER_SIZE = 2048;
    private UdpClient udpClient;
    private MicroPhoneTool microPhoneTool;
    /// <summary>
    /// Shared between the receive callback and Update, so every access is made under a lock on this
    /// queue.
    /// </summary>
    Queue<MicInfo> speakQueue = new Queue<MicInfo>();

    private int mPort = DefaultPort;
    public int Port{
        get{
            return mPort;
        }
        set{
            mPort = value;
        }
    }

    private bool complete;
    private bool init;

    /// <summary>
    /// Tries up to 1000 consecutive ports and increments mPort on each failed bind, so Port ends up
    /// as the port actually bound; if 7410 and 7411 are taken, it binds 7412.
    /// </summary>
    public void Init() {
        if (udpClient != null) {
            udpClient.Close();
        }

        //在指定端口进行投递监听
        for (int i = 0; i < 1000; i++)
        {
            try
            {
                udpClient = new UdpClient(mPort);
                break;
            }
            catch (Exception)
            {
                mPort++;
            }
        }

        if (udpClient == null) {
            Debug.LogError("找不到可用端口");
        }

        StartListen();
    }

    /// <summary>
    /// Empties everything queued since the last call while holding the lock, so HandleMessage runs
    /// on the thread calling Update, not on the socket callback thread.
    /// </summary>
    public void Update(){

        //接受并更新音频
        Queue<MicInfo> queue = speakQueue;

        lock(queue){
            while(queue.Count > 0){
                MicInfo info = queue.Dequeue();

                HandleMessage(info);
            }
        }
    }

    public void StartListen() {
        udpClient.BeginReceive(OnRecv, null);
    }

    /// <summary>
    /// Parse errors are logged and the packet is dropped, but receiving is re-armed, so one receive
    /// stays outstanding. A disposed socket returns early and stops the loop.
    /// </summary>
    private void OnRecv(IAsyncResult ar) { 
        IPEndPoint iep = new IPEndPoint(IPAddress.Any,0);
        if( udpClient != null ){
            MicInfo minfo = null;
            try {
                byte[] recv = udpClient.EndReceive(ar, ref iep);

                // Deserialize the result
                if (recv != null) {
                    PokeSockets.GBinaryReader gReader = new PokeSockets.GBinaryReader(recv);
                    minfo = MicInfo.parse(gReader);
                }
            } catch (ObjectDisposedException) {
                return;
            } catch (Exception e) {
                Debug.Log(e.Message);
                minfo = null;
            }

            if (minfo != null) {
                Queue<MicInfo> queue = speakQueue;

                lock(queue){
                    queue.Enqueue(minfo);
                }
            }

            try {
                udpClient.BeginReceive(OnRecv, null);
            } catch (ObjectDisposedException) {
            }
        }
    }

    /// <summary>
    /// Only opcode 1 is forwarded to the microphone tool; every other opcode is ignored.
    /// </summary>
    public void HandleMessage(MicInfo message){
        switch (message.opCode) {
            case 1:
                Common.micTool.ReceiveMic(message);
                break;
            default:
                break;
        }
    }

    public void Close() {
        if (udpClient != null) {
            udpClient.Close();
        }
    }

    /// <summary>
    /// Send errors are logged and not rethrown.
    /// </summary>
    public void Send(byte[] buffer, IPEndPoint ep) {
        if (udpClient != null) {
            try {
                udpClient.Send(buffer, buffer.Length, ep);
            } catch (System.Exception e) {
                Debug.Log (e.Message);
            }
        }
    }
}
