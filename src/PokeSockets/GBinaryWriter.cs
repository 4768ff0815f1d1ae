/*
 * Appends big-endian bytes to a growing byte list. Callers read the result through buff, using
 * buff.Count for the length and ToArray for the packet.
 */
using System.Collections.Generic;
using System.Text;

namespace PokeSockets
{
    public class GBinaryWriter
    {
        public List<byte> buff;

        public GBinaryWriter()
        {
            buff = new List<byte>();
        }

        private static uint[] IntToByteClear = new uint[] { 0xFFu, 0xFF00u, 0xFF0000u, 0xFF000000u };
        private static ulong[] LongToByteClear = new ulong[] { 0xFFul, 0xFF00ul, 0xFF0000ul, 0xFF000000ul, 0xFF00000000ul, 0xFF0000000000ul, 0xFF000000000000ul, 0xFF00000000000000ul };

        public void WriteByte(byte value)
        {
            buff.Add(value);
        }

        public void WriteBytes(byte[] value)
        {
            for (int i = 0; i < value.Length; i++)
            {
                WriteByte(value[i]);
            }
        }

        public void WriteUint(uint value)
        {
            for (int i = 3; i >= 0; i--)
            {
                // Counts i down from 3, so the most significant byte goes first: 0x01020304 writes
                // 01 02 03 04.
                byte b = (byte)((value & IntToByteClear[i]) >> i * 8);
                WriteByte(b);
            }
        }

        public void WriteInt32(int value)
        {
            for (int i = 3; i >= 0; i--)
            {
                // An int masked with a uint widens to long, so -2 writes FF FF FF FE.
                byte b = (byte)((value & IntToByteClear[i]) >> i * 8);
                WriteByte(b);
            }
        }

        public void WriteInt64(long value)
        {
            for (int i = 7; i >= 0; i--)
            {
                // The shift keeps the sign and the cast keeps only the low byte, giving 8 bytes
                // with the most significant first.
                byte b = (byte)(value >> i * 8);
                WriteByte(b);
            }
        }

        public void WriteShort(int value)
        {
            // Only the low 16 bits are written: 70000 (0x11170) writes 11 70, which reads back as
            // 4464.
            byte b = (byte)((value & IntToByteClear[1]) >> 8);
            WriteByte(b);
            b = (byte)(value & IntToByteClear[0]);
            WriteByte(b);
        }

        public void WriteUTF8String(string value)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            // The prefix counts UTF-8 bytes, not characters: "é" writes a length of 2.
            WriteShort(bytes.Length);
            WriteBytes(bytes);
        }
    }
}
