using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("Game.Tests.GameLastOrderer", "Game.Tests")]

namespace Game.Tests
{
    /// <summary>
    /// The game booted once per test process, as example/ boots it, against the server stand-in
    /// started as its own process on free loopback ports. Job tests run in order on it.
    /// </summary>
    public class GameFixture : IDisposable
    {
        public Process server;
        public GameHost host;
        /// <summary>The stand-in's TCP port, for a second player (PeerClient).</summary>
        public int tcpPort;
        /// <summary>What the stand-in printed since it listens, one entry a line (lock it to read).</summary>
        public List<string> serverLines = new List<string>();

        public GameFixture()
        {
            Match ports;
            server = StartServer(out ports);
            // A boot that fails must not leave the stand-in running.
            try
            {
                // The stand-in logs every request; its pipe is drained so it never blocks.
                new System.Threading.Thread(() =>
                {
                    string line;
                    while ((line = server.StandardOutput.ReadLine()) != null)
                    {
                        lock (serverLines)
                        {
                            serverLines.Add(line);
                        }
                    }
                }) { IsBackground = true }.Start();

                // A device the stand-in has not seen: no saved account.
                PlayerPrefs.DeleteAll();
                host = new GameHost();
                tcpPort = int.Parse(ports.Groups[1].Value);
                host.Boot("http://127.0.0.1:" + ports.Groups[2].Value + "/res/");
            }
            catch
            {
                server.Kill(true);
                throw;
            }
        }

        /// <summary>
        /// The server stand-in started on free ports with the arguments given after them; ports
        /// holds the TCP and HTTP ports it took. Its output is left to the caller to drain.
        /// </summary>
        public static Process StartServer(out Match ports, params string[] args)
        {
            ProcessStartInfo info = new ProcessStartInfo("dotnet");
            info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "ServerStandIn.dll"));
            info.ArgumentList.Add("0");
            info.ArgumentList.Add("0");
            foreach (string arg in args)
            {
                info.ArgumentList.Add(arg);
            }
            info.RedirectStandardOutput = true;
            // A line "drop" written here closes the stand-in's client connections.
            info.RedirectStandardInput = true;
            info.UseShellExecute = false;
            Process server = Process.Start(info);
            ports = null;
            while (ports == null || !ports.Success)
            {
                string line = server.StandardOutput.ReadLine();
                if (line == null)
                {
                    throw new InvalidOperationException("the server stand-in stopped before listening");
                }
                ports = Regex.Match(line, @"^ServerStandIn tcp 127\.0\.0\.1:(\d+) http 127\.0\.0\.1:(\d+)");
            }
            return server;
        }

        public void Dispose()
        {
            if (!server.HasExited)
            {
                server.Kill(true);
            }
            server.Dispose();
        }
    }

    /// <summary>
    /// The booted game keeps running in every frame a test runs, so the rule tests, which drive
    /// frames of their own, run before it boots.
    /// </summary>
    public class GameLastOrderer : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections)
        {
            return collections.OrderBy(c => c.DisplayName == "Game" ? 1 : 0);
        }
    }

    /// <summary>
    /// Job tests run in the order of their method names.
    /// </summary>
    public class ByNameOrderer : Xunit.Sdk.ITestCaseOrderer
    {
        public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases) where TTestCase : ITestCase
        {
            return testCases.OrderBy(t => t.TestMethod.Method.Name, StringComparer.Ordinal);
        }
    }

    [CollectionDefinition("Game")]
    public class GameCollection : ICollectionFixture<GameFixture>
    {
    }
}
