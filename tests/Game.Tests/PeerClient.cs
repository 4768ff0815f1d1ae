using System;
using System.Net.Sockets;
using PokeSockets;
using SoyEngine;

namespace Game.Tests
{
    /// <summary>
    /// A second player as a plain protocol client of the server stand-in: requests framed with the
    /// game's own BinaryProtocol, replies read as GameServer reads them (FF FF FF FF, length,
    /// header, body length, body, state). Pushes that come while it waits for a reply are passed over.
    /// </summary>
    public class PeerClient : IDisposable
    {
        private TcpClient mClient;
        private NetworkStream mStream;

        /// <summary>The role made by CreateRole.</summary>
        public long roleId;

        public PeerClient(int tcpPort)
        {
            mClient = new TcpClient("127.0.0.1", tcpPort);
            mStream = mClient.GetStream();
            mStream.ReadTimeout = 10000;
        }

        /// <summary>Logs in as a device the stand-in has not seen and makes the role nickname, as LoginWin does.</summary>
        public void CreateRole(string nickname)
        {
            string devId = "peer-" + Guid.NewGuid().ToString("N");
            Ask(new C2GSLoginAsk(devId, string.Empty, 0));
            Ask(new C2GSGetNicknameAsk());
            Ask(new C2GSCreateRoleAsk(string.Empty, string.Empty, nickname, 0, devId, "android", string.Empty));
            roleId = ((GS2CRoleInfoBack)Ask(new C2GSRoleInfoAsk())).role.roleid;
        }

        /// <summary>Sends the request and returns its reply's struct; an error reply fails.</summary>
        public IRemoteStruct Ask(IRemoteSender request)
        {
            Send(request);
            return Wait(request.msgId);
        }

        /// <summary>Sends the request without waiting (BeginPlay and a quit in battle are answered by pushes).</summary>
        public void Send(IRemoteSender request)
        {
            byte[] frame = BinaryProtocol.EncodeRemoteMessage(request);
            mStream.Write(frame, 0, frame.Length);
        }

        /// <summary>The struct of the next message msgId, reply or push, passing over the others; an error fails.</summary>
        public IRemoteStruct Wait(int msgId)
        {
            while (true)
            {
                byte[] head = ReadFully(8);
                byte[] message = ReadFully(GBinaryReader.ReadInt32(head, 4));
                GBinaryReader reader = new GBinaryReader(message);
                int header = reader.ReadInt32();
                RemoteMessageVO vo = BinaryProtocol.DecodeRemoteMessage(reader, reader.ReadInt32(), MyTools.BitFieldValue(header, 1) == 1);
                if (vo.MsgId != msgId)
                {
                    continue;
                }
                if (vo.ErrorCode != 0)
                {
                    throw new InvalidOperationException("reply " + vo.MsgId + " error " + vo.ErrorCode);
                }
                return vo.MsgData;
            }
        }

        private byte[] ReadFully(int count)
        {
            byte[] buff = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = mStream.Read(buff, read, count - read);
                if (n <= 0)
                {
                    throw new InvalidOperationException("the stand-in closed the connection");
                }
                read += n;
            }
            return buff;
        }

        public void Dispose()
        {
            mClient.Close();
        }
    }
}
