using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using ESFramework;
using ESFramework.Server;
using ESFramework.Server.UserManagement;
using ESPlus.Application;
using ESPlus.Application.Basic;
using ESPlus.Application.Basic.Server;
using ESPlus.Application.CustomizeInfo;
using PacketContract;
using UserRegistry;
using Xunit;
using BinaryInformationContract = SOLTADEX.Communication.Plus.Application.CustomizeInfo.BinaryInformationContract;
using QueryOnlineContract = SOLTADEX.Communication.Plus.Application.Basic.QueryOnlineContract;
using ResOnlineContract = SOLTADEX.Communication.Plus.Application.Basic.ResOnlineContract;
using ResUsersContract = SOLTADEX.Communication.Plus.Application.Basic.ResUsersContract;

namespace Program.Tests
{
    // The application server (servers/RapidServer): its start stops at the expiry check; behind the
    // check, the user manager, the basic and customize controllers and the P2P probe relay.
    public class RapidServerTests
    {
        [Fact]
        public void StartStopsAtTheExpiryCheck()
        {
            string output;
            int exitCode = ServerTestSupport.RunStart("RapidServer", ServerTestSupport.FreePort().ToString(), out output);
            Assert.Equal(2, exitCode);
            Assert.Contains("stopped by the expiry check", output);
            Assert.DoesNotContain("listening", output);
        }

        [Fact]
        public void RelogonFromTheSameConnectionChangesNothingFromAnotherPushesTheOldOut()
        {
            ServerUserManager users = new ServerUserManager();
            users.RelogonMode = RelogonMode.ReplaceOld;
            users.SetHeartbeatTimeout(0);
            users.Initialize();
            List<string> events = new List<string>();
            users.SomeOneConnected += delegate (UserData u) { events.Add("on " + u.UserID + " " + u.Address.Port); };
            users.SomeOneDisconnected += delegate (UserData u, DisconnectedType t) { events.Add("off " + u.UserID + " " + u.Address.Port + " " + t); };
            IPEndPoint first = new IPEndPoint(IPAddress.Loopback, 5001);
            IPEndPoint second = new IPEndPoint(IPAddress.Loopback, 5002);
            UserData replaced;

            Assert.True(users.Logon("u1", first, out replaced));
            Assert.Null(replaced);
            // The same connection logging on again changes nothing.
            Assert.True(users.Logon("u1", first, out replaced));
            Assert.Null(replaced);
            // ReplaceOld: a logon from another connection pushes the old one out.
            Assert.True(users.Logon("u1", second, out replaced));
            Assert.Equal(first, replaced.Address);
            Assert.Equal(second, users.GetUserAddress("u1"));
            Assert.Equal(1, users.UserCount);
            Assert.Equal(new[] { "on u1 5001", "off u1 5001 BeingPushedOut", "on u1 5002" }, events);
        }

        [Fact]
        public void SilentUsersTimeOutAndAReplacedConnectionClosesWithoutTakingItsUserOff()
        {
            EngineParts engine = new EngineParts(new EmptyBasicHandler(), new EmptyCustomizeHandler(), 1);
            List<string> off = new List<string>();
            engine.Users.SomeOneDisconnected += delegate (UserData u, DisconnectedType t) { lock (off) { off.Add(u.UserID + " " + t); } };
            engine.Transport.RegisterAddress(EngineParts.Address(1), "u1");
            engine.Transport.RegisterAddress(EngineParts.Address(2), "u2");
            Assert.True(engine.Users.IsUserOnLine("u1") && engine.Users.IsUserOnLine("u2"));

            // u2 sends heartbeats (through the basic controller), u1 stays silent until the check
            // (a pool timer, late when a full run keeps the pool busy) takes it off.
            DateTime until = DateTime.Now.AddSeconds(15);
            while (engine.Users.IsUserOnLine("u1") && DateTime.Now < until)
            {
                engine.Basic.ProcessMessage(engine.Message<Bootstrap10.StartupInitializer>("u2", engine.BasicRoom.HeartBeat, null, null, EngineParts.Address(2)));
                System.Threading.Thread.Sleep(200);
            }
            Assert.False(engine.Users.IsUserOnLine("u1"));
            Assert.True(engine.Users.IsUserOnLine("u2"));

            // u2 names itself on a third connection: the second is closed, u2 stays on.
            engine.Transport.RegisterAddress(EngineParts.Address(3), "u2");
            Assert.Equal(EngineParts.Address(3), engine.Users.GetUserAddress("u2"));
            Assert.Equal(new[] { EngineParts.Address(1), EngineParts.Address(2) }, engine.Transport.Closed);
            lock (off)
            {
                Assert.Equal(new[] { "u1 HeartBeatTimeout", "u2 BeingPushedOut" }, off);
            }
        }

        private class PasswordHandler : IBasicHandler
        {
            public bool VerifyUser(string systemToken, string userID, string password, out string failureCause)
            {
                if (password == "boom")
                {
                    throw new InvalidOperationException("the user store is down");
                }
                failureCause = password == "pw-" + userID ? null : "wrong password";
                return failureCause == null;
            }
        }

        private static LogonResponse Logon(EngineParts engine, string userID, string password, IPEndPoint from)
        {
            IPacketContract answer = engine.Basic.ProcessMessage(engine.Message<ReqLogonContract>(userID, engine.BasicRoom.Logon, new ReqLogonContract(password, "", null), null, from));
            return engine.Serializer.CreateChannel<ResLogonContract>(answer);
        }

        [Fact]
        public void LogonVerdictsAndOnlineQueries()
        {
            EngineParts engine = new EngineParts(new PasswordHandler(), new EmptyCustomizeHandler(), 0);
            IPEndPoint a1 = EngineParts.Address(1), a2 = EngineParts.Address(2);
            Assert.Equal(LogonResult.Succeed, Logon(engine, "u1", "pw-u1", a1).LogonResult);
            LogonResponse wrong = Logon(engine, "u2", "pw-u1", a2);
            Assert.Equal(LogonResult.Failed, wrong.LogonResult);
            Assert.Equal("wrong password", wrong.FailureCause);
            LogonResponse failing = Logon(engine, "u3", "boom", a2);
            Assert.Equal(LogonResult.Failed, failing.LogonResult);
            Assert.Equal("the user store is down", failing.FailureCause);
            Assert.Equal(new List<string> { "u1" }, engine.Users.GetOnlineUserList());

            IPacketContract answer = engine.Basic.ProcessMessage(engine.Message<QueryOnlineContract>("u1", engine.BasicRoom.QueryOnline, new QueryOnlineContract("u1"), null, a1));
            Assert.True(engine.Body<ResOnlineContract>(answer).Online);
            answer = engine.Basic.ProcessMessage(engine.Message<QueryOnlineContract>("u1", engine.BasicRoom.QueryOnline, new QueryOnlineContract("u2"), null, a1));
            Assert.False(engine.Body<ResOnlineContract>(answer).Online);
            answer = engine.Basic.ProcessMessage(engine.Message<Bootstrap10.StartupInitializer>("u1", engine.BasicRoom.GetAllOnlineUsers, null, null, a1));
            Assert.Equal(new List<string> { "u1" }, engine.Body<ResUsersContract>(answer).UserList);

            // u1 again from the second connection: the first one is told, then closed.
            Assert.Equal(LogonResult.Succeed, Logon(engine, "u1", "pw-u1", a2).LogonResult);
            Assert.Equal(new[] { engine.BasicRoom.BeingPushedOutNotify }, engine.Transport.SentTo(a1).Select(m => m.Header.MessageType));
            Assert.Equal(new[] { a1 }, engine.Transport.Closed);
            Assert.Equal(a2, engine.Users.GetUserAddress("u1"));

            // With IgnoreNew the next logon from elsewhere is answered HadLoggedOn.
            engine.Users.RelogonMode = RelogonMode.IgnoreNew;
            Assert.Equal(LogonResult.HadLoggedOn, Logon(engine, "u1", "pw-u1", EngineParts.Address(3)).LogonResult);
            Assert.Equal(a2, engine.Users.GetUserAddress("u1"));
        }

        private class RecordingHandler : ICustomizeHandler
        {
            public readonly List<string> Seen = new List<string>();

            public void HandleInformation(string sourceUserID, int informationType, byte[] info)
            {
                lock (this.Seen) { this.Seen.Add(sourceUserID + " " + informationType + " " + BitConverter.ToString(info)); }
            }

            public byte[] HandleQuery(string sourceUserID, int informationType, byte[] info)
            {
                return new byte[] { (byte)informationType, (byte)info.Length };
            }
        }

        [Fact]
        public void CustomInformationGoesToTheHandlerOrTheUserAndQueriesAreAnswered()
        {
            RecordingHandler handler = new RecordingHandler();
            EngineParts engine = new EngineParts(new EmptyBasicHandler(), handler, 0);
            List<Information> failed = new List<Information>();
            engine.Customize.TransmitFailed += delegate (Information info) { failed.Add(info); };
            IPEndPoint a1 = EngineParts.Address(1), a2 = EngineParts.Address(2);
            UserData replaced;
            engine.Users.Logon("u1", a1, out replaced);
            engine.Users.Logon("u2", a2, out replaced);

            // To the server: the application's handler gets it.
            engine.Customize.ProcessMessage(engine.Message("u1", engine.CustomizeRoom.InformationBySend, new BinaryInformationContract(7, new byte[] { 1, 2 }), null, a1));
            Assert.True(ServerTestSupport.WaitFor(() => { lock (handler.Seen) { return handler.Seen.Count == 1; } }));
            Assert.Equal("u1 7 01-02", handler.Seen[0]);

            // A query to the server: the handler's answer goes back to u1 under the request's ID.
            IPacketContract request = engine.Message("u1", engine.CustomizeRoom.Request, new BinaryInformationContract(8, new byte[] { 1, 2, 3 }), null, a1);
            engine.Customize.ProcessMessage(request);
            Assert.True(ServerTestSupport.WaitFor(() => engine.Transport.SentTo(a1).Count == 1));
            IPacketContract response = engine.Transport.SentTo(a1)[0];
            Assert.Equal(engine.CustomizeRoom.Response, response.Header.MessageType);
            Assert.Equal(request.Header.MessageID, response.Header.MessageID);
            Assert.Equal(new byte[] { 8, 3 }, engine.Body<BinaryInformationContract>(response).Content);

            // To another user who is on: passed on to that user's connection as it came.
            engine.Customize.ProcessMessage(engine.Message("u1", engine.CustomizeRoom.InformationBySend, new BinaryInformationContract(9, new byte[] { 4 }), "u2", a1));
            List<IPacketContract> toU2 = engine.Transport.SentTo(a2);
            Assert.Single(toU2);
            Assert.Equal("u1", toU2[0].Header.UserID);
            Assert.Equal(new byte[] { 4 }, engine.Body<BinaryInformationContract>(toU2[0]).Content);

            // To a user who is off: TransmitFailed, and neither the handler nor a connection gets it.
            engine.Customize.ProcessMessage(engine.Message("u1", engine.CustomizeRoom.InformationByPost, new BinaryInformationContract(10, new byte[] { 5 }), "u9", a1));
            Assert.Single(failed);
            Assert.Equal("u1", failed[0].SourceID);
            Assert.Equal("u9", failed[0].DestID);
            Assert.Equal(10, failed[0].InformationType);
            Assert.Single(handler.Seen);
            Assert.Equal(2, engine.Transport.Sent.Count);
        }

        [Fact]
        public void ProbeRelayAnswersOnlyTheProbeWithTheSendersPort()
        {
            int port = ServerTestSupport.FreeUdpPort();
            PeerRelay.PeerRelayHost relay = new PeerRelay.PeerRelayHost();
            relay.Initialize(port);
            try
            {
                using (UdpClient other = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                using (UdpClient client = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                {
                    IPEndPoint server = new IPEndPoint(IPAddress.Loopback, port);
                    IPEndPoint from = null;
                    // Anything but the 4-byte probe 123456 gets no answer. The relay answers on
                    // pool threads, late when a full run keeps the pool busy: the answer is waited
                    // for long, and the other socket's silence is checked after it.
                    other.Send(BitConverter.GetBytes(123457), 4, server);
                    other.Send(new byte[] { 1, 2, 3, 4, 5 }, 5, server);
                    client.Send(BitConverter.GetBytes(123456), 4, server);
                    client.Client.ReceiveTimeout = 15000;
                    byte[] answer = client.Receive(ref from);
                    Assert.Equal(((IPEndPoint)client.Client.LocalEndPoint).Port, BitConverter.ToInt32(answer, 0));
                    other.Client.ReceiveTimeout = 500;
                    Assert.Throws<SocketException>(() => other.Receive(ref from));
                }
            }
            finally
            {
                relay.Dispose();
            }
        }
    }
}
