using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;

namespace PokeSockets
{
    /// <summary>
    /// TCP connection to the game server. Connecting and reading happen in the background; every
    /// event is queued and raised to gameEventHanlder on the main thread from Update. The server
    /// wraps each message as FF FF FF FF, a big-endian int32 length, then the message, and each
    /// message is raised as its own GAMEDATA byte[] without that wrapping.
    /// </summary>
    public class Socket : MonoBehaviour
    {
        public GameServerEventHandler gameEventHanlder;

        private TcpClient mClient;
        private bool mConnected = false;
        // Events of the current connection, in arrival order; also the lock for mClient.
        private Queue<KeyValuePair<GameServerEvent, object>> mEventQueue = new Queue<KeyValuePair<GameServerEvent, object>>();

        public bool isConnected
        {
            get { return mConnected; }
        }

        public virtual void RegisterDecoder()
        {
        }

        /// <summary>
        /// Starts connecting and returns at once; CONNECTED or ERROR_OPEN follows. A connection
        /// already open is closed silently first. registerDecoder installs the handler first:
        /// GameServer.sendNext calls RegisterDecoder itself and passes false.
        /// </summary>
        public void Connect(string host, int port, bool registerDecoder = true)
        {
            if (registerDecoder)
            {
                RegisterDecoder();
            }
            Close();
            TcpClient client = new TcpClient();
            lock (mEventQueue)
            {
                mClient = client;
            }
            Task.Run(() => Receive(client, host, port));
        }

        /// <summary>
        /// Writes the bytes as given (BinaryProtocol has framed them); a failed write raises COLSE.
        /// </summary>
        public void Send(byte[] data)
        {
            TcpClient client = mClient;
            try
            {
                client.GetStream().Write(data, 0, data.Length);
            }
            catch (Exception e)
            {
                Debug.Log("socket send error: " + e.Message);
                AddEvent(client, GameServerEvent.COLSE, null);
            }
        }

        /// <summary>
        /// Silent: raises no event, drops the events not yet raised, and may be called any time.
        /// </summary>
        public void Close()
        {
            TcpClient client;
            lock (mEventQueue)
            {
                client = mClient;
                mClient = null;
                mEventQueue.Clear();
            }
            mConnected = false;
            if (client != null)
            {
                client.Close();
            }
        }

        protected void Update()
        {
            while (true)
            {
                KeyValuePair<GameServerEvent, object> item;
                lock (mEventQueue)
                {
                    if (mEventQueue.Count == 0)
                    {
                        return;
                    }
                    item = mEventQueue.Dequeue();
                }
                if (item.Key == GameServerEvent.CONNECTED)
                {
                    mConnected = true;
                }
                else if (item.Key == GameServerEvent.COLSE || item.Key == GameServerEvent.ERROR_OPEN)
                {
                    Close();
                }
                if (gameEventHanlder != null)
                {
                    gameEventHanlder(item.Key, item.Value);
                }
            }
        }

        // Queues an event unless its connection has been closed or replaced meanwhile.
        private void AddEvent(TcpClient client, GameServerEvent e, object data)
        {
            lock (mEventQueue)
            {
                if (client != null && client == mClient)
                {
                    mEventQueue.Enqueue(new KeyValuePair<GameServerEvent, object>(e, data));
                }
            }
        }

        // Runs in the background: connects, then reads frames until the stream ends or fails.
        private async Task Receive(TcpClient client, string host, int port)
        {
            try
            {
                await client.ConnectAsync(host, port);
            }
            catch (Exception)
            {
                AddEvent(client, GameServerEvent.ERROR_OPEN, null);
                return;
            }
            AddEvent(client, GameServerEvent.CONNECTED, null);
            try
            {
                NetworkStream stream = client.GetStream();
                byte[] head = new byte[8];
                while (await ReadFully(stream, head))
                {
                    int len = GBinaryReader.ReadInt32(head, 4);
                    if (GBinaryReader.ReadInt32(head, 0) != -1 || len < 0)
                    {
                        break;
                    }
                    byte[] message = new byte[len];
                    if (!await ReadFully(stream, message))
                    {
                        break;
                    }
                    AddEvent(client, GameServerEvent.GAMEDATA, message);
                }
            }
            catch (Exception)
            {
            }
            AddEvent(client, GameServerEvent.COLSE, null);
        }

        // False when the stream ends before buff is full.
        private static async Task<bool> ReadFully(NetworkStream stream, byte[] buff)
        {
            int offset = 0;
            while (offset < buff.Length)
            {
                int n = await stream.ReadAsync(buff, offset, buff.Length - offset);
                if (n == 0)
                {
                    return false;
                }
                offset += n;
            }
            return true;
        }
    }
}
