// Stands in for the game server's voice server: a UDP relay of speech among the roles of a team room.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using PokeSockets;

/// <summary>
/// Reads each datagram as the game's MicInfo does (opCode, role id, int, the rest). opCode 2
/// registers the role at the address it sends from (the int is its room, the rest its team), 3
/// unregisters it, 1 is a piece of its speech, sent on as it came to the other roles registered in
/// its room and team who have not blocked it. Every datagram read is printed.
/// </summary>
public class VoiceRelay
{
    private UdpClient mUdp;
    private Dictionary<long, IPEndPoint> mAddrs = new Dictionary<long, IPEndPoint>();
    // "room/team" of each registered role.
    private Dictionary<long, string> mGroups = new Dictionary<long, string>();
    // "hearer/speaker" for each speaker a role has blocked.
    private HashSet<string> mBlocked = new HashSet<string>();

    /// <summary>The relay's own address, which BeginPlayBack names.</summary>
    public IPEndPoint address;

    public VoiceRelay()
    {
        mUdp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        address = (IPEndPoint)mUdp.Client.LocalEndPoint;
        new Thread(ReceiveLoop) { IsBackground = true }.Start();
    }

    private void ReceiveLoop()
    {
        while (true)
        {
            IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
            byte[] data;
            MicInfo info;
            try
            {
                data = mUdp.Receive(ref from);
                info = MicInfo.parse(new GBinaryReader(data));
            }
            catch (Exception e)
            {
                // A client's socket closing is reported on the next read (connection reset); a
                // short datagram does not parse.
                Console.WriteLine("udp read failed: " + e.Message);
                continue;
            }
            switch (info.opCode)
            {
                case 1:
                    Console.WriteLine("udp <- voice role " + info.PlayerID + " offset " + info.offset + " bytes " + info.Datas.Length + " relayed to " + Relay(info.PlayerID, data));
                    break;
                case 2:
                    int teamId = GBinaryReader.ReadInt32(info.Datas, 0);
                    mAddrs[info.PlayerID] = from;
                    mGroups[info.PlayerID] = info.offset + "/" + teamId;
                    Console.WriteLine("udp <- register role " + info.PlayerID + " room " + info.offset + " team " + teamId);
                    break;
                case 3:
                    mAddrs.Remove(info.PlayerID);
                    mGroups.Remove(info.PlayerID);
                    Console.WriteLine("udp <- unregister role " + info.PlayerID);
                    break;
            }
        }
    }

    /// <summary>The hearer blocks the speaker (2505), or hears it again.</summary>
    public void Block(long hearer, long speaker, bool block)
    {
        lock (mBlocked)
        {
            if (block)
            {
                mBlocked.Add(hearer + "/" + speaker);
            }
            else
            {
                mBlocked.Remove(hearer + "/" + speaker);
            }
        }
    }

    private bool Blocked(long hearer, long speaker)
    {
        lock (mBlocked)
        {
            return mBlocked.Contains(hearer + "/" + speaker);
        }
    }

    /// <summary>Sends the datagram to the other roles of the speaker's room and team; how many.</summary>
    private int Relay(long speaker, byte[] data)
    {
        string group;
        if (!mGroups.TryGetValue(speaker, out group))
        {
            return 0;
        }
        int count = 0;
        foreach (KeyValuePair<long, string> other in mGroups)
        {
            if (other.Key != speaker && other.Value == group && !Blocked(other.Key, speaker))
            {
                mUdp.Send(data, data.Length, mAddrs[other.Key]);
                count++;
            }
        }
        return count;
    }
}
