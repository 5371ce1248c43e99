using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using App.UserRelations;
using ChatClient3;
using ChatGroupHandling;
using CTYNoQ3Deio7eapSpvL;
using ESBasic;
using EventRouting;
using ESBasic.Loggers;
using GroupMembership;
using GroupNotification;
using InformationHandling;
using MessageRouting;
using Messaging.Handlers2;
using Messaging.Routing;
using MultimediaClient;
using PageStorage;
using PaintMessageHandling;
using Security.Auth;
using ServiceBinding;
using SOLTADEX;
using SOLTADEX.Contracts;
using SOLTADEX.Paint.Messages;
using SOLTADEX.Passive;
using SOLTADEX.Server;
using RoomCommands;
using Xunit;

namespace Program.Tests
{
    /// <summary>
    /// The multimedia server as MultimediaServer's constructor joins it, behind its licence check:
    /// the engine behind its expiry check, its listener's connections accepted by the test (the
    /// listener checks the licence before it listens), the authorization answered behind
    /// LicenseGuard.BuildAuthorization, logons checked against the user list behind the token
    /// prefix, and requests addressed to the server's ID (string 152308) read as the server's.
    /// </summary>
    internal sealed class MediaServer : IDisposable
    {
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly ChatSession server = new ChatSession();
        private readonly string list = Path.GetTempFileName();
        private readonly GroupRegistry groups = new GroupRegistry();
        private readonly IDisposable secondPort;
        private readonly List<MultimediaManager> managers = new List<MultimediaManager>();

        public MediaServer(params string[] users)
        {
            File.WriteAllLines(this.list, users);
            IAgileLogger logger = new EmptyAgileLogger();
            SOLTADEXInfoTypes infoTypes = new SOLTADEXInfoTypes(100);
            GroupNotifier notifier = new GroupNotifier();
            ChatGroupHandler rooms = new ChatGroupHandler();
            PaintMessageRouter paint = new PaintMessageRouter();
            UserRelationCache relations = new UserRelationCache();
            notifier.SetLogger(logger);
            this.server.Secure(true);
            this.server.SetEventLogger(logger);
            this.server.MaxConnections(30);
            this.server.Enabled(true);
            this.server.Encoder(this.groups);
            this.server.Handler(relations);
            InformationRouter router = new InformationRouter(new IInformationHandler[] { new Authorizer(infoTypes), rooms, paint, notifier });
            UserListVerifier verifier = new UserListVerifier(this.list);
            Assert.Throws<FormatException>(() => this.server.Initialize(0, router, new ListedUsers(verifier)));
            notifier.InitializeServices((HHBUgYw30BcMLIXyDgn.ChatClient6)this.server.Status(), this.server.Channel(), this.groups);
            relations.SubscribeDisconnects((HHBUgYw30BcMLIXyDgn.ChatClient6)this.server.Status());
            rooms.Initialize(this.server, infoTypes, new SOLTADEXConfiguration(), relations);
            paint.Attach(new WBBroadcastTypes(300), new PageStore(), notifier, this.server.Channel());

            // The engine and its second port joined as Initialize joins them after its expiry check.
            Relay.Client.MessageRelayClient relay = Ui.Get<Relay.Client.MessageRelayClient>(this.server, "relayClient");
            PacketFactories.IPacketFactory codec = Ui.Get<PacketFactories.IPacketFactory>(relay, "messageCodec");
            SOLTADEX.Communication.Plus.Application.P2PSession.P2PSessionMessageTypeRoom p2pRoom = new SOLTADEX.Communication.Plus.Application.P2PSession.P2PSessionMessageTypeRoom();
            p2pRoom.Initialize();
            P2PMessaging.P2PMessageHandler p2p = new P2PMessaging.P2PMessageHandler();
            p2p.SetMessageTypes(p2pRoom);
            p2p.SetSession(codec);
            p2p.SetChannel(Ui.Get<ChannelMessaging.IChannelSender>(relay, "outboundChannel"));
            p2p.SetPeerRegistry((HHBUgYw30BcMLIXyDgn.ChatClient6)this.server.Status());
            p2p.SetUserDirectory((NES1BfUyCM84TPxKS3r.IMemberSink)Ui.Get<object>(this.server, "userListProxy"));
            Protocols.ProtocolSessionBase engine = Ui.Get<Protocols.ProtocolSessionBase>(this.server, "serverEngine");
            ((OP1MvbPXtT8S2keIwUZ.IPeerConnection)engine).SetMessageFilter(this.server);
            ((MvEMkjewo8IiAHdHnXL.ConnectionSource)engine).AssignCodec((Sessions5.ChannelCodec)codec);
            IMessageProcessor[] processors = { (IMessageProcessor)this.server.Transport(), relay, p2p, Ui.Get<IMessageProcessor>(this.server, "friendController"), Ui.Get<IMessageProcessor>(this.server, "groupController") };
            ((MvEMkjewo8IiAHdHnXL.ConnectionSource)engine).imethod_16(new ServiceBinder(new MessageForwarder(new MessageRegistry(Array.ConvertAll(processors, p => (IMessageProcessor)new ToTheServer(p)))), new MessageEventHub()));
            this.listener.Start();
            this.secondPort = (IDisposable)Ui.Call(this.server, "CreateP2PChannel", this.Port + 1, codec, p2p, logger);
            Thread accept = new Thread(delegate ()
            {
                try
                {
                    while (true)
                    {
                        engine.Accept(this.listener.AcceptTcpClient());
                    }
                }
                catch (Exception)
                {
                }
            });
            accept.IsBackground = true;
            accept.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)this.listener.LocalEndpoint).Port; }
        }

        /// <summary>
        /// The room handler's manager (RoomCommandHandler.CreateMultimediaManager with this server
        /// in the multimedia settings, query 23): it is set up as the handler sets it up and stops
        /// at its licence line; from there it is initialized behind it and kept as the handler
        /// keeps a manager that came up. Connectors reach it as the process's manager.
        /// </summary>
        public MultimediaManager BehindTheLicence(RoomCommandHandler handler, RecordingEngine engine)
        {
            Ui.SetStatic(typeof(MultimediaManagerFactory), "singleton", null);
            engine.Reply(23, new VeldeLia.MultimediaConfig { ServerIP = "127.0.0.1", ServerPort = this.Port });
            Assert.Null(handler.CreateMultimediaManager());
            MultimediaManager manager = (MultimediaManager)MultimediaManagerFactory.GetSingleton();
            Assert.Equal(ChannelMode.Default, manager.ChannelMode);
            this.Connect(handler.GetCurrentUser().UserID, manager);
            Ui.Set(handler, "connection", manager);
            Assert.Same(manager, handler.CreateMultimediaManager());
            return manager;
        }

        /// <summary>Another user's manager in this process, set up as the room handler sets one up.</summary>
        public MultimediaManager Connect(string userID)
        {
            MultimediaManager manager = new MultimediaManager();
            manager.ChannelMode = ChannelMode.Default;
            manager.SecurityLogEnabled = false;
            return this.Connect(userID, manager);
        }

        private MultimediaManager Connect(string userID, MultimediaManager manager)
        {
            manager.SoltadexLogger = new EmptyAgileLogger();
            this.managers.Add(manager);
            MediaJobs.InitializeBehindTheLicence(manager, userID, "", "127.0.0.1", this.Port);
            return manager;
        }

        public void Dispose()
        {
            foreach (MultimediaManager manager in this.managers)
            {
                manager.Dispose();
            }
            Ui.SetStatic(typeof(MultimediaManagerFactory), "singleton", null);
            this.listener.Stop();
            this.secondPort.Dispose();
            this.server.Close();
            File.Delete(this.list);
        }

        /// <summary>The authorization query answered behind LicenseGuard.BuildAuthorization, with what a new Authorization grants.</summary>
        private sealed class Authorizer : IInformationHandler
        {
            private readonly SOLTADEXInfoTypes types;

            public Authorizer(SOLTADEXInfoTypes types)
            {
                this.types = types;
            }

            public bool CanHandle(int informationType)
            {
                return informationType == this.types.GetAuthorization;
            }

            public void HandleInformation(string sourceUserID, int informationType, byte[] info)
            {
            }

            public byte[] HandleQuery(string sourceUserID, int informationType, byte[] info)
            {
                return ObjectSerialization.PropertySerializer.GetInstance().Serialize222(new AuthorizationContract(new SOLTADEX.Authorization()));
            }
        }

        /// <summary>The logon check behind the token prefix: the user list alone.</summary>
        private sealed class ListedUsers : IUserVerifier2
        {
            private readonly IUserVerifier verifier;

            public ListedUsers(IUserVerifier verifier)
            {
                this.verifier = verifier;
            }

            public bool VerifyUser(string userID, string loginID, string password, out string error)
            {
                error = null;
                return this.verifier.VerifyUser(loginID, password);
            }
        }

        /// <summary>A message addressed to the server's ID (string 152308) is handed on as the server's own.</summary>
        private sealed class ToTheServer : IMessageProcessor
        {
            private readonly IMessageProcessor inner;

            public ToTheServer(IMessageProcessor inner)
            {
                this.inner = inner;
            }

            public bool CanProcess(int msgtype)
            {
                return this.inner.CanProcess(msgtype);
            }

            public ChannelModels.IPacket ProcessMessage(ChannelModels.IPacket message)
            {
                Messaging14.IMessage header = (Messaging14.IMessage)message.Header;
                if (header.DestUserID == Resources3.StringTable.GetString(152308))
                {
                    header.DestUserID = null;
                }
                return this.inner.ProcessMessage(message);
            }
        }
    }

    [Collection("client")]
    public class MediaJobs
    {
        [Fact]
        public void TheRoomHandlersManagerComesUpWithNoCamera()
        {
            RecordingEngine engine = new RecordingEngine("alice");
            RoomCommandHandler handler = Ui.LogOn(engine, new VeldeLia.TBUser { UserID = "alice", Name = "alice" });
            using (MediaServer server = new MediaServer("alice", "bob"))
            {
                MultimediaManager alice = server.BehindTheLicence(handler, engine);
                Assert.True(alice.Available);
                Assert.Equal(0, SOLTADEX.Tools.Camera.GetCameraCount());
                Assert.Equal("alice", alice.CurrentUserID);
            }
            Ui.DropHandler();
        }

        [Fact]
        public void APictureMovedRightAfterItIsInsertedIsMovedOnTheBoard()
        {
            using (MediaServer server = new MediaServer("alice", "bob"))
            {
                MultimediaManager bob;
                MultimediaManager alice = AliceAndBob(server, out bob);
                SOLTADEX.Passive.WhiteBoard.WhiteBoardConnector board = new SOLTADEX.Passive.WhiteBoard.WhiteBoardConnector();
                System.Windows.Forms.Form window = Ui.Host(board);
                board.BeginConnect("bob");
                Ui.Pump(() => board.Connected && Ui.Get<object>(board.ViewEditor, "page") != null);
                // A noisy picture, far larger than one 2 KB fragment, moved at once with the Right key.
                Random random = new Random(1);
                System.Drawing.Bitmap picture = new System.Drawing.Bitmap(200, 200);
                for (int x = 0; x < 200; x++)
                {
                    for (int y = 0; y < 200; y++)
                    {
                        picture.SetPixel(x, y, System.Drawing.Color.FromArgb(random.Next(256), random.Next(256), random.Next(256)));
                    }
                }
                board.InsertImage(picture);
                Ui.Call(board.ViewEditor, "OnKeyDown", new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Right));
                // Time for anything still going out to reach the server.
                Thread.Sleep(1000);
                // Loaded again from the server, the board holds the picture one step to the right.
                board.Disconnect();
                board.BeginConnect("bob");
                Ui.Pump(() => board.Connected);
                Assert.True(board.Connected);
                PaintFramework.Views.IView view = Assert.Single(Ui.Get<List<PaintFramework.Views.IView>>(((PaintFramework.Application.Work)board.CurrentWork).GetPage(0), "views"));
                Assert.Equal(new System.Drawing.Rectangle(1, 0, 200, 200), view.Bounds);
                // Connected twice, the board is loaded again once when the connection is lost and logged on again, and not at all once closed.
                Channel.Session.ChannelSession session = alice.GetDeviceChannel(MultimediaDeviceType.WhiteBoard);
                Assert.Single(Array.FindAll(Ui.Get<Delegate>(session, "RelogonCompleted").GetInvocationList(), d => d.Target == board));
                List<ConnectResult> reloads = new List<ConnectResult>();
                board.ConnectEnded += delegate (ConnectResult result) { lock (reloads) reloads.Add(result); };
                Ui.Call(session, "OnConnectionInterrupted");
                Ui.Call(session, "OnRelogonCompleted", (object)null);
                Ui.Pump(() => reloads.Count > 0);
                window.Close();
                Ui.Call(session, "OnConnectionInterrupted");
                Ui.Call(session, "OnRelogonCompleted", (object)null);
                Thread.Sleep(1000);
                Assert.Equal(new List<ConnectResult> { ConnectResult.Succeed }, reloads);
            }
            Ui.DropHandler();
        }

        private static Delegate Handler(Type type, object target, string method)
        {
            return Delegate.CreateDelegate(type, target, method);
        }

        /// <summary>A handler logged on as alice, with her manager behind its licence line, and bob's.</summary>
        private static MultimediaManager AliceAndBob(MediaServer server, out MultimediaManager bob)
        {
            RecordingEngine engine = new RecordingEngine("alice");
            MultimediaManager alice = server.BehindTheLicence(Ui.LogOn(engine, new VeldeLia.TBUser { UserID = "alice", Name = "alice" }), engine);
            bob = server.Connect("bob");
            return alice;
        }

        [Fact]
        public void BobsMicrophoneIsHeardThroughTheCodecAndTheConnectionCloses()
        {
            using (MediaServer server = new MediaServer("alice", "bob"))
            {
                MultimediaManager bob;
                MultimediaManager alice = AliceAndBob(server, out bob);
                SOLTADEX.Passive.Audio.MicrophoneConnector microphone = new SOLTADEX.Passive.Audio.MicrophoneConnector();
                List<ConnectResult> results = new List<ConnectResult>();
                List<byte[]> frames = new List<byte[]>();
                microphone.ConnectEnded += delegate (ConnectResult result) { results.Add(result); };
                microphone.AudioDataReceived += delegate (byte[] frame) { lock (frames) frames.Add(frame); };
                microphone.BeginConnect("bob");
                Ui.Pump(() => frames.Count >= 3);
                Assert.Equal(new List<ConnectResult> { ConnectResult.Succeed }, results);
                // Decoded 20 ms frames: 320 samples of 16-bit sound.
                Assert.True(frames.Count >= 3);
                Assert.Equal(640, frames[0].Length);
                Channel.Session.ChannelSession session = alice.GetDeviceChannel(MultimediaDeviceType.Microphone);
                Assert.Equal(2, SessionHandlersOf(microphone, session));
                // A second connector to bob's microphone on the same channel is refused and attempts nothing.
                SOLTADEX.Passive.Audio.MicrophoneConnector again = new SOLTADEX.Passive.Audio.MicrophoneConnector();
                List<ConnectResult> refused = new List<ConnectResult>();
                again.ConnectEnded += delegate (ConnectResult result) { lock (refused) refused.Add(result); };
                again.BeginConnect("bob");
                DateTime until = DateTime.Now.AddSeconds(2);
                Ui.Pump(() => refused.Count > 1 || DateTime.Now > until);
                Assert.Equal(new List<ConnectResult> { ConnectResult.CantConnectRepeatly }, refused);
                // Once the first lets go, a connect cancelled at once does not keep the next one from connecting.
                microphone.Disconnect();
                // A connector that lets go leaves no logon or device-status handler on the session.
                Assert.Equal(0, SessionHandlersOf(microphone, session));
                again.BeginConnect("bob");
                again.Disconnect();
                Ui.Pump(() => Ui.Get<object>(again, "connectStatus").ToString() != "ConnectingTarget");
                again.BeginConnect("bob");
                Ui.Pump(() => refused.Count > 1);
                Assert.Equal(ConnectResult.Succeed, refused[refused.Count - 1]);
                // Connected again after letting go, it has them once each, not twice.
                Ui.Pump(() => again.Connected);
                again.Disconnect();
                again.BeginConnect("bob");
                Ui.Pump(() => again.Connected);
                Assert.Equal(2, SessionHandlersOf(again, session));
                alice.CloseConnection();
                bob.CloseConnection();
            }
            Ui.DropHandler();
        }

        /// <summary>How many of the session's LogonCompleted and DeviceStatusChanged handlers are the connector's.</summary>
        private static int SessionHandlersOf(object connector, Channel.Session.ChannelSession session)
        {
            int count = 0;
            // Counted under the connector's lock, so a connect under way has added all of its handlers.
            lock (Ui.Get<object>(connector, "lockObj"))
            {
                foreach (string name in new[] { "LogonCompleted", "DeviceStatusChanged" })
                {
                    Delegate handlers = Ui.Get<Delegate>(session, name);
                    count += handlers == null ? 0 : Array.FindAll(handlers.GetInvocationList(), d => d.Target == connector).Length;
                }
            }
            return count;
        }

        [Fact]
        public void CameraConnectorEndsWithNoDeviceAndTheDesktopArrives()
        {
            using (MediaServer server = new MediaServer("alice", "bob"))
            {
                MultimediaManager bob;
                AliceAndBob(server, out bob);
                SOLTADEX.Passive.Video.DynamicCameraConnector camera = new SOLTADEX.Passive.Video.DynamicCameraConnector();
                List<ConnectResult> results = new List<ConnectResult>();
                camera.ConnectEnded += delegate (ConnectResult result) { lock (results) results.Add(result); };
                camera.BeginConnect("bob");
                // The desktop viewer paints in a shown window, as the program shows it.
                SOLTADEX.Passive.RemoteDesktop.DesktopConnector desktop = new SOLTADEX.Passive.RemoteDesktop.DesktopConnector();
                desktop.ConnectEnded += delegate (ConnectResult result) { lock (results) results.Add(result); };
                System.Windows.Forms.Form window = Ui.Host(desktop);
                desktop.BeginConnect("bob");
                Ui.Pump(() => results.Count == 2 && desktop.GetCurrentImage() != null);
                // Bob has no camera: the camera connector ends with its own result, the desktop connects and shows his screen.
                Assert.Contains(ConnectResult.DeviceInvalid, results);
                Assert.Contains(ConnectResult.Succeed, results);
                Assert.NotNull(desktop.GetCurrentImage());
                window.Close();
            }
            Ui.DropHandler();
        }

        /// <summary>
        /// MultimediaManager.Initialize from the line after its licence check
        /// (LicenseGuard.RequireActiveLicense), as it is written; its session logs on behind the
        /// client logon's licence check (LogOnBehindTheLicence).
        /// </summary>
        internal static void InitializeBehindTheLicence(MultimediaManager manager, string userID, string userName, string serverIP, int serverPort)
        {
            Assert.Throws<InvalidOperationException>(() => manager.Initialize(userID, userName, serverIP, serverPort));
            IAgileLogger logger = Ui.Get<IAgileLogger>(manager, "logger");
            SOLTADEX.Engine.AdvancedOptions options = manager.Advanced;
            Channel.Session.ChannelSession mainSession = LogOnBehindTheLicence(userID, userName, serverIP, serverPort, manager, manager.ChannelMode, logger, manager.SecurityLogEnabled, manager.AutoReconnect, options.AllowDiscardFrameWhenBroadcast);
            Ui.Set(manager, "mainSession", mainSession);
            Assert.True(mainSession.GetConfiguration().CheckCodeHash(userID));
            Assert.Equal(manager.SystemToken, mainSession.GetConfiguration().SystemToken);
            mainSession.AddLogonCompleted((CbGeneric<Channel.Session.ChannelSession>)Handler(typeof(CbGeneric<Channel.Session.ChannelSession>), manager, "OnConnectionInterrupted"));
            mainSession.AddRelogonCompleted((CbGeneric<Channel.Session.ChannelSession>)Handler(typeof(CbGeneric<Channel.Session.ChannelSession>), manager, "OnConnectionRebuilt"));
            mainSession.AddFriendOffline((CbGeneric<Channel.Session.ChannelSession, string>)Handler(typeof(CbGeneric<Channel.Session.ChannelSession, string>), manager, "OnPeerOffline"));
            var sessions = Ui.Get<ESBasic.ObjectManagement.Managers.ObjectManager<MultimediaDeviceType, Channel.Session.ChannelSession>>(manager, "sessionManager");
            foreach (MultimediaDeviceType type in new[] { MultimediaDeviceType.Camera, MultimediaDeviceType.Desktop, MultimediaDeviceType.Microphone, MultimediaDeviceType.WhiteBoard, MultimediaDeviceType.MicroMessage })
            {
                sessions.Add(type, mainSession);
            }
            ServiceHost.SingletonHost audioHost = (ServiceHost.SingletonHost)ServiceHost.SingletonHost.GetOrCreate(manager.MicrophoneDeviceIndex, manager.SpeakerIndex, logger, options);
            Ui.Set(manager, "audioHost", audioHost);
            audioHost.GetStore().SampleSource().Volume = manager.VolumeAmplifyFactor;
            audioHost.GetStore().SampleSource().Position = options.MaxEndSoundSpanInMSecs / 10;
            audioHost.GetStore().AddDataPreparedHandler((CbGeneric<byte[]>)Handler(typeof(CbGeneric<byte[]>), manager, "OnAudioPlayed"));
            audioHost.GetStore().AddDataFailedHandler((CbGeneric<byte[]>)Handler(typeof(CbGeneric<byte[]>), manager, "OnAudioCaptured"));
            Conference.ConferenceMicrophone microphone = new Conference.ConferenceMicrophone(manager.CurrentUserID, sessions.Get(MultimediaDeviceType.Microphone), audioHost);
            Ui.Set(manager, "microphone", microphone);
            if (manager.CameraDeviceIndex == 0)
            {
                Ui.Set(manager, "cameraDeviceIndex", SOLTADEX.Tools.Camera.GetFirstValidCamera());
            }
            System.Drawing.Size? videoSize = SOLTADEX.Tools.Camera.MatchCameraVideoSize(manager.CameraDeviceIndex, manager.CameraVideoSize);
            if (videoSize.HasValue)
            {
                Ui.Set(manager, "cameraVideoSize", videoSize.Value);
            }
            CameraCapture.CameraStreamer camera = new CameraCapture.CameraStreamer(manager.CurrentUserID, sessions.Get(MultimediaDeviceType.Camera), Ui.Get<IVideoCapturerFactory>(manager, "videoCapturerFactory"), manager.CameraDeviceIndex, manager.CameraVideoSize, mainSession.GetConfiguration().CameraFramerate, Ui.Get<int>(manager, "cameraEncodeQuality"), manager.VideoFrameDisardedMode, options.UseCameraOriginFormatFirst, logger);
            Ui.Set(manager, "cameraStreamer", camera);
            RemoteDesktopHosting.RemoteDesktopHost desktop = new RemoteDesktopHosting.RemoteDesktopHost(manager.CurrentUserID, sessions.Get(MultimediaDeviceType.Desktop), mainSession.GetConfiguration().DesktopFramerate, Ui.Get<int>(manager, "desktopEncodeQuality"), manager.DesktopRegion, logger);
            Ui.Set(manager, "desktopHost", desktop);
            Ui.Set(manager, "whiteBoardRegistry", new ConferenceGuests.GuestRegistry(manager, logger));
            CbGeneric<MultimediaDeviceType, string> onError = (CbGeneric<MultimediaDeviceType, string>)Handler(typeof(CbGeneric<MultimediaDeviceType, string>), manager, "OnDeviceErrorOccurred");
            microphone.AddErrorHandler(onError);
            camera.AddErrorOccurred(onError);
            camera.AddVideoSizeChanged((CbGeneric<System.Drawing.Size>)Handler(typeof(CbGeneric<System.Drawing.Size>), manager, "OnCameraVideoSizeChanged"));
            microphone.RegisterDevice();
            camera.RegisterDevice();
            desktop.ResetSession();
            Ui.Get<Booking.BookingCoordinator>(manager, "bookingCoordinator").Initialize(sessions.Get(MultimediaDeviceType.Microphone), camera, microphone);
            Ui.Set(manager, "multimediaMonitor", new Streaming.Monitoring.JitterBufferMonitor(audioHost, microphone));
            Ui.Set(manager, "microMessageController", new MicroMessaging.Capture.CaptureMessageController(sessions.Get(MultimediaDeviceType.MicroMessage)));
            Ui.Set(manager, "chatGroupEntrance", new MultiChatGateway.ChatGroupEntrance(mainSession));
            Ui.Set(manager, "initialized", true);
        }

        /// <summary>
        /// The multimedia session as its constructor logs on, with the logon request made behind
        /// the client logon's licence check (RoomClient2.Logon reads its key from
        /// Licensing2.LicenseChecker): the rest of ChatClient6.Initialize and of the constructor
        /// then run as written.
        /// </summary>
        private static Channel.Session.ChannelSession LogOnBehindTheLicence(string userID, string password, string serverIP, int serverPort, params object[] rest)
        {
            Channel.Session.ChannelSession session = (Channel.Session.ChannelSession)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(Channel.Session.ChannelSession));
            List<object> args = new List<object> { true, userID, password, serverIP, serverPort };
            args.AddRange(rest);
            TargetInvocationException stop = Assert.Throws<TargetInvocationException>(() => typeof(Channel.Session.ChannelSession).GetConstructors()[0].Invoke(session, args.ToArray()));
            Assert.IsType<TypeInitializationException>(stop.InnerException);

            Client.Session.ChatClient6 proxy = Ui.Get<Client.Session.ChatClient6>(session, "proxy");
            global::ChatClient6.RoomClient2 room = Ui.Get<global::ChatClient6.RoomClient2>(proxy, "roomClient");
            global::PacketFactories.IPacketFactory sender = Ui.Get<global::PacketFactories.IPacketFactory>(room, "requestSender");
            int logon = Ui.Get<SOLTADEX.Communication.Plus.Application.Basic.BasicMessageTypeRoom>(room, "currentRoom").Logon;
            var request = sender.Resolve222(Ui.Get<string>(room, "account"), logon, new SOLTADEX.Communication.Plus.Application.Basic.ReqLogonContract(password, proxy.SystemToken, Resources3.StringTable.GetString(185066)));
            var answer = sender.Create<SOLTADEX.Communication.Plus.Application.Basic.ResLogonContract>(Ui.Get<object>(room, "messageChannel").GetType().GetMethod("Request").Invoke(Ui.Get<object>(room, "messageChannel"), new object[] { request, logon }) as ChannelModels.IPacket);
            Assert.Equal(SOLTADEX.Communication.Plus.Application.Basic.LogonResult.Succeed, answer.LogonResult);
            // The server asks for P2P and serves it at the port after its own.
            Assert.True(answer.P2PEnabled && answer.UseAsP2PServer);
            object connection = Ui.Get<object>(proxy, "connection");
            var routers = Ui.Get<List<MessageRouting.IMessageProcessor>>(Ui.Get<object>(proxy, "keyReceiver"), "processors");
            P2PRouting.P2PMessageRouter p2pRouter = (P2PRouting.P2PMessageRouter)routers[2];
            var p2pSessionController = Ui.Get<P2PSessionBridge.P2PSessionController>(p2pRouter, "sessionManager");
            var channel = Ui.Get<Channels.ClientChannel>(Ui.Get<object>(proxy, "fileSessionEngine"), "channel");
            var remote = ((Channels.Peers.IPeerChannel)connection).GetRemoteEndPoint();
            JpDKxxkzCfcQsIIy5ji.ISessionSource source = new JpDKxxkzCfcQsIIy5ji.ISessionSource();
            source.SetP2PServerEndPoint(new SOLTADEX.Communication.Basic.AgileIPEndPoint(remote.Address, remote.Port + 1));
            source.SetLogger(Ui.Get<IAgileLogger>(proxy, "logger"));
            source.SetConnection((TdZt8FexoBF9h8IemTf.Connection2)connection);
            source.SetSessionManager(p2pSessionController);
            source.SetMessageTypeRoom((SOLTADEX.Communication.Plus.Application.P2PSession.P2PSessionMessageTypeRoom)Ui.Get<object>(p2pRouter, "messageTypeRoom"));
            source.P2PChannelClosed += (CbGeneric<Messaging4.RelayMessage>)Handler(typeof(CbGeneric<Messaging4.RelayMessage>), proxy, "OnP2PChannelClosed");
            source.Initialize(userID, false);
            Ui.Get<SncYnnCtHCb3HZCgaZO.IP2PChannelSession>(channel, "session").OnError(source);
            p2pRouter.BindSession(source);
            Ui.Get<FileTransferEngines.FileSessionEngine>(proxy, "fileSessionEngine").SetNameResolver(new UdpSessions.UdpSessionLocator((iq2Lyk3GttYKOvl8fGk.P2PChannelManager)source));
            Ui.Get<zbY47gC8isw3SjJVe2x.IChatClient>(proxy, "chatClient").SetP2PChannelManager((iq2Lyk3GttYKOvl8fGk.P2PChannelManager)source);
            Ui.Set(proxy, "sessionSource", source);
            Ui.Set(proxy, "p2pEnabled", true);
            Ui.Set(proxy, "groupRelationEnabled", answer.GroupRelationEnabled);
            Ui.Get<DetectionEngines.DetectionCycleEngine>(proxy, "detectionEngine").StartIfSpanConfigured();
            room.Disconnect();
            Ui.Set(proxy, "currentUserID", userID);
            Ui.Set(proxy, "initialized", true);
            Ui.Get<TdZt8FexoBF9h8IemTf.Connection2>(proxy, "connection").AutoReconnect = proxy.AutoReconnect;

            GroupChat2.GroupSession groups = Ui.Get<GroupChat2.GroupSession>(session, "groupSession");
            groups.Initialize(userID);
            proxy.P2PChannel.SetSetting(default(Uwt1mk3mom5fB3F5Y0v.YCyabL3foebUMLLC026));
            Ui.Get<Paint.Broadcasting.BroadcastHandler>(session, "broadcastHandler").SetGroupChat(groups);
            Ui.Set(session, "authorization", Ui.Call(session, "GetAuthorizationFromServer"));
            Ui.Set(session, "configuration", Ui.Call(session, "GetConfigurationFromServer"));
            groups.AddBroadcastAudioHandler((CbGeneric<string, string, byte[]>)Handler(typeof(CbGeneric<string, string, byte[]>), session, "OnGroupDataReceived"));
            groups.BroadcastReceived += (CbGeneric<string, string, int, byte[]>)Handler(typeof(CbGeneric<string, string, int, byte[]>), session, "OnBroadcastReceived");
            proxy.ConnectionInterrupted += (CbGeneric)Handler(typeof(CbGeneric), session, "OnConnectionInterrupted");
            proxy.RelogonCompleted += (CbGeneric<SOLTADEX.Communication.Plus.Application.Basic.LogonResponse>)Handler(typeof(CbGeneric<SOLTADEX.Communication.Plus.Application.Basic.LogonResponse>), session, "OnRelogonCompleted");
            proxy.FriendChannel.FriendOffline += (CbGeneric<string>)Handler(typeof(CbGeneric<string>), session, "OnFriendOffline");
            return session;
        }
    }
}
