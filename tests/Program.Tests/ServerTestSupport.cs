using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using ESBasic.Loggers;
using ESFramework.Server;
using ESPlus.Application.Basic;
using ESPlus.Application.Basic.Server;
using ESPlus.Application.CustomizeInfo;
using JIS3ud5HZBuQCsj430w;
using Messaging.Protocol2;
using PacketContract;
using UserRegistry;

namespace Program.Tests
{
    // What the server tests share: running a server's start as its own process, free ports, and
    // the parts the server engines join, wired the way their Initialize wires them.
    internal static class ServerTestSupport
    {
        public static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>A free UDP port (a free TCP port may be taken for UDP).</summary>
        public static int FreeUdpPort()
        {
            using (UdpClient free = new UdpClient(0))
            {
                return ((IPEndPoint)free.Client.LocalEndPoint).Port;
            }
        }

        /// <summary>
        /// Runs servers/NAME's program (built beside this test assembly's configuration) with the
        /// arguments; returns its exit code and what it wrote, or fails when it is still running
        /// after a minute.
        /// </summary>
        public static int RunStart(string name, string arguments, out string output)
        {
            using (Process p = Start(name, arguments))
            {
                System.Threading.Tasks.Task<string> err = p.StandardError.ReadToEndAsync();
                System.Threading.Tasks.Task<string> outText = p.StandardOutput.ReadToEndAsync();
                if (!p.WaitForExit(60000))
                {
                    p.Kill();
                    throw new Exception(name + " is still running after a minute: nothing stopped it.");
                }
                output = outText.Result + err.Result;
                return p.ExitCode;
            }
        }

        /// <summary>
        /// Starts servers/NAME's program with the arguments, its output redirected.
        /// </summary>
        public static Process Start(string name, string arguments)
        {
            string testDir = Path.GetDirectoryName(typeof(ServerTestSupport).Assembly.Location);
            string config = new DirectoryInfo(testDir).Parent.Name;
            DirectoryInfo root = new DirectoryInfo(testDir);
            while (root != null && !Directory.Exists(Path.Combine(root.FullName, "servers")))
            {
                root = root.Parent;
            }
            string exe = Path.Combine(root.FullName, "servers", name, "bin", config, "net48", name + ".exe");
            if (!File.Exists(exe))
            {
                throw new FileNotFoundException(name + " is not built: " + exe);
            }
            bool mono = Type.GetType("Mono.Runtime") != null;
            ProcessStartInfo info = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + arguments : arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            info.WorkingDirectory = Path.GetTempPath();
            return Process.Start(info);
        }

        public static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 100 && !condition(); i++)
            {
                Thread.Sleep(50);
            }
            return condition();
        }
    }

    /// <summary>
    /// The transport under the engines, as the engines' parts use it: their TCP listener opens only
    /// past its licence check (Licensing2.LicenseChecker), so here it records what they send and
    /// close, and reports a closed connection and a connection naming its user as the listener does.
    /// </summary>
    internal class RecordingTransport : RealProxy
    {
        public readonly List<KeyValuePair<IPEndPoint, IPacketContract>> Sent = new List<KeyValuePair<IPEndPoint, IPacketContract>>();
        public readonly List<IPEndPoint> Closed = new List<IPEndPoint>();
        private readonly Dictionary<string, Delegate> events = new Dictionary<string, Delegate>();
        private string serverID = "";

        public RecordingTransport() : base(typeof(PortListener))
        {
        }

        public PortListener Listener
        {
            get { return (PortListener)this.GetTransparentProxy(); }
        }

        /// <summary>
        /// What was sent to the address, in order.
        /// </summary>
        public List<IPacketContract> SentTo(IPEndPoint address)
        {
            lock (this.Sent)
            {
                return this.Sent.Where(s => s.Key.Equals(address)).Select(s => s.Value).ToList();
            }
        }

        /// <summary>
        /// The connection from the address names its user (as a logged-on connection does).
        /// </summary>
        public void RegisterAddress(IPEndPoint address, string userID)
        {
            this.Raise("UserRegistered", address, userID);
        }

        private void Raise(string name, params object[] args)
        {
            Delegate handler;
            lock (this.events)
            {
                this.events.TryGetValue(name, out handler);
            }
            if (handler != null)
            {
                handler.DynamicInvoke(args);
            }
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            string name = call.MethodName;
            Type returnType = ((MethodInfo)call.MethodBase).ReturnType;
            object result = returnType.IsValueType && returnType != typeof(void) ? Activator.CreateInstance(returnType) : null;
            if (name.StartsWith("add_") || name.StartsWith("remove_"))
            {
                string eventName = name.Substring(name.IndexOf('_') + 1);
                lock (this.events)
                {
                    Delegate current;
                    this.events.TryGetValue(eventName, out current);
                    this.events[eventName] = name.StartsWith("add_") ? Delegate.Combine(current, (Delegate)call.Args[0]) : Delegate.Remove(current, (Delegate)call.Args[0]);
                }
            }
            else if (name == "SendToEndPoint" || name == "SendToEndPointAsync")
            {
                lock (this.Sent)
                {
                    this.Sent.Add(new KeyValuePair<IPEndPoint, IPacketContract>((IPEndPoint)call.Args[0], (IPacketContract)call.Args[1]));
                }
                result = true;
            }
            else if (name == "CloseConnection")
            {
                lock (this.Closed)
                {
                    this.Closed.Add((IPEndPoint)call.Args[0]);
                }
                this.Raise("SomeOneDisconnected", call.Args[0], DisconnectedType.BeingKickedOut);
            }
            else if (name == "IsChannelBusy")
            {
                result = true;
            }
            else if (name == "SetServerID")
            {
                this.serverID = (string)call.Args[0];
            }
            else if (name == "get_ServerID")
            {
                result = this.serverID;
            }
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }
    }

    /// <summary>
    /// The parts of a server engine below its expiry check: the user manager, the sender, the
    /// message rooms and the basic and customize controllers, joined as RapidServerEngine.Initialize
    /// (and AcmsRapidEngine.Initialize) join them, over a recording transport.
    /// </summary>
    internal class EngineParts
    {
        public readonly Serialization4.ContractSerializer Serializer = new Serialization4.ContractSerializer();
        public readonly BasicMessageTypeRoom BasicRoom = new BasicMessageTypeRoom();
        public readonly CustomizeMessageTypeRoom CustomizeRoom = new CustomizeMessageTypeRoom();
        public readonly RecordingTransport Transport = new RecordingTransport();
        public readonly ServerUserManager Users = new ServerUserManager();
        public readonly Messaging10.UserMessageSender Sender = new Messaging10.UserMessageSender();
        public readonly BasicServer.BasicServerController Basic = new BasicServer.BasicServerController();
        public readonly CustomizeServer.CustomizeServerController Customize = new CustomizeServer.CustomizeServerController();
        private int messageID = 1;

        public EngineParts(IBasicHandler basicHandler, ICustomizeHandler customizeHandler, int heartbeatTimeoutInSecs)
        {
            IAgileLogger logger = new EmptyAgileLogger();
            PortListener listener = this.Transport.Listener;
            this.BasicRoom.Initialize();
            this.CustomizeRoom.Initialize();
            this.Users.RelogonMode = RelogonMode.ReplaceOld;
            this.Users.SetHeartbeatTimeout(heartbeatTimeoutInSecs);
            this.Users.SetLogger(logger);
            this.Users.SetListener(listener);
            this.Users.Initialize();
            PlatformUsers.ServerPlatformUserManager platformUsers = new PlatformUsers.ServerPlatformUserManager(this.Users);

            this.Sender.UserManager = this.Users;
            this.Sender.MessageRouter = new Subscriptions.SubscriptionHub();
            this.Sender.EndPointSender = listener;
            this.Sender.Logger = logger;

            this.Basic.SetCloseConnectionHandler(delegate (string reason, IPEndPoint address) { listener.CloseConnection(address, reason); });
            this.Basic.SetMessageTypeRoom(this.BasicRoom);
            this.Basic.SetChannelProvider(this.Serializer);
            this.Basic.SetUserManager(this.Users);
            this.Basic.SetMessageSender(this.Sender);
            this.Basic.SetBasicHandler(basicHandler);
            this.Basic.SetPlatformUserManager(platformUsers);
            this.Basic.Initialize();

            App.Controllers.AdvancedController advanced = new App.Controllers.AdvancedController();
            this.Customize.SetMessageTransport(this.Serializer);
            this.Customize.SetLogger(logger);
            this.Customize.SetCustomizeHandler(customizeHandler);
            this.Customize.SetMessageTypeRoom(this.CustomizeRoom);
            this.Customize.SetChannelSender(this.Sender);
            this.Customize.SetUserManager(this.Users);
            this.Customize.SetDefaultTimeout(30);
            this.Customize.SetPlatformUserManager(platformUsers);
            this.Customize.Configure(advanced.CustomizeInfoHandleMode, advanced.QueueWorkerThreadCount);
        }

        public static IPEndPoint Address(int n)
        {
            return new IPEndPoint(IPAddress.Loopback, 5000 + n);
        }

        /// <summary>
        /// A message as the listener hands it on: from the user at the address, with the body.
        /// </summary>
        public IPacketContract Message<T>(string userID, int messageType, T body, string destUserID, IPEndPoint from) where T : class
        {
            ByteStreaming.ReceivedMessage made = (ByteStreaming.ReceivedMessage)this.Serializer.OpenChannel222<T>(userID, messageType, body, destUserID, this.messageID++);
            return new ByteStreaming.ReceivedMessage(made.GetHead(), made.Body, from);
        }

        /// <summary>
        /// The body of a message the parts sent, read back as the receiving side reads it.
        /// </summary>
        public T Body<T>(IPacketContract sent) where T : class, new()
        {
            byte[] bytes = sent.ToStream();
            ChatMessage header = ChatMessage.Parse(bytes, 0);
            return this.Serializer.CreateChannel<T>(new ByteStreaming.ReceivedMessage(header, bytes, ChatMessage.HeaderLength, null));
        }
    }
}
