/*
 * Checks that Common.getCurrentServerTime keeps millisecond precision after a sync, then puts both
 * static clocks back so later tests see them unchanged.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class CommonTests
    {
        // Synced to a current epoch time, the server time still counts single milliseconds.
        [Fact]
        public void ServerTimeKeepsItsMilliseconds()
        {
            long server = Common.severTime, client = Common.lastClientTime;
            try
            {
                Common.severTime = 1700000000001;
                // The client mark is taken now, in milliseconds, so almost no time has passed
                // since the sync.
                Common.lastClientTime = System.Convert.ToInt64(Time.realtimeSinceStartup * 1000);
                double now = Common.getCurrentServerTime();
                // The trailing 1 must survive, so the result lies between the synced value and one
                // second after it.
                Assert.InRange(now, 1700000000001, 1700000001000);
            }
            finally
            {
                Common.severTime = server;
                Common.lastClientTime = client;
            }
        }
    }
}
