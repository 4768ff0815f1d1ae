// Stands in for the game server's side of one client connection: frames in, replies and pushes out.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using PokeSockets;
using SoyEngine;

/// <summary>
/// Reads client frames (FF FF FF FF, int32 len, int32 flags, int16 msgId, body of len - 6 bytes)
/// and writes each message as FF FF FF FF, int32 length, then header 0, bodyLen, body (msgId,
/// errCode, struct) and the role's state bits (Replies.StateBits; left out for msgId 29). Replies
/// are written under the lock on the Replies.
/// </summary>
public class LobbyConnection
{
    private TcpClient mClient;
    private NetworkStream mStream;
    private LobbyServer mServer;
    private Replies mReplies;
    // Nothing is pushed before the first reply (the client creates its network modal with its first request).
    private bool mAnswered = false;

    /// <summary>The role logged in or created on this connection, null before.</summary>
    public StandInRole role;
    /// <summary>The device id of the last guest login, kept for CreateRole.</summary>
    public string devId = string.Empty;

    public LobbyConnection(TcpClient client, LobbyServer server, Replies replies)
    {
        mClient = client;
        mStream = client.GetStream();
        mServer = server;
        mReplies = replies;
    }

    public string ClientIp
    {
        get { return ((IPEndPoint)mClient.Client.RemoteEndPoint).Address.ToString(); }
    }

    /// <summary>The stand-in's own address on this connection (the room a PushRoomInfo names).</summary>
    public IPEndPoint ServerEndPoint
    {
        get { return (IPEndPoint)mClient.Client.LocalEndPoint; }
    }

    public void Run()
    {
        try
        {
            byte[] head = new byte[8];
            while (ReadFully(head))
            {
                int len = GBinaryReader.ReadInt32(head, 4);
                if (GBinaryReader.ReadInt32(head, 0) != -1 || len < 6)
                {
                    Console.WriteLine("tcp bad frame, closing");
                    break;
                }
                byte[] frame = new byte[len];
                if (!ReadFully(frame))
                {
                    break;
                }
                GBinaryReader reader = new GBinaryReader(frame);
                int flags = reader.ReadInt32(); // what the player has seen (Replies.Asked)
                int msgId = reader.ReadShort();
                byte[] body = reader.ReadBytes(len - 6);
                IRemoteSender request = mServer.DecodeRequest(msgId, body);
                Console.WriteLine("tcp <- " + msgId + " " + (request == null ? "(no request class)" : request.GetType().Name));
                lock (mReplies)
                {
                    try
                    {
                        mReplies.Asked(this, msgId, flags);
                        mReplies.Answer(this, msgId, request);
                    }
                    catch (IOException)
                    {
                        throw;
                    }
                    catch (Exception e)
                    {
                        // A reply all the same, so the client's network modal does not wait 20 s.
                        Console.WriteLine("tcp request " + msgId + " failed: " + e);
                        Reply(msgId, 1, null);
                    }
                }
            }
        }
        catch (IOException)
        {
        }
        catch (ObjectDisposedException)
        {
        }
        Console.WriteLine("tcp client closed");
        lock (mReplies)
        {
            mReplies.Offline(this);
        }
        mClient.Close();
    }

    /// <summary>The answer to the request just read; ids the client has no decoder for are never sent.</summary>
    public void Reply(int msgId, int errCode, IRemoteStruct back)
    {
        if (Write(msgId, errCode, back))
        {
            mAnswered = true;
        }
    }

    /// <summary>A message the client did not ask for; dropped until the first request is answered.</summary>
    public void Push(int msgId, int errCode, IRemoteStruct back)
    {
        if (!mAnswered)
        {
            Console.WriteLine("tcp push " + msgId + " dropped: no request answered yet");
            return;
        }
        Write(msgId, errCode, back);
    }

    private bool Write(int msgId, int errCode, IRemoteStruct back)
    {
        if (!RemoteDecoders.messageDic.ContainsKey(msgId))
        {
            Console.WriteLine("tcp -> " + msgId + " not sent: the client has no decoder for it");
            return false;
        }
        GBinaryWriter body = new GBinaryWriter();
        body.WriteShort(msgId);
        body.WriteShort(errCode);
        if (errCode == 0 && back != null)
        {
            BinaryProtocol.EncodeRemoteStruct(body, back);
        }
        GBinaryWriter message = new GBinaryWriter();
        message.WriteInt32(0);
        message.WriteInt32(body.buff.Count);
        message.WriteBytes(body.buff.ToArray());
        if (msgId != 29)
        {
            message.WriteInt32(mReplies.StateBits(this, msgId));
        }
        GBinaryWriter frame = new GBinaryWriter();
        frame.WriteUint(uint.MaxValue);
        frame.WriteInt32(message.buff.Count);
        frame.WriteBytes(message.buff.ToArray());
        byte[] data = frame.buff.ToArray();
        mStream.Write(data, 0, data.Length);
        Console.WriteLine("tcp -> " + msgId + " " + (back == null ? "" : back.GetType().Name) + (errCode == 0 ? "" : " error " + errCode));
        return true;
    }

    private bool ReadFully(byte[] buff)
    {
        int read = 0;
        while (read < buff.Length)
        {
            int n = mStream.Read(buff, read, buff.Length - read);
            if (n <= 0)
            {
                return false;
            }
            read += n;
        }
        return true;
    }
}
