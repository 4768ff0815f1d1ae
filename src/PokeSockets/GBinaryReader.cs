/*
 * Reads big-endian integers, length-prefixed UTF-8 strings and gzip data from a byte array,
 * advancing position after each read. Reads past the end fail only through array indexing.
 */
using System.IO;
using System.Text;
using Ionic.Zlib;

namespace PokeSockets
{
    public class GBinaryReader
    {
        public byte[] buff;
        public int position;

        public GBinaryReader(byte[] buff)
        {
            this.buff = buff;
            position = 0;
        }

        public int available
        {
            get
            {
                return buff.Length - position;
            }
        }

        /// <summary>
        /// Does not move any position. For example, the bytes 00 00 01 02 give 258.
        /// </summary>
        public static int ReadInt32(byte[] buff, int offset)
        {
            int value = 0;
            for (int i = 0; i < 4; i++)
            {
                // The first byte is shifted into the sign bit, so FF FF FF FE gives -2.
                value |= buff[i + offset] << (8 * (4 - i - 1));
            }
            return value;
        }

        public long ReadLong()
        {
            long value = 0L;
            for (int i = 0; i < 8; i++)
            {
                value |= (long)buff[i + position] << (8 * (8 - i - 1));
            }
            position += 8;
            return value;
        }

        public int ReadInt32()
        {
            int value = ReadInt32(buff, position);
            position += 4;
            return value;
        }

        public byte[] ReadBytes(int len)
        {
            byte[] bytes = new byte[len];
            for (int i = 0; i < len; i++)
            {
                bytes[i] = ReadByte();
            }
            return bytes;
        }

        public byte ReadByte()
        {
            byte value = buff[position];
            position++;
            return value;
        }

        public short ReadShort()
        {
            // Signed: FF FE gives -2, and 01 00 gives 256.
            short value = (short)(buff[position] << 8 | buff[position + 1]);
            position += 2;
            return value;
        }

        public string ReadString(int len)
        {
            byte[] bytes = new byte[len];
            for (int i = 0; i < len; i++)
            {
                bytes[i] = buff[i + position];
            }
            position += len;
            return Encoding.UTF8.GetString(bytes, 0, bytes.Length);
        }

        public string ReadUTF8String()
        {
            // The 2-byte length is signed, so the string can be at most 32767 bytes.
            int len = ReadShort();
            return ReadString(len);
        }

        public string ReadZipString(int len)
        {
            byte[] bytes = new byte[len];
            for (int i = 0; i < len; i++)
            {
                bytes[i] = buff[i + position];
            }
            position += len;
            return Decompress(bytes);
        }

        private static string Decompress(byte[] zippedData)
        {
            MemoryStream ms = new MemoryStream(zippedData);
            GZipStream zip = new GZipStream(ms, CompressionMode.Decompress);
            return new StreamReader(zip, Encoding.UTF8).ReadToEnd();
        }

        public byte[] readGzipBytesDecompress(int len)
        {
            // ReadBytes advances position by len before the buffer is decompressed.
            return GZipStream.UncompressBuffer(ReadBytes(len));
        }
    }
}
