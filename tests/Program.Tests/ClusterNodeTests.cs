using System;
using System.Collections.Generic;
using System.Net;
using System.Linq;
using ESBasic.Loggers;
using ESFramework.Server;
using ESFramework.Server.UserManagement;
using ESPlatform.Core;
using ESPlatform.Server;
using ESPlus.Application.Basic.Server;
using ESPlus.Application.CustomizeInfo;
using PacketContract;
using Xunit;
using BinaryInformationContract = SOLTADEX.Communication.Plus.Application.CustomizeInfo.BinaryInformationContract;

namespace Program.Tests
{
    // A cluster node (servers/ClusterNodeServer): what the platform's calls into the node do (its
    // start stops at the platform address read from the string table).
    public class ClusterNodeTests
    {
        private class RecordingHandler : ICustomizeHandler
        {
            public readonly List<string> Seen = new List<string>();

            public void HandleInformation(string sourceUserID, int informationType, byte[] info)
            {
                this.Seen.Add((sourceUserID ?? "platform") + " " + informationType + " " + BitConverter.ToString(info));
            }

            public byte[] HandleQuery(string sourceUserID, int informationType, byte[] info)
            {
                return new byte[] { (byte)informationType, (byte)info.Length };
            }
        }

        [Fact]
        public void StartStopsAtThePlatformAddressFromTheStringTable()
        {
            string output;
            int exitCode = ServerTestSupport.RunStart("ClusterNodeServer", "node1 " + ServerTestSupport.FreePort(), out output);
            Assert.Equal(2, exitCode);
            Assert.Contains("stopped", output);
            Assert.DoesNotContain("listening", output);
        }

        [Fact]
        public void PlatformCallbacksReachTheNodesHandlerAndUsers()
        {
            RecordingHandler handler = new RecordingHandler();
            EngineParts node = new EngineParts(new EmptyBasicHandler(), handler, 0);
            // The callback service as AcmsRapidEngine.Initialize builds it and hands it to the platform.
            ServerCallbacks.ApplicationCallbackService service = new ServerCallbacks.ApplicationCallbackService();
            service.SetBasicController(node.Basic);
            service.SetCustomizeController(node.Customize);
            service.SetCallbackHandler(new CustomizeCallbackHandler(handler));
            service.SetLogger(new EmptyAgileLogger());
            service.SetUserManager(node.Users);
            IApplicationCallbackService platform = service.CreateProxy();
            List<string> off = new List<string>();
            node.Users.SomeOneDisconnected += delegate (UserData u, DisconnectedType t) { off.Add(u.UserID + " " + t); };
            // AcmsRapidEngine names its listener's server after the user manager's Initialize.
            node.Transport.Listener.SetServerID("node1");
            IPEndPoint a1 = EngineParts.Address(1), a2 = EngineParts.Address(2);
            UserData replaced;
            node.Users.Logon("u1", a1, out replaced);
            node.Users.Logon("u2", a2, out replaced);
            // The platform learns each user's node from its user data.
            Assert.Equal("node1", node.Users.GetUserData("u1").AppServerID);

            // Information, broadcasts and queries for this server go to the application's handler.
            Assert.Equal(new byte[] { 5, 2 }, platform.HandleQuery(5, new byte[] { 1, 2 }));
            platform.HandleInformation(6, new byte[] { 3 });
            platform.HandleBroadcast(7, new byte[] { 4 });
            Assert.Equal(new[] { "platform 6 03", "platform 7 04" }, handler.Seen);

            // A message for one of this server's users is posted to its connection.
            platform.SendToClient("u1", 11, new byte[] { 9 });
            IPacketContract sent = node.Transport.SentTo(a1).Single();
            Assert.Equal(node.CustomizeRoom.InformationByPost, sent.Header.MessageType);
            BinaryInformationContract body = node.Body<BinaryInformationContract>(sent);
            Assert.Equal(11, body.InformationType);
            Assert.Equal(new byte[] { 9 }, body.Content);

            // Tag changes reach the user's data; an unknown user is passed over.
            platform.UserTagChanged("u1", "vip");
            platform.UserTagChanged("u9", "vip");
            Assert.Equal("vip", node.Users.GetUserData("u1").Tag);

            // Kicked out: told, then closed.
            platform.KickOut("u2");
            Assert.Equal(new[] { node.BasicRoom.BeingKickedOutNotify }, node.Transport.SentTo(a2).Select(m => m.Header.MessageType));
            // Logged on at another server: this connection closes and the user is pushed out.
            platform.LogonOtherServer("u1", "node2");
            Assert.Equal(new[] { a2, a1 }, node.Transport.Closed);
            Assert.Equal(0, node.Users.UserCount);
            Assert.Equal(new[] { "u2 BeingKickedOut", "u1 BeingPushedOut" }, off);
        }
    }
}
