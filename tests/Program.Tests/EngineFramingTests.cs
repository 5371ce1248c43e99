using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ByteStreaming;
using ESBasic.Loggers;
using ESFramework;
using ESFramework.Core;
using ESFramework.Engine.Tcp.Passive;
using ESPlus.Application.Basic;
using ESPlus.Application.Basic.Server;
using ESPlus.Application.CustomizeInfo;
using LoggerBinding;
using PacketContract;
using Xunit;

namespace Program.Tests
{
    // The engine's message framing: what the client engine writes (its contract serializer and
    // TCP channel) is what the server side's decoders (the datagram FrameDecoder and the TCP
    // listener's ConnectionSession) read back, and the listener's frame rules.
    public class EngineFramingTests
    {
        [Fact]
        public void ALogonContractFromTheClientSerializerIsReadBackByTheServerDecoder()
        {
            BasicMessageTypeRoom room = new BasicMessageTypeRoom();
            room.Initialize();
            // As BasicOutterClient.Logon builds it and TcpChannelBase.TryOpen writes it.
            Serialization4.ContractSerializer client = new Serialization4.ContractSerializer();
            byte[] bytes = client.BindChannel222<ReqLogonContract>("u1", room.Logon, new ReqLogonContract("pw", "token", "10.0.0.1:4530")).ToStream();

            Serialization4.ContractSerializer server = new Serialization4.ContractSerializer();
            IPEndPoint from = new IPEndPoint(IPAddress.Loopback, 4000);
            Connections.PeerConnection decoded = new Framing.FrameDecoder(server, 65536, "").HandleDatagram(from, bytes);
            Assert.Equal(MessageInvalidType.Valid, decoded.InvalidType);
            ReceivedMessage message = (ReceivedMessage)decoded.Channel;
            Assert.Equal("u1", message.Header.UserID);
            Assert.Equal(room.Logon, message.Header.MessageType);
            Assert.Equal(bytes.Length, message.GetLength());
            Assert.Equal(from, message.GetRemoteEndPoint());
            ReqLogonContract body = server.CreateChannel<ReqLogonContract>(message);
            Assert.Equal(new[] { "pw", "token", "10.0.0.1:4530" }, new[] { body.Password, body.SystemToken, body.Key });
        }

        [Fact]
        public void ALogonTravelsOverLoopbackFromTheClientChannelToTheServerListenerAndBack()
        {
            EngineParts parts = new EngineParts(new EmptyBasicHandler(), new EmptyCustomizeHandler(), 0);
            using (Loopback link = new Loopback(parts.Serializer, 1024 * 1024, m => parts.Basic.ProcessMessage(m)))
            {
                Serialization4.ContractSerializer client = new Serialization4.ContractSerializer();
                link.Client.TryOpen(client.BindChannel222<ReqLogonContract>("u1", parts.BasicRoom.Logon, new ReqLogonContract("pw", "tk", null)), false, ActionTypeOnChannelIsBusy.Continue);

                Assert.True(ServerTestSupport.WaitFor(() => link.ClientGot.Count == 1));
                ReceivedMessage request = (ReceivedMessage)link.ServerGot[0];
                Assert.Equal(parts.BasicRoom.Logon, request.Header.MessageType);
                Assert.Equal("u1", request.Header.UserID);
                Assert.Equal("tk", parts.Serializer.CreateChannel<ReqLogonContract>(request).SystemToken);
                ReceivedMessage reply = (ReceivedMessage)link.ClientGot[0];
                Assert.Equal(parts.BasicRoom.Logon, reply.Header.MessageType);
                Assert.Equal(LogonResult.Succeed, client.CreateChannel<ResLogonContract>(reply).LogonResult);
                Assert.Equal(new List<string> { "u1" }, parts.Users.GetOnlineUserList());
            }
        }

        [Fact]
        public void AReplyAwaitedWithNoTimeLimitReachesItsCallbackAfterTheSweeps()
        {
            // As ChatClient6 builds its correlator, here with a response timeout of 0: no limit.
            MessageCorrelation.ResponseCorrelator correlator = new MessageCorrelation.ResponseCorrelator(10, 0);
            try
            {
                ChannelModels.IPacket request = new RemoteMessaging.RemoteMessageChannel().Find("u1", 7);
                Exception error = null;
                ChannelModels.IPacket reply = null;
                correlator.RegisterCallback(7, request.Header.MessageID, (e, r, s) => { error = e; reply = r; }, null);
                Thread.Sleep(2500);
                correlator.PushResponse(request);
                Assert.Null(error);
                Assert.Same(request, reply);
            }
            finally
            {
                correlator.Dispose();
            }
        }

        [Fact]
        public void TheListenerJoinsAHeaderSplitAcrossReadsAndRefusesABodyOverItsLimit()
        {
            Serialization4.ContractSerializer serializer = new Serialization4.ContractSerializer();
            using (Loopback link = new Loopback(serializer, 256, m => null))
            {
                List<MessageInvalidType> refused = new List<MessageInvalidType>();
                link.Server.InvalidMessageReceived += (ep, type) => { lock (refused) refused.Add(type); };
                byte[] frame = serializer.BindChannel222<ReqLogonContract>("u1", 7, new ReqLogonContract("pw", "u1", null)).ToStream();
                link.Raw.Write(frame, 0, 5);
                link.Raw.Flush();
                Thread.Sleep(200);
                link.Raw.Write(frame, 5, frame.Length - 5);
                Assert.True(ServerTestSupport.WaitFor(() => link.ServerGot.Count == 1));
                Assert.Equal("pw", serializer.CreateChannel<ReqLogonContract>(link.ServerGot[0]).Password);

                // A header announcing more than the listener's 256 bytes: refused, connection closed.
                byte[] big = serializer.BindChannel222<ReqLogonContract>("u1", 7, new ReqLogonContract(new string('x', 300), "u1", null)).ToStream();
                link.Raw.Write(big, 0, big.Length);
                Assert.True(ServerTestSupport.WaitFor(() => { lock (refused) return refused.Count == 1; }));
                Assert.Equal(MessageInvalidType.MessageSizeOverflow, refused[0]);
                Assert.Equal(1, link.ServerGot.Count);
                link.RawSocket.ReceiveTimeout = 5000;
                Assert.Equal(0, link.RawSocket.GetStream().Read(new byte[64], 0, 64));
            }
        }

        [Fact]
        public void TheLicensedTcpAcceptorChecksItsLicenceAndDoesNotListenWithoutOne()
        {
            int port = ServerTestSupport.FreePort();
            TcpListening.TcpListenerEngine engine = new TcpListening.TcpListenerEngine(port, false, "127.0.0.1");
            try
            {
                engine.Start();
                Assert.False(engine.IsListening);
                Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", port));
            }
            finally
            {
                engine.Dispose();
            }
        }

        [Fact]
        public void AUdpEngineMadeWithNoPortOrHostReceivesFromTheStart()
        {
            // As InstanceFactory.CreateDefaultReader makes it: no port and no local host, so its
            // socket is made from the peer address's family alone.
            Channels.ChannelSession engine = (Channels.ChannelSession)ProviderFactories.InstanceFactory.CreateDefaultReader();
            engine.SetMode(new AgileIPE("127.0.0.1", 4000));
            List<MessageInvalidType> refused = new List<MessageInvalidType>();
            engine.InvalidMessageReceived += (ep, type) => { lock (refused) refused.Add(type); };
            try
            {
                engine.Initialize();
                Assert.True(engine.Port > 0);
                using (UdpClient peer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                {
                    // Over the engine's 1024-byte limit, so it is refused before any decoding.
                    peer.Send(new byte[2000], 2000, new IPEndPoint(IPAddress.Loopback, engine.Port));
                    Assert.True(ServerTestSupport.WaitFor(() => { lock (refused) return refused.Count == 1; }));
                }
                Assert.Equal(MessageInvalidType.MessageSizeOverflow, refused[0]);
            }
            finally
            {
                engine.Dispose();
            }
        }

        [Fact]
        public void TcpConnectionReportsItsLocalEndPointAndConnectsAgainWithoutBindingTheOldPort()
        {
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            // As TcpChannelBase.Connect makes it: no local port or address asked.
            App.Networking.TcpConnection connection = new App.Networking.TcpConnection("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port, 0, null);
            try
            {
                connection.Connect3();
                int firstPort = connection.LocalPort;
                Assert.True(firstPort > 0);
                Assert.Equal("127.0.0.1", connection.LocalAddress);
                connection.Connect3();
                Assert.NotEqual(firstPort, connection.LocalPort);
            }
            finally
            {
                connection.Dispose();
                server.Stop();
            }
        }

        /// <summary>
        /// The server's TCP listener (ConnectionSession) reading a loopback connection, with the
        /// client engine's channel (MessageReceiver, as RapidEngine makes it) on the other end, or
        /// a raw socket. The listener's Initialize, which checks the licence before it listens, is
        /// not run: the test accepts the connection and hands it to the listener's frame reading.
        /// </summary>
        private sealed class Loopback : IDisposable
        {
            public readonly SocketSessions.ConnectionSession Server = new SocketSessions.ConnectionSession();
            public readonly Messaging5.ClientConnection Client;
            public readonly TcpClient RawSocket;
            public readonly List<IPacketContract> ServerGot = new List<IPacketContract>();
            public readonly List<IPacketContract> ClientGot = new List<IPacketContract>();
            private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);

            public Loopback(Serialization4.ContractSerializer serializer, int limit, Func<IPacketContract, IPacketContract> answer)
            {
                this.Server.SetClientContext(serializer);
                this.Server.SetReceiveBufferSize(limit);
                this.Server.SetState(new Binding(this.ServerGot, answer));
                this.listener.Start();
                int port = ((IPEndPoint)this.listener.LocalEndpoint).Port;
                if (limit >= 1024)
                {
                    this.Client = ProviderFactories.InstanceFactory.CreateSerializer(default(jWHKAXjAxZvRtEph3G9.ChannelHandle));
                    this.Client.SetMode(new AgileIPE("127.0.0.1", port));
                    this.Client.SetSettings(serializer);
                    this.Client.SetState(new Binding(this.ClientGot, m => null));
                    this.Client.AutoReconnect = false;
                    this.Client.Initialize();
                }
                else
                {
                    this.RawSocket = new TcpClient();
                    this.RawSocket.Connect(IPAddress.Loopback, port);
                }
                TcpClient accepted = this.listener.AcceptTcpClient();
                ClientChannel.IClientSession session = this.Server.CreateReceiveState(accepted.GetStream(), (IPEndPoint)accepted.Client.RemoteEndPoint);
                this.Server.BeginReceive(session);
            }

            public NetworkStream Raw
            {
                get { return this.RawSocket.GetStream(); }
            }

            public void Dispose()
            {
                if (this.Client != null)
                {
                    this.Client.Dispose();
                }
                if (this.RawSocket != null)
                {
                    this.RawSocket.Close();
                }
                this.listener.Stop();
            }
        }

        private sealed class Binding : ILoggerBinding
        {
            private readonly List<IPacketContract> got;
            private readonly Func<IPacketContract, IPacketContract> answer;

            public Binding(List<IPacketContract> got, Func<IPacketContract, IPacketContract> answer)
            {
                this.got = got;
                this.answer = answer;
            }

            public IPacketContract Relay(IPacketContract message)
            {
                IPacketContract reply = this.answer(message);
                lock (this.got) this.got.Add(message);
                return reply;
            }

            public void SetLogger(IAgileLogger esfLogger) { }
            public ValueObserver.IValueObserver GetConfig() { return null; }
            public void SetConfig(ValueObserver.IValueObserver value) { }
            public void SetRelay(PacketRelay.IPacketRelay value) { }
        }
    }
}
