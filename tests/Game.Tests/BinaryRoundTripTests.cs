/*
 * Writes an int, a short, a long and a UTF-8 string with GBinaryWriter, then reads them back in
 * the same order with GBinaryReader until no bytes remain.
 */
using PokeSockets;
using Xunit;

namespace Game.Tests
{
    public class BinaryRoundTripTests
    {
        [Fact]
        public void WriterAndReaderAgreeBigEndian()
        {
            GBinaryWriter writer = new GBinaryWriter();
            writer.WriteInt32(258);
            writer.WriteShort(-2);
            writer.WriteInt64(1L << 40);
            writer.WriteUTF8String("球球 ball");
            byte[] bytes = writer.buff.ToArray();
            // Big-endian: 258 is 0x00000102, giving 0, 0, 1, 2, and the short -2 is 0xFFFE.
            Assert.Equal(new byte[] { 0, 0, 1, 2, 0xFF, 0xFE }, bytes[0..6]);

            GBinaryReader reader = new GBinaryReader(bytes);
            Assert.Equal(258, reader.ReadInt32());
            Assert.Equal(-2, reader.ReadShort());
            Assert.Equal(1L << 40, reader.ReadLong());
            Assert.Equal("球球 ball", reader.ReadUTF8String());
            Assert.Equal(0, reader.available);
        }
    }
}
