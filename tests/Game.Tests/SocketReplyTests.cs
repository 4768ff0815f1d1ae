/*
 * Puts a GameServer component on a real loopback TCP connection. The constructor connects the
 * server to a listener and keeps the accepted socket as peer; tests write reply frames through
 * peer and read the client's request frames from it. RunUntil and Requests call
 * PlayerLoop.RunFrame so the component's frame updates run. A NoticeLog on the facade collects the
 * picture, role and state notices in order, and Pics and States pull the values out of it. Dispose
 * takes the log off, closes both ends and stops the listener.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Ionic.Zlib;
using PokeSockets;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Replies written by a loopback server in the wire framing (FF FF FF FF, length, message),
    // split by Socket and turned by GameServer into notices.
    public class SocketReplyTests : IDisposable
    {
        private const string PicNotice = "remote_notice_ChangePicBack";
        private const string RoleNotice = "remote_notice_RefreshRoleInfoBack";
        private const string StateNotice = "game_playerinfo_state_change";

        /// <summary>
        /// Port 0 lets the system choose a free port, which the constructor reads back from
        /// LocalEndpoint.
        /// </summary>
        private TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private NoticeLog log = new NoticeLog(PicNotice, RoleNotice, StateNotice);
        private GameServer server;
        private TcpClient peer;

        public SocketReplyTests()
        {
            Common.facade = AppFacade.Instance();
            Common.facade.RegisterResponder(log);
            listener.Start();
            server = new GameObject("GameServer").AddComponent<GameServer>();
            server.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            // AcceptTcpClient blocks until the connection arrives. Only after that is the server's
            // isConnected waited for, by running frames.
            peer = listener.AcceptTcpClient();
            RunUntil(() => server.isConnected);
        }

        public void Dispose()
        {
            Common.facade.RemoveResponder(log);
            server.Close();
            UnityEngine.Object.Destroy(server.gameObject);
            peer.Close();
            listener.Stop();
        }

        private static void RunUntil(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // The loop stops after 5000 ms; the final Assert then fails the test if the condition
            // is still false.
            while (!done() && watch.ElapsedMilliseconds < 5000)
            {
                PlayerLoop.RunFrame();
                Thread.Sleep(5);
            }
            Assert.True(done());
        }

        // header (bit 1: gzip), bodyLen, body = msgId errCode(0) struct, then the state unless null.
        private static byte[] Frame(int msgId, byte[] structBytes, bool compress, int? state)
        {
            GBinaryWriter body = new GBinaryWriter();
            body.WriteShort(msgId);
            body.WriteShort(0);
            body.WriteBytes(structBytes);
            // Only the body is compressed. The header and body length before it stay plain, and
            // the header value 2 sets bit 1 to mark the compression.
            byte[] bodyBytes = compress ? GZipStream.CompressBuffer(body.buff.ToArray()) : body.buff.ToArray();
            GBinaryWriter message = new GBinaryWriter();
            message.WriteInt32(compress ? 2 : 0);
            message.WriteInt32(bodyBytes.Length);
            message.WriteBytes(bodyBytes);
            if (state != null)
            {
                message.WriteInt32(state.Value);
            }
            GBinaryWriter wire = new GBinaryWriter();
            // uint.MaxValue writes the four FF bytes of the marker; the length that follows counts
            // only the message after it.
            wire.WriteUint(uint.MaxValue);
            wire.WriteInt32(message.buff.Count);
            wire.WriteBytes(message.buff.ToArray());
            return wire.buff.ToArray();
        }

        private static byte[] PicFrame(int picId, bool compress = false)
        {
            byte[] picStruct = BinaryProtocol.EncodeRemoteStruct(new GBinaryWriter(), new GS2CChangePicBack(picId)).buff.ToArray();
            // Uses msgId 8 with a state of picId times 10, so picture 4 comes with state 40 and
            // States can be matched to Pics.
            return Frame(8, picStruct, compress, picId * 10);
        }

        private void Write(byte[] bytes)
        {
            peer.GetStream().Write(bytes, 0, bytes.Length);
        }

        // The picIds of the ChangePicBack notices, and the states of the state notices, in order.
        private int[] Pics()
        {
            return log.notes.Where(n => n.Type == PicNotice)
                .Select(n => ((GS2CChangePicBack)((RemoteMessageVO)n.Body).MsgData).picId).ToArray();
        }

        private int[] States()
        {
            return log.notes.Where(n => n.Type == StateNotice).Select(n => (int)n.Body).ToArray();
        }

        [Fact]
        public void TwoMessagesInOneWriteAreTwoNotices()
        {
            Write(PicFrame(1).Concat(PicFrame(2)).ToArray());
            RunUntil(() => Pics().Length == 2);
            Assert.Equal(new[] { 1, 2 }, Pics());
            Assert.Equal(new[] { 10, 20 }, States());
        }

        [Fact]
        public void MessageSplitAcrossWritesIsJoined()
        {
            byte[] frame = PicFrame(3);
            // Ten bytes cover the marker, the length and two bytes of the message, so no whole
            // message has arrived yet.
            Write(frame.Take(10).ToArray());
            for (int i = 0; i < 5; i++)
            {
                PlayerLoop.RunFrame();
                Thread.Sleep(10);
            }
            Assert.Empty(log.notes);
            Write(frame.Skip(10).ToArray());
            RunUntil(() => Pics().Length == 1);
            Assert.Equal(new[] { 3 }, Pics());
        }

        [Fact]
        public void CompressedBodyIsInflated()
        {
            Write(PicFrame(4, true));
            RunUntil(() => Pics().Length == 1);
            Assert.Equal(new[] { 4 }, Pics());
            Assert.Equal(new[] { 40 }, States());
        }

        [Fact]
        public void RefreshRoleInfoCarriesNoState()
        {
            // Zero bytes read as 0, "" and empty lists for every field of the role info.
            Write(Frame(29, new byte[1024], false, null).Concat(PicFrame(5)).ToArray());
            RunUntil(() => Pics().Length == 1);
            // The only state, 50, belongs to the picture frame, and its state notice comes before
            // its ChangePicBack notice. The role frame adds no state notice.
            Assert.Equal(new[] { RoleNotice, StateNotice, PicNotice }, log.notes.Select(n => n.Type).ToArray());
            Assert.IsType<GS2CRefreshRoleInfoBack>(((RemoteMessageVO)log.notes[0].Body).MsgData);
            Assert.Equal(new[] { 50 }, States());
        }

        [Fact]
        public void MessageWithNoDecoderKeepsItsStateInPlace()
        {
            Write(Frame(3999, new byte[] { 0, 0, 0, 9 }, false, 77).Concat(PicFrame(6)).ToArray());
            RunUntil(() => Pics().Length == 1);
            // Message 3999 gives no notice of its own, yet its trailing 77 is still read as a
            // state. The picture frame after it is then read from the right place, giving state
            // 60.
            Assert.Equal(new[] { 77, 60 }, States());
        }

        // The msgIds of the request frames the client has written so far (marker, length, flags,
        // msgId, body), after a few frames for anything still on its way.
        private int[] Requests()
        {
            for (int i = 0; i < 10; i++)
            {
                PlayerLoop.RunFrame();
                Thread.Sleep(10);
            }
            // Takes only the bytes already buffered, which is why frames are run first.
            byte[] bytes = new byte[peer.Available];
            peer.GetStream().ReadExactly(bytes);
            GBinaryReader reader = new GBinaryReader(bytes);
            System.Collections.Generic.List<int> ids = new System.Collections.Generic.List<int>();
            while (reader.available > 0)
            {
                reader.ReadInt32();
                int len = reader.ReadInt32();
                reader.ReadInt32();
                ids.Add(reader.ReadShort());
                // The length counts the flags, msgId and body, and six of those bytes are already
                // read, so this moves to the next frame's marker.
                reader.position += len - 6;
            }
            return ids.ToArray();
        }

        [Fact]
        public void QueueSendsOneRequestPerReplyAndDropsARepeatedId()
        {
            // SendMsg queues its requests: only the first one goes out until its reply comes back.
            server.SendMsg(new C2GSChangePicAsk(1));
            server.SendMsg(new C2GSRoleInfoAsk());
            server.SendMsg(new C2GSRoleInfoAsk());
            Assert.Equal(new[] { 8 }, Requests());
            Write(PicFrame(1));
            RunUntil(() => Pics().Length == 1);
            Assert.Equal(new[] { 5 }, Requests());
            // Replies to 5 with state 0; once this reply is handled, isSending turns false.
            Write(Frame(5, new byte[1024], false, 0));
            RunUntil(() => !server.isSending);
            // Nothing follows the reply to 5, because the second role-info request had the same id
            // and was dropped from the queue.
            Assert.Empty(Requests());
        }

        // An error reply (header bit 0, no body) shows error 1's tip and sends the next request.
        [Fact]
        public void ErrorReplySendsTheNextQueuedRequest()
        {
            System.Collections.Generic.Dictionary<System.Reflection.FieldInfo, object> common = RuleFacade.KeepCommon();
            GameObject root = new GameObject("UIRoot");
            bool hadText = StaticDataModel.errorCodeVODic.ContainsKey(1);
            try
            {
                Common.res = root.AddComponent<AssetsManager>();
                Common.ui = root.AddComponent<UIManager>();
                if (!hadText)
                {
                    // Error 1 needs a text for its tip. One is added only if the table lacks it,
                    // and it is removed again in finally.
                    StaticDataModel.errorCodeVODic[1] = "error 1";
                }
                server.SendMsg(new C2GSChangePicAsk(1));
                server.SendMsg(new C2GSRoleInfoAsk());
                Assert.Equal(new[] { 8 }, Requests());
                // An error reply consists of the marker, a length of 4, and then only a header of
                // 1 (bit 0 set), with no body length and no body.
                GBinaryWriter wire = new GBinaryWriter();
                wire.WriteUint(uint.MaxValue);
                wire.WriteInt32(4);
                wire.WriteInt32(1);
                Write(wire.buff.ToArray());
                // The next queued request is written once the error reply is handled, and waiting
                // for bytes on peer shows that it was.
                RunUntil(() => peer.Available > 0);
                Assert.Equal(new[] { 5 }, Requests());
            }
            finally
            {
                if (!hadText)
                {
                    StaticDataModel.errorCodeVODic.Remove(1);
                }
                RuleFacade.PutBackCommon(common);
                UnityEngine.Object.Destroy(root);
            }
        }
    }
}
