// Stands in for the game server: starts the resource host (HTTP) and the lobby (TCP) on 127.0.0.1.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// dotnet run --project stubs/ServerStandIn -- &lt;tcpPort&gt; &lt;httpPort&gt; [patchFolder] [--ver a.b.c.d [--optional | --no-download]]
/// A port of 0 picks a free one; the line printed once both listen names the ports taken.
/// A line "drop" on standard input closes the client connections; a line "notice" posts the
/// system notice anew, as the game master would.
/// </summary>
public class ServerStandIn
{
    public static int Main(string[] args)
    {
        int tcpPort = -1;
        int httpPort = -1;
        string patchFolder = null;
        string version = null;
        int forceUpdate = 1;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--ver" && i + 1 < args.Length)
            {
                version = args[++i];
            }
            else if (args[i] == "--optional")
            {
                forceUpdate = 2;
            }
            else if (args[i] == "--no-download")
            {
                forceUpdate = 0;
            }
            else if (tcpPort < 0)
            {
                tcpPort = int.Parse(args[i]);
            }
            else if (httpPort < 0)
            {
                httpPort = int.Parse(args[i]);
            }
            else
            {
                patchFolder = args[i];
            }
        }
        if (tcpPort < 0 || httpPort < 0)
        {
            Console.Error.WriteLine("usage: ServerStandIn <tcpPort> <httpPort> [patchFolder] [--ver a.b.c.d [--optional | --no-download]]");
            return 2;
        }

        TcpListener tcp = new TcpListener(IPAddress.Loopback, tcpPort);
        tcp.Start();
        tcpPort = ((IPEndPoint)tcp.LocalEndpoint).Port;

        if (httpPort == 0)
        {
            // HttpListener cannot bind port 0, so a free port is found first.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            httpPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
        }
        ResHttpServer http = new ResHttpServer(httpPort, tcpPort, patchFolder, version, forceUpdate);
        http.Start();

        Replies replies = new Replies();
        replies.inviteHost = "http://127.0.0.1:" + httpPort + "/";
        LobbyServer lobby = new LobbyServer(tcp, replies);
        new Thread(lobby.AcceptLoop) { IsBackground = true }.Start();

        Console.WriteLine("ServerStandIn tcp 127.0.0.1:" + tcpPort + " http 127.0.0.1:" + httpPort);
        // A line "drop" on standard input closes every client connection, as a network loss would;
        // "notice" flags the system notice to every role until it asks for it.
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line == "drop")
            {
                lobby.DropAll();
            }
            else if (line == "notice")
            {
                replies.PostSystemNotice();
            }
        }
        Thread.Sleep(Timeout.Infinite);
        return 0;
    }
}
