using System;
using System.Net;
using ESBasic;
using ESBasic.Loggers;
using SOLTADEX.Communication.Basic;
using SOLTADEX.Communication.Plus.Application.P2PSession;
using B4MBKnY12hcwYT1d1ES;
using BroadcastChannel;
using ChannelHost;
using ChannelModels;
using Closing;
using hElZLiYPUlBM6wl8Otn;
using Messaging14;
using Modes;
using MvEMkjewo8IiAHdHnXL;
using o0hcuVepJdWR1ow5yaA;
using OP1MvbPXtT8S2keIwUZ;
using PeerSessions;
using Sessions5;
using TdZt8FexoBF9h8IemTf;
using tEycRJwSWBNKmD0bpCm;
using UTLvCYTm4os0bbWKDpW;
namespace P2PSessionNetwork
{
    class P2PSessionManager : SessionBase
    {
        

     private event CbGeneric<string,  IPEndPoint> userConnected;
   private event CbGeneric<string>  userDisconnected;

        public void AddUserConnectedHandler(CbGeneric<string, IPEndPoint> handler)
        {
            userConnected += handler;
        }

        public void RemoveUserConnectedHandler(CbGeneric<string, IPEndPoint> handler)
        {
            userConnected -= handler;
        }

        public void AddUserDisconnectedHandler(CbGeneric<string> handler)
        {
            userDisconnected += handler;
        }

        public void RemoveUserDisconnectedHandler(CbGeneric<string> handler)
        {
            userDisconnected -= handler;
        }

        private static  CbGeneric<string,IPEndPoint> emptyConnectedHandler;
        private static CbGeneric<string> emptyDisconnectedHandler;

        /// <summary>
        /// The shared no-op handlers keep both events non-null, so OnPeerConnected and
        /// OnPeerDisconnected can raise them without a null check. They are private, so outside
        /// callers cannot remove them through the Remove methods.
        /// </summary>
        public P2PSessionManager()
        {
            // The no-op delegates are static and created only once, and every instance subscribes
            // the same ones.
            if (emptyConnectedHandler == null)
            {
                emptyConnectedHandler = delegate { };
            }
            AddUserConnectedHandler(emptyConnectedHandler);
            if (emptyDisconnectedHandler == null)
            {
                emptyDisconnectedHandler= delegate { };
            }
            this.AddUserDisconnectedHandler(emptyDisconnectedHandler);

        }
        object connection=null;
        object session;
        object server;
      private  P2PSessionMessageTypeRoom messageTypes=null;

        public void HandleSessionMessage(int userID, Connection2 connection, P2PSessionMessageTypeRoom messageTypes)
        {
            // messageTypes must be stored before Initialize, because ValidateChannelRequest reads
            // it once the channel is live.
            this.messageTypes = messageTypes;
            // The helpers cast this value to ConnectionSource, so the connection passed in must be
            // one or they throw InvalidCastException.
            this.connection = connection;
            this.Initialize();
        }


        private void Initialize()
        {
            if (this.server != null)
            {
                ((P2PServer)this.server).SomeOneConnected -= new CbGeneric<PeerSession>(this.OnPeerConnected);
                ((P2PServer)this.server).SomeOneDisconnected -= new CbGeneric<PeerSession, CloseReason>(this.OnPeerDisconnected);
            }
            if (this.session != null)
            {
                this.Close();
            }
            // The wrapper returned here is cast to ConnectionSource, IPeerConnection,
            // IBroadcastChannel and IDisposable below, so it must implement all four.
            this.session = CreateServerEngine(GetMode(this.connection));
            // The settings are copied from the connection onto the new session before anything is
            // initialized, so the session starts with them in place.
            SetPort(this.session, GetPort(this.connection));
            SetBindingAddress(this.session, null);
            SetEnabled(this.session, true);
            RegisterHandler(this.session, this);
            SetCodec(this.session, GetCodec(this.connection));
            SetLogger(this.session, GetSourceLogger(this.connection));
            SetMaxMessageLength(this.session, GetMaxMessageLength(this.connection));
            SetChannelHost(this.session, GetChannelHost(this.connection));
            SetSourceSendBufferSize(this.session, GetSourceSendBufferSize(this.connection));
            SetSourceReceiveBufferSize(this.session, GetSourceReceiveBufferSize(this.connection));
            // A new server and a new session are created on every call, including calls made
            // through Reconfigure.
            this.server = new P2PServer();
            SetConnectionMode(this.server, ConnectionMode.OMC);
            SetMaxUsers(this.server, 0);
            // The session is attached and both events are wired before InitializeChannel, so a
            // peer joining during start-up is still reported.
            AttachHandler(this.server, this.session);
            ((P2PServer)this.server).SomeOneConnected += new CbGeneric<PeerSession>(this.OnPeerConnected);
            ((P2PServer)this.server).SomeOneDisconnected += new CbGeneric<PeerSession, CloseReason>(this.OnPeerDisconnected);
            // The server is initialized before the session transport, matching the order of setup
            // above.
            InitializeChannel(this.server);
            InitializeTransport(this.session);
        }

        private void OnPeerDisconnected(PeerSession peer, CloseReason reason)
        {
            this.userDisconnected((string)GetUserId(peer));
        }

        private void OnPeerConnected(PeerSession peer)
        {
            this.userConnected((string)GetUserId(peer), (IPEndPoint)GetUserEndPoint(peer));
        }


        public void DisposeTransport()
        {
            DisposeObject(this.session);
        }

        public void Close()
        {
            // Close runs CloseTransport before Dispose. DisposeTransport only disposes.
            CloseTransport(this.session);
            DisposeObject(this.session);
        }

        public void Reconfigure()
        {
            this.Initialize();
        }

        public void CloseUserConnection(string userName)
        {
            IPEndPoint iPEndPoint;
            // If the user has no known endpoint, the method returns without closing anything.
            iPEndPoint = (IPEndPoint)FindEndPoint(this.server, userName);
            if (iPEndPoint == null)
            {
                return;
            }
            CloseEndPointConnection(this.session, iPEndPoint, CloseReason.Send);
        }

        public bool? IsChannelBusy(string userName)
        {
            IPEndPoint iPEndPoint = ((P2PServer)this.server).GetUserEndPoint(userName);
            // The result has three states: null when the user has no endpoint, otherwise whether
            // the channel to that endpoint is busy.
            return (iPEndPoint == null) ? null : new bool?(((IBroadcastChannel)this.session).ChannelIsBusy(iPEndPoint));
        }

        public bool IsUserOnline(string userName)
        {
            return IsUserOnLine2(this.server, userName);
        }

        /// <summary>
        /// A user with no endpoint is ignored, and the send results of both branches are discarded.
        /// </summary>
        public void CheckChannelBusy(string userName, IPacket tempPacket, bool dirIsSend, ActionTypeOnChannelIsBusy algorithmType)
        {
            IPEndPoint iPEndPoint;
            iPEndPoint = (IPEndPoint)FindEndPoint(this.server, userName);
            if (iPEndPoint == null)
            {
                return;
            }
            // When dirIsSend is true the packet goes through TrySendWithRetry, otherwise through a
            // single TrySend. In both cases the busy action is decided by algorithmType.
            if (dirIsSend)
            {
                TrySendWithRetry(this.session, iPEndPoint, tempPacket, algorithmType);
            }
            else
            {
                TrySend(this.session, iPEndPoint, tempPacket, algorithmType);
            }
        }

        public bool IsMessageValid(IPEndPoint endPoint, ChannelRequestType dir, IPacket packet)
        {
            // Requests that are not sends are always accepted.
            if (dir != ChannelRequestType.Send)
            {
                return true;
            }
            // The only send accepted is the TcpP2PChannelTest message. It binds the remote
            // endpoint to the user ID in its header, which records the first contact. Every other
            // send is rejected.
            if (GetMessageType(GetMessageHeader(packet)) == GetTcpP2PChannelTest(this.messageTypes))
            {
                RegisterEndPoint(this.session, endPoint, GetHeaderUserId(GetMessageHeader(packet)));
                return true;
            }
            return false;
        }


        internal static ClientKind GetMode(object a)
        {
            return ((ConnectionSource)a).GetMode();
        }

        internal static object CreateServerEngine(ClientKind a)
        {
            return TransportEngineFactory.CreateServerEngine(a);
        }

        internal static int GetPort(object a)
        {
            return ((ConnectionSource)a).Port;
        }

        internal static void SetPort(object a, int b)
        {
            ((ConnectionSource)a).SetPort(b);
        }

        internal static void SetBindingAddress(object a, object b)
        {
            ((ConnectionSource)a).SetBindingAddress((string)b);
        }

        internal static void SetEnabled(object a, bool b)
        {
            ((IPeerConnection)a).SetActive(b);
        }

        internal static void RegisterHandler(object a, object b)
        {
            ((IPeerConnection)a).SetMessageFilter((SessionBase)b);
        }

        internal static object GetCodec(object a)
        {
            return ((ConnectionSource)a).GetCodec();
        }

        internal static void SetCodec(object a, object b)
        {
            ((ConnectionSource)a).AssignCodec((ChannelCodec)b);
        }

        internal static object GetSourceLogger(object a)
        {
            return ((ConnectionSource)a).GetLogger();
        }

        internal static void SetLogger(object a, object b)
        {
            ((ConnectionSource)a).EsfLogger = (IAgileLogger)b;
        }

        internal static int GetMaxMessageLength(object a)
        {
            return ((ConnectionSource)a).GetMaxMessageLength();
        }

        internal static void SetMaxMessageLength(object a, int b)
        {
            ((ConnectionSource)a).AssignMaxMessageLength(b);
        }

        internal static object GetChannelHost(object a)
        {
            return ((ConnectionSource)a).GetChannelHost();
        }

        internal static void SetChannelHost(object a, object b)
        {
            ((ConnectionSource)a).imethod_16((IChannelHost)b);
        }

        internal static int GetSourceSendBufferSize(object a)
        {
            return ((ConnectionSource)a).GetSendBufferSize();
        }

        internal static void SetSourceSendBufferSize(object a, int b)
        {
            ((ConnectionSource)a).SetSendBufferSize(b);
        }

        internal static int GetSourceReceiveBufferSize(object a)
        {
            return ((ConnectionSource)a).GetReceiveBufferSize();
        }

        internal static void SetSourceReceiveBufferSize(object a, int b)
        {
            ((ConnectionSource)a).SetReceiveBufferSize(b);
        }

        internal static void SetConnectionMode(object a, ConnectionMode b)
        {
            ((P2PServer)a).SetConnectionMode(b);
        }

        internal static void SetMaxUsers(object a, int b)
        {
            ((P2PServer)a).SetMaxUsers(b);
        }

        internal static void AttachHandler(object a, object b)
        {
            ((P2PServer)a).SetEngine((IPeerConnection)b);
        }

        internal static void InitializeChannel(object a)
        {
            ((P2PServer)a).Initialize();
        }

        internal static void InitializeTransport(object a)
        {
            ((ConnectionSource)a).Initialize();
        }

        internal static object GetUserId(object a)
        {

         // Callers cast this value to string, so UserID must be a string or null.
         return    ((PeerSession)a).UserID;
        }

        internal static object GetUserEndPoint(object a)
        {
            return ((PeerSession)a).EndPoint;
        }

        internal static void DisposeObject(object a)
        {
            ((IDisposable)a).Dispose();
        }

        internal static void CloseTransport(object a)
        {
            ((IPeerConnection)a).Close();
        }

        /// <summary>
        /// Every helper below casts its object arguments to the expected type and throws
        /// InvalidCastException on a mismatch.
        /// </summary>
        internal static object FindEndPoint(object a,object b)
        {
            return ((P2PServer)a).GetUserEndPoint((string)b);
        }

        internal static void CloseEndPointConnection(object a,object b,CloseReason c)
        {
            ((IPeerConnection)a).CloseConnection((IPEndPoint)b, c);
        }

        internal static bool IsUserOnLine2(object a, object b)
        {
            return ((P2PServer)a).IsUserOnLine((string)b);
        }

        internal static bool TrySendWithRetry(object a,object b,object c,ActionTypeOnChannelIsBusy e)
        {

            return ((IBroadcastChannel)a).TrySendWithRetry((IPEndPoint)b, (IPacket)c, e);
        }
        internal static bool TrySend(object a, object b, object c, ActionTypeOnChannelIsBusy e)
        {
            return ((IBroadcastChannel)a).TrySend((IPEndPoint)b, (IPacket)c, e);
        }

        internal static object GetMessageHeader(object a)
        {
            return ((IPacket)a).Header;
        }

        internal static int GetMessageType(object a)
        {

            return ((IMessage)a).MessageType;
        }
        internal static int GetTcpP2PChannelTest(object a)
        {

            return ((P2PSessionMessageTypeRoom)a).TcpP2PChannelTest;
        }
        internal static  object GetHeaderUserId(object a)
        {
            return ((IMessage)a).UserID;
        }
        internal static void RegisterEndPoint(object a,object b ,object c)
        {
            ((IPeerConnection)a).SetUserID((IPEndPoint)b,(string)c);
        }
    }
}
