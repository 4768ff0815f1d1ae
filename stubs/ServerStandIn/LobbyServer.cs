// Stands in for the game server's lobby: accepts the client's TCP connections and decodes its requests.
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using PokeSockets;
using SoyEngine;

/// <summary>
/// Finds the game's own request class for every msgId (each IRemoteSender in the Game assembly)
/// and runs one connection at a time on its own thread; a reconnect simply makes a new one.
/// </summary>
public class LobbyServer
{
    private TcpListener mListener;
    private Replies mReplies;
    private Dictionary<int, Type> mRequestTypes = new Dictionary<int, Type>();
    // The clients accepted since the last DropAll.
    private List<TcpClient> mClients = new List<TcpClient>();

    public LobbyServer(TcpListener listener, Replies replies)
    {
        mListener = listener;
        mReplies = replies;
        FindRequestTypes();
    }

    public void AcceptLoop()
    {
        while (true)
        {
            TcpClient client = mListener.AcceptTcpClient();
            Console.WriteLine("tcp client connected " + client.Client.RemoteEndPoint);
            lock (mClients)
            {
                mClients.Add(client);
            }
            LobbyConnection connection = new LobbyConnection(client, this, mReplies);
            new Thread(connection.Run) { IsBackground = true }.Start();
        }
    }

    /// <summary>
    /// Closes every client connection, as a network loss would: each client sees its connection end.
    /// </summary>
    public void DropAll()
    {
        lock (mClients)
        {
            foreach (TcpClient client in mClients)
            {
                client.Close();
            }
            Console.WriteLine("tcp dropped " + mClients.Count + " client connections");
            mClients.Clear();
        }
    }

    /// <summary>
    /// A fresh request of the class for msgId, filled from body with BinaryProtocol; null when the
    /// game has no request class for it. A body that does not decode gives type-default values.
    /// </summary>
    public IRemoteSender DecodeRequest(int msgId, byte[] body)
    {
        Type type;
        if (!mRequestTypes.TryGetValue(msgId, out type))
        {
            return null;
        }
        IRemoteSender request = (IRemoteSender)Activator.CreateInstance(type);
        try
        {
            BinaryProtocol.DecodeRemoteStruct(new GBinaryReader(body), request);
        }
        catch (Exception e)
        {
            Console.WriteLine("tcp request " + msgId + " " + type.Name + " does not decode: " + e.Message);
            request = (IRemoteSender)Activator.CreateInstance(type);
            StructValues.FillDefaults(request);
        }
        return request;
    }

    private void FindRequestTypes()
    {
        Type[] types;
        try
        {
            types = typeof(BinaryProtocol).Assembly.GetTypes();
        }
        catch (ReflectionTypeLoadException e)
        {
            types = e.Types;
        }
        foreach (Type type in types)
        {
            if (type == null || type.IsAbstract || type.IsInterface || !typeof(IRemoteSender).IsAssignableFrom(type)
                || type.GetConstructor(Type.EmptyTypes) == null)
            {
                continue;
            }
            int msgId = ((IRemoteSender)Activator.CreateInstance(type)).msgId;
            Type known;
            // Two request classes share an id (827): keep the one named after that id's reply.
            if (mRequestTypes.TryGetValue(msgId, out known) && NamedAfterReply(known, msgId))
            {
                continue;
            }
            mRequestTypes[msgId] = type;
        }
    }

    // C2GSGetOtherRoleTeamInfoAsk for GS2CGetOtherRoleTeamInfoBack.
    private static bool NamedAfterReply(Type request, int msgId)
    {
        IRemoteMessage decoder;
        if (!RemoteDecoders.messageDic.TryGetValue(msgId, out decoder))
        {
            return false;
        }
        string name = request.Name.Substring(4);
        if (name.EndsWith("Ask"))
        {
            name = name.Substring(0, name.Length - 3);
        }
        return decoder.CreatMsgStruct().GetType().Name.StartsWith("GS2C" + name);
    }
}
