/*
 * Encodes two requests with BinaryProtocol.EncodeRemoteMessage and reads them back one field at a
 * time with GBinaryReader. This pins the byte layout of a request frame.
 */
using System.Collections.Generic;
using PokeSockets;
using Xunit;

namespace Game.Tests
{
    public class RequestFrameTests
    {
        // Checks marker and len = body + 6 against the whole frame, reads the flags and returns
        // the reader at the msgId.
        private static GBinaryReader Open(byte[] frame)
        {
            GBinaryReader reader = new GBinaryReader(frame);
            Assert.Equal(-1, reader.ReadInt32());
            // The length covers everything after the first eight bytes: flags (4), msgId (2) and
            // the body, which is where body + 6 comes from.
            Assert.Equal(frame.Length - 8, reader.ReadInt32());
            Assert.Equal(0, reader.ReadInt32());
            return reader;
        }

        [Fact]
        public void RequestIsFramedFieldByField()
        {
            List<StItemInfo> items = new List<StItemInfo> { new StItemInfo(3, 4), new StItemInfo(5, 6) };
            GBinaryReader reader = Open(BinaryProtocol.EncodeRemoteMessage(new C2GSGuideDonateAsk(7, items)));
            Assert.Equal(822, reader.ReadShort());
            Assert.Equal(7, reader.ReadInt32());
            // A list is written as a short count, 2 here, followed by each item's two int32 fields
            // in order.
            Assert.Equal(2, reader.ReadShort());
            Assert.Equal(new[] { 3, 4, 5, 6 }, new[] { reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32() });
            // An available count of 0 shows that nothing follows the last field.
            Assert.Equal(0, reader.available);

            reader = Open(BinaryProtocol.EncodeRemoteMessage(new C2GSCreateTeamAsk("球队", "hi", 2)));
            Assert.Equal(14, reader.ReadShort());
            Assert.Equal("球队", reader.ReadUTF8String());
            Assert.Equal("hi", reader.ReadUTF8String());
            Assert.Equal(2, reader.ReadInt32());
            Assert.Equal(0, reader.available);
        }
    }
}
