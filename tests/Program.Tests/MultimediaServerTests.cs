using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using App.UserRelations;
using ChannelModels;
using ChannelSettings;
using ChatClient3;
using CTYNoQ3Deio7eapSpvL;
using InformationHandling;
using Messaging.Buffers;
using Messaging9;
using RemoteMessaging;
using SOLTADEX.Communication.Plus.Application.Basic;
using SOLTADEX.Communication.Plus.Application.CustomizeInfo;
using SOLTADEX.Communication.Plus.Application.Group;
using SOLTADEX.Communication.Plus.Application.P2PSession;
using EventRouting;
using Messaging.Handlers2;
using Messaging.Routing;
using MessageRouting;
using MvEMkjewo8IiAHdHnXL;
using P2PMessaging;
using ServiceBinding;
using Wire;
using ESBasic;
using ESBasic.Loggers;
using GroupMembership;
using SOLTADEX.Server;
using UserAuthentication2;
using Xunit;

namespace Program.Tests
{
    // The multimedia server (servers/MultimediaServer): behind its licence check, its logon check
    // with the user list, and its multi-chat group registry.
    public class MultimediaServerTests
    {
        [Fact]
        public void StartStopsAtTheLicenceCheck()
        {
            string output;
            int exitCode = ServerTestSupport.RunStart("MultimediaServer", ServerTestSupport.FreePort().ToString(), out output);
            Assert.Equal(2, exitCode);
            Assert.Contains("stopped by the licence check", output);
        }

        /// <summary>
        /// A client connection to the server's listener: the test accepts it and hands it to the
        /// listener, whose own Initialize stops at its licence check before it listens.
        /// </summary>
        private sealed class Peer : IDisposable
        {
            private static readonly RemoteMessageChannel Codec = new RemoteMessageChannel();
            private readonly TcpClient client = new TcpClient();
            public readonly string UserID;

            public Peer(string userID, TcpListener listener, Protocols.ProtocolSessionBase engine)
            {
                this.UserID = userID;
                this.client.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
                engine.Accept(listener.AcceptTcpClient());
                this.client.GetStream().ReadTimeout = 10000;
            }

            public void Send<T>(int messageType, T body, string destUserID) where T : class
            {
                byte[] frame = Codec.Bind222<T>(this.UserID, messageType, body, destUserID).GetBody();
                this.client.GetStream().Write(frame, 0, frame.Length);
            }

            public InboundMessage Receive()
            {
                IBufferChunk header = Message2.Deserialize(this.Read(Message2.HeadLength), 0);
                return new InboundMessage(header, this.Read(header.GetChunkLength()), 0, null);
            }

            public T Body<T>(IPacket message) where T : class, new()
            {
                return Codec.Create<T>(message);
            }

            private byte[] Read(int count)
            {
                byte[] data = new byte[count];
                for (int got = 0, n; got < count; got += n)
                {
                    n = this.client.GetStream().Read(data, got, count - got);
                    Assert.True(n > 0, this.UserID + "'s connection closed");
                }
                return data;
            }

            public void Dispose()
            {
                this.client.Close();
            }
        }

        /// <summary>
        /// The engine as MultimediaServer's constructor sets it up behind LicenseGuard: its
        /// Initialize joins every part, then reads its cut-off date (the expiry check) from the
        /// string table before it sets up its listener and its second port.
        /// </summary>
        private static ChatSession BehindTheExpiryCheck(GroupRegistry groups, UserAuthenticator authenticator)
        {
            ChatSession server = new ChatSession();
            server.Secure(true);
            server.SetEventLogger(new EmptyAgileLogger());
            server.MaxConnections(30);
            server.Enabled(true);
            server.Encoder(groups);
            server.Handler(new UserRelationCache());
            Assert.Throws<FormatException>(() => server.Initialize(ServerTestSupport.FreePort(), new InformationRouter(new IInformationHandler[0]), authenticator));
            return server;
        }

        [Fact]
        public void TheSecondPortAnswersAClientsUdpPortQuery()
        {
            ChatSession server = BehindTheExpiryCheck(new GroupRegistry(), new UserAuthenticator());
            int port = ServerTestSupport.FreeUdpPort();
            RemoteMessageChannel codec = new RemoteMessageChannel();
            P2PSessionMessageTypeRoom room = new P2PSessionMessageTypeRoom();
            room.Initialize();
            P2PMessageHandler handler = new P2PMessageHandler();
            handler.SetMessageTypes(room);
            handler.SetSession(codec);
            // As Initialize opens it behind the check (Secure: port + 1), with the session layer on.
            IDisposable channel = (IDisposable)typeof(ChatSession).GetMethod("CreateP2PChannel", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(server, new object[] { port, codec, handler, new EmptyAgileLogger() });
            try
            {
                ((IChannelSettings)channel).Options().SecurityLogEnabled = false;
                using (UdpClient client = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                {
                    byte[] query = codec.Bind222<ResPublicUdpPortContract>("alice", room.GetMyPublicUdpPort, null, null).GetBody();
                    client.Send(query, query.Length, new IPEndPoint(IPAddress.Loopback, port));
                    client.Client.ReceiveTimeout = 10000;
                    IPEndPoint from = null;
                    byte[] answer = client.Receive(ref from);
                    IBufferChunk header = Message2.Deserialize(answer, 0);
                    byte[] body = new byte[header.GetChunkLength()];
                    Array.Copy(answer, Message2.HeadLength, body, 0, body.Length);
                    ResPublicUdpPortContract port2 = codec.Create<ResPublicUdpPortContract>(new InboundMessage(header, body, 0, null));
                    Assert.Equal(((IPEndPoint)client.Client.LocalEndPoint).Port, port2.PublicUdpPort);
                }
            }
            finally
            {
                channel.Dispose();
            }
        }

        [Fact]
        public void BehindTheExpiryCheckListedUsersLogOnTheirMessagesAndBroadcastsAreRelayedAndTheyGoOffline()
        {
            string list = Path.GetTempFileName();
            File.WriteAllLines(list, new[] { "alice", "bob" });
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            GroupRegistry groups = new GroupRegistry();
            UserAuthenticator authenticator = new UserAuthenticator();
            ChatSession server = BehindTheExpiryCheck(groups, authenticator);
            authenticator.Initialize(new UserListVerifier(list), server.Status(), new EmptyAgileLogger());
            // Behind the check the listener is set up as Initialize does; its own Initialize checks
            // the licence before it listens, so the test accepts the connections itself.
            Protocols.ProtocolSessionBase engine = (Protocols.ProtocolSessionBase)typeof(ChatSession).GetField("serverEngine", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(server);
            ((OP1MvbPXtT8S2keIwUZ.IPeerConnection)engine).SetMessageFilter(server);
            ((ConnectionSource)engine).AssignCodec(new RemoteMessageChannel());
            ((ConnectionSource)engine).imethod_16(new ServiceBinder(new MessageForwarder(new MessageRegistry(new[] { (IMessageProcessor)server.Transport(), (IMessageProcessor)server.Channel(), (IMessageProcessor)server.Settings() })), new MessageEventHub()));
            BasicMessageTypeRoom basic = new BasicMessageTypeRoom();
            basic.Initialize();
            CustomizeMessageTypeRoom customize = new CustomizeMessageTypeRoom();
            customize.Initialize();
            GroupMessageTypeRoom group = new GroupMessageTypeRoom();
            group.Initialize();
            string token = Resources3.StringTable.GetString(182650) + "1";
            try
            {
                using (Peer alice = new Peer("alice", listener, engine))
                using (Peer bob = new Peer("bob", listener, engine))
                using (Peer stranger = new Peer("carol", listener, engine))
                {
                    // As the client logs on: its account in the header, the system's user ID as the token.
                    foreach (Peer peer in new[] { alice, bob })
                    {
                        peer.Send(basic.Logon, new ReqLogonContract("", token, null), null);
                        Assert.Equal(LogonResult.Succeed, peer.Body<ResLogonContract>(peer.Receive()).LogonResult);
                    }
                    // Before logon only logon and heartbeat pass: the message to bob is dropped; carol
                    // is not on the list.
                    stranger.Send(customize.InformationBySend, new BinaryInformationContract(1, new byte[] { 9 }), "bob");
                    stranger.Send(basic.Logon, new ReqLogonContract("", token, null), null);
                    Assert.Equal(LogonResult.Failed, stranger.Body<ResLogonContract>(stranger.Receive()).LogonResult);
                    Assert.Equal(2, server.Status().UserCount);

                    alice.Send(customize.InformationBySend, new BinaryInformationContract(7, new byte[] { 1, 2 }), "bob");
                    InboundMessage got = bob.Receive();
                    Assert.Equal(customize.InformationBySend, got.Header.MessageType);
                    Assert.Equal("alice", got.Header.UserID);
                    Assert.Equal(new byte[] { 1, 2 }, bob.Body<BinaryInformationContract>(got).Content);

                    groups.NotifyJoin("g1", "alice");
                    groups.NotifyJoin("g1", "bob");
                    alice.Send(group.BroadcastByServer, new BroadcastContract("g1", 8, new byte[] { 3 }), "g1");
                    got = bob.Receive();
                    Assert.Equal(group.BroadcastByServer, got.Header.MessageType);
                    Assert.Equal(new byte[] { 3 }, bob.Body<BroadcastContract>(got).Content);

                    alice.Dispose();
                    Assert.True(ServerTestSupport.WaitFor(() => server.Status().UserCount == 1));
                    Assert.False(server.Status().IsUserOnLine("alice"));
                }
            }
            finally
            {
                server.Close();
                listener.Stop();
                File.Delete(list);
            }
        }

        [Fact]
        public void LogonNeedsTheServersIdPrefixAndAListedLoginWithItsPassword()
        {
            string list = Path.GetTempFileName();
            File.WriteAllLines(list, new[] { "# login password", "alice", "bob  secret", "" });
            try
            {
                UserAuthenticator check = new UserAuthenticator();
                check.Initialize(new UserListVerifier(list), null, new EmptyAgileLogger());
                string prefix = Resources3.StringTable.GetString(182650);
                string error;

                // alice has no password: the empty one the client sends passes, so does null.
                Assert.True(check.VerifyUser(prefix + "1", "alice", "", out error));
                Assert.Null(error);
                Assert.True(check.VerifyUser(prefix + "1", "alice", null, out error));
                Assert.True(check.VerifyUser(prefix + "2", "bob", "secret", out error));
                // A user ID without the server's prefix is refused before the list is asked.
                Assert.False(check.VerifyUser("x1", "alice", "", out error));
                Assert.Equal(Resources3.StringTable.GetString(208352), error);
                // A wrong password, a login not on the list.
                Assert.False(check.VerifyUser(prefix + "2", "bob", "", out error));
                Assert.Equal(Resources3.StringTable.GetString(208392), error);
                Assert.False(check.VerifyUser(prefix + "3", "carol", "", out error));
                Assert.Equal(Resources3.StringTable.GetString(208392), error);
                // A broken request (no user ID) is refused, not thrown.
                Assert.False(check.VerifyUser(null, "alice", "", out error));
                Assert.Equal(Resources3.StringTable.GetString(208540), error);
            }
            finally
            {
                File.Delete(list);
            }
        }

        [Fact]
        public void GroupsFollowJoinsLeavesDisconnectsAndDestruction()
        {
            // The calls are made as GroupNotifier makes them for the clients' group messages.
            GroupRegistry groups = new GroupRegistry();
            List<string> seen = new List<string>();
            groups.AddPairNotifier(delegate (string g, string u) { seen.Add("join " + g + " " + u); });
            groups.AddPairObserver(delegate (string g, string u) { seen.Add("leave " + g + " " + u); });
            groups.GroupmateOffline += delegate (string u, List<string> mates) { seen.Add("offline " + u + ": " + string.Join(",", mates)); };

            groups.NotifyJoin("g1", "u2");
            groups.NotifyJoin("g1", "u1");
            groups.NotifyJoin("g1", "u1");
            groups.NotifyJoin("g2", "u1");
            groups.NotifyJoin("g2", "u3");
            Assert.Equal(new List<string> { "u1", "u2" }, groups.GetGroupOnlineList("g1"));
            Assert.Equal(new List<string> { "u1", "u2", "u3" }, groups.GetGroupMemberList("u1"));
            Assert.Null(groups.GetGroupOnlineList("g9"));

            // Leaving a group nobody made is not announced.
            groups.NotifyLeave("g9", "u1");
            groups.NotifyLeave("g1", "u2");
            Assert.Equal(new List<string> { "u1" }, groups.GetGroupOnlineList("g1"));

            // A user going off leaves every group; the groupmates (with the user) are announced.
            groups.RemoveGroupmate("u1");
            Assert.Empty(groups.GetGroupOnlineList("g1"));
            Assert.Equal(new List<string> { "u3" }, groups.GetGroupOnlineList("g2"));

            // Destroying a group (GroupNotifier passes the sender first, then the group).
            groups.NotifyKick("u3", "g2");
            Assert.Null(groups.GetGroupOnlineList("g2"));

            Assert.Equal(new[] { "join g1 u2", "join g1 u1", "join g1 u1", "join g2 u1", "join g2 u3", "leave g1 u2", "offline u1: u1,u3" }, seen);
        }
    }
}
