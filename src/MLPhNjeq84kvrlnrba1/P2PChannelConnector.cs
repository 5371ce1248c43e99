using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using ESBasic;
using ESBasic.Loggers;
using ESBasic.ObjectManagement.Managers;
using SOLTADEX.Communication.Basic;
using SOLTADEX.Communication.Basic.Server.UserManagement;
using SOLTADEX.Communication.Plus.Application.P2PSession;
using BroadcastChannel;
using ChannelEvents;
using ChannelHost;
using ChannelModels;
using ChannelSettings;
using KGDZCOert9NXtG60hVw;
using kxkwKNPyariEbNLd7Gf;
using Messaging14;
using Messaging4;
using MvEMkjewo8IiAHdHnXL;
using o0hcuVepJdWR1ow5yaA;
using PacketFactories;
using P2P.Channels;
using Resources3;
using Sessions5;
using SVF6cEkf0fpaGFJRLm4;
using TdZt8FexoBF9h8IemTf;
using UQ3MwrPnN12MYDxrfeO;

namespace MLPhNjeq84kvrlnrba1
{
    internal class P2PChannelConnector : egmMiie3siFalXw3wql.IP2PChannelBase, IP2PChannelHost
    {
        internal static bool IsInitialized;
        private bool securityLogEnabled;
        private object serverEndPoint;
        private object udpEngine;
        private object currentUserId;
        public object PublicIp;
        private ObjectManager<string, RelayMessage> channelManager = new ObjectManager<string, RelayMessage>();
        private object publicUdpPortReceived;
        private object clientEngine;
        private bool online = true;
        private object messageTypeRoom = null;
        private object logger = new EmptyAgileLogger();
        private int publicUdpPort = 0;

        public event CbGeneric<RelayMessage> P2PChannelOpened;

        public event CbGeneric<RelayMessage> P2PChannelClosed;

        public P2PChannelConnector(AgileIPEndPoint serverEndPoint, Connection2 clientEngine, P2PSessionMessageTypeRoom messageTypeRoom, bool securityLogEnabled, IAgileLogger logger)
        {
            // Empty handlers let the events be raised without a null check.
            this.P2PChannelOpened += delegate { };
            this.P2PChannelClosed += delegate { };
            this.serverEndPoint = serverEndPoint;
            this.clientEngine = clientEngine;
            this.messageTypeRoom = messageTypeRoom;
            this.securityLogEnabled = securityLogEnabled;
            this.logger = logger;
        }

        /// <summary>
        /// Raised once the server has reported this client's public UDP port.
        /// </summary>
        public event CbGeneric PublicUdpPortReceived
        {
            add { this.publicUdpPortReceived = (CbGeneric)Delegate.Combine((CbGeneric)this.publicUdpPortReceived, value); }
            remove { this.publicUdpPortReceived = (CbGeneric)Delegate.Remove((CbGeneric)this.publicUdpPortReceived, value); }
        }

        public void SetPeerInfo(Connection2 clientEngine)
        {
            this.clientEngine = clientEngine;
        }

        public bool IsOnline()
        {
            return this.online;
        }

        public void SetOnline(bool online)
        {
            this.online = online;
        }

        public void SetSessionMessageType(P2PSessionMessageTypeRoom messageTypeRoom)
        {
            this.messageTypeRoom = messageTypeRoom;
        }

        public void SetLogger(IAgileLogger logger)
        {
            // A null logger is replaced with an empty one so later Log calls need no null check.
            IAgileLogger agileLogger = logger;
            if (logger == null)
            {
                agileLogger = new EmptyAgileLogger();
            }
            this.logger = agileLogger;
        }

        public int GetChannelCount()
        {
            return ((ConnectionSource)this.udpEngine).Port;
        }

        public int GetPublicUdpPort()
        {
            return this.publicUdpPort;
        }

        public BusyCheckableChannel GetUdpSessionManager()
        {
            return ((IChannelSettings)this.udpEngine).Options();
        }

        public void StartSession(string currentUserId, string publicIp)
        {
            this.currentUserId = currentUserId;
            this.PublicIp = publicIp;
            // The engine is built and wired only on the first call. Later calls only update the
            // ids and ask for the public port again.
            if (this.udpEngine == null)
            {
                this.udpEngine = TransportEngineFactory.CreateUdpEngine();
                ConnectionSource engine = (ConnectionSource)this.udpEngine;
                ConnectionSource client = (ConnectionSource)this.clientEngine;
                ((IChannelSettings)this.udpEngine).Mode(client.GetMode());
                engine.AssignCodec(client.GetCodec());
                engine.EsfLogger = (IAgileLogger)this.logger;
                engine.AssignMaxMessageLength(client.GetMaxMessageLength());
                engine.imethod_16(client.GetChannelHost());
                engine.SetPort(0);
                engine.SetSendBufferSize(client.GetSendBufferSize());
                engine.SetReceiveBufferSize(client.GetReceiveBufferSize());
                ((IChannelSettings)this.udpEngine).Enabled(true);
                engine.MessageReceived += new CbGeneric<IPacket>(this.OnMessageReceived);
                engine.Initialize();
                // The session manager comes from the engine's options, so its settings and handler
                // are attached only after Initialize.
                this.GetUdpSessionManager().SecurityLogEnabled = this.securityLogEnabled;
                this.GetUdpSessionManager().UdpSessionClosed += new CbGeneric<IPEndPoint, ConnectionState>(this.OnUdpSessionClosed);
            }
            this.RequestPublicUdpPort();
            // Static, so it is shared by every instance and never reset here.
            IsInitialized = true;
        }

        private void RequestPublicUdpPort()
        {
            // With no server endpoint no request is sent and publicUdpPort keeps its current
            // value, 0 after construction or ClearChannels.
            if ((AgileIPEndPoint)this.serverEndPoint == null)
            {
                return;
            }
            IPacketFactory factory = (IPacketFactory)((ConnectionSource)this.clientEngine).GetCodec();
            IPacket request = factory.Bind222<DefaultPayload>((string)this.currentUserId, ((P2PSessionMessageTypeRoom)this.messageTypeRoom).GetMyPublicUdpPort, null, StringTable.GetString(152308));
            // The same request goes out three times over UDP, so one lost datagram does not leave
            // the public port unknown; each reply only overwrites publicUdpPort.
            for (int i = 0; i < 3; i++)
            {
                ((IBroadcastChannel)this.udpEngine).TrySend(((AgileIPEndPoint)this.serverEndPoint).EndPoint, request, ActionTypeOnChannelIsBusy.Continue);
            }
        }

        private void OnUdpSessionClosed(IPEndPoint endPoint, ConnectionState state)
        {
            string userId = null;
            foreach (RelayMessage channel in this.channelManager.GetAll())
            {
                // Channels are matched by remote endpoint. An endpoint with no channel raises no
                // event.
                if (channel.Endpoint.Equals(new AgileIPEndPoint(endPoint)))
                {
                    userId = channel.DestUserID;
                    break;
                }
            }
            if (userId == null)
            {
                return;
            }
            // The channel is fetched before removal so the closed event still receives it.
            RelayMessage closedChannel = this.channelManager.Get(userId);
            this.channelManager.Remove(userId);
            this.P2PChannelClosed(closedChannel);
        }

        private void OnMessageReceived(IPacket packet)
        {
            try
            {
                // Only the public-port reply is handled here. Any exception is logged and not
                // rethrown, so it never reaches the engine's receive path.
                if (packet.Header.MessageType == ((P2PSessionMessageTypeRoom)this.messageTypeRoom).GetMyPublicUdpPort)
                {
                    IPacketFactory factory = (IPacketFactory)((ConnectionSource)this.clientEngine).GetCodec();
                    ResPublicUdpPortContract contract = factory.Create<ResPublicUdpPortContract>(packet);
                    this.publicUdpPort = contract.PublicUdpPort;
                    // The callback is optional and runs before the server session is closed.
                    if (this.publicUdpPortReceived != null)
                    {
                        ((CbGeneric)this.publicUdpPortReceived).Invoke();
                    }
                    // This blocks the thread handling the reply for two seconds before the UDP
                    // session to the server is closed.
                    Thread.Sleep(2000);
                    this.GetUdpSessionManager().CloseUdpSession(((AgileIPEndPoint)this.serverEndPoint).EndPoint);
                }
            }
            catch (Exception ex)
            {
                ((IAgileLogger)this.logger).Log(ex, StringTable.GetString(190346), ErrorLevel.High);
            }
        }

        public void Close()
        {
            ((IDisposable)this.udpEngine).Dispose();
        }

        public void ClearChannels()
        {
            this.GetUdpSessionManager().CloseAllUdpSession();
            this.channelManager.Clear();
            // Resetting to 0 marks the public port unknown until a new reply arrives, for example
            // after ResetChannels.
            this.publicUdpPort = 0;
        }

        public void ResetChannels()
        {
            this.RequestPublicUdpPort();
        }

        public Dictionary<string, RelayMessage> GetChannelTable()
        {
            return this.channelManager.ToDictionary();
        }

        public RelayMessage GetChannel(string userId)
        {
            return this.channelManager.Get(userId);
        }

        public void AddUserAddress(UserAddressInfo info)
        {
            this.ConnectToUser(info);
        }

        public void RemoveUserAddress(UserAddressInfo info)
        {
            CbGeneric<UserAddressInfo> callback = new CbGeneric<UserAddressInfo>(this.AddUserAddress);
            callback.BeginInvoke(info, null, null);
        }

        private void ConnectToUser(UserAddressInfo info)
        {
            if (this.udpEngine == null)
            {
                return;
            }
            P2PAddress address = info.P2PAddress_0;
            if (address == null)
            {
                return;
            }
            // A peer behind the same public IP as this client is reached only on its private
            // address.
            if ((string)this.PublicIp == address.PublicIP)
            {
                this.SendP2PAddressRequest(info.UserID, new IPEndPoint(IPAddress.Parse(address.PrivateIP), address.PrivateUdpPort));
                return;
            }
            // A public port of 0 means the peer's public port is unknown. For example, with
            // PublicUdpPort 0 only one request goes out, to the private endpoint. The private
            // endpoint is always tried as well.
            if (address.PublicUdpPort > 0)
            {
                this.SendP2PAddressRequest(info.UserID, new IPEndPoint(IPAddress.Parse(address.PublicIP), address.PublicUdpPort));
            }
            this.SendP2PAddressRequest(info.UserID, new IPEndPoint(IPAddress.Parse(address.PrivateIP), address.PrivateUdpPort));
        }

        private void SendP2PAddressRequest(string userId, IPEndPoint remotePoint)
        {
            IPacketFactory factory = (IPacketFactory)((ConnectionSource)this.udpEngine).GetCodec();
            SessionEndpoint body = new SessionEndpoint(remotePoint);
            IPacket request = factory.Bind222<SessionEndpoint>((string)this.currentUserId, ((P2PSessionMessageTypeRoom)this.messageTypeRoom).Int32_0, body, userId);
            IChannelHost host = ((ConnectionSource)this.clientEngine).GetChannelHost();
            // The request is passed through the host's handler first, and the handler's result is
            // what goes out to the peer.
            IPacket message = host.GetChannelConfig().HandleRequest(request);
            ((IBroadcastChannel)this.udpEngine).TrySend(remotePoint, message, ActionTypeOnChannelIsBusy.Continue);
        }

        public void AddChannel(string userId, AgileIPEndPoint localPoint, AgileIPEndPoint remotePoint)
        {
            RelayMessage channel = new RelayMessage(userId, ChannelState.UdpP2P, remotePoint, DateTime.Now, true);
            // New channels inherit the online flag. OpenChannel refuses disabled channels.
            channel.IsEnabled = this.online;
            // Checked before Add so the opened event fires only when the user had no channel
            // before this call.
            bool exists = this.channelManager.Contains(userId);
            this.channelManager.Add(userId, channel);
            if (!exists)
            {
                this.P2PChannelOpened(channel);
            }
        }

        public void ConnectToUserIfAbsent(UserAddressInfo info)
        {
            if (!this.channelManager.Contains(info.UserID))
            {
                this.ConnectToUser(info);
            }
        }

        public void CloseChannel(string userId)
        {
            RelayMessage channel = this.channelManager.Get(userId);
            if (channel == null)
            {
                return;
            }
            this.GetUdpSessionManager().CloseUdpSession(channel.Endpoint.EndPoint);
            this.channelManager.Remove(userId);
            this.P2PChannelClosed(channel);
        }

        public bool IsP2PChannelExist(string userId)
        {
            return this.channelManager.Contains(userId);
        }

        /// <summary>
        /// Returns null when the user has no channel, otherwise the engine's busy state for that
        /// endpoint.
        /// </summary>
        public bool? IsChannelBusy(string userId)
        {
            RelayMessage channel = this.GetChannel(userId);
            if (channel == null)
            {
                return null;
            }
            return ((IChannelSettings)this.udpEngine).Options().ChannelIsBusy(channel.Endpoint.EndPoint);
        }

        public bool OpenChannel(string userId, IPacket packet, bool withRetry, ActionTypeOnChannelIsBusy action)
        {
            RelayMessage channel = this.channelManager.Get(userId);
            // Returns false without sending when there is no channel or it is disabled.
            bool usable = channel != null && channel.IsEnabled;
            if (!usable)
            {
                return false;
            }
            try
            {
                if (withRetry)
                {
                    ((IBroadcastChannel)this.udpEngine).TrySendWithRetry(channel.Endpoint.EndPoint, packet, action);
                }
                else
                {
                    ((IBroadcastChannel)this.udpEngine).TrySend(channel.Endpoint.EndPoint, packet, action);
                }
                // The channel is touched only after a send that threw no exception.
                channel.Touch();
                return true;
            }
            catch (Exception ex)
            {
                ((IAgileLogger)this.logger).Log(ex, StringTable.GetString(190572), ErrorLevel.High);
                return false;
            }
        }
    }
}
