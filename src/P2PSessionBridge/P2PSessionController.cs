using System.Net;
using SOLTADEX.Communication.Basic;
using SOLTADEX.Communication.Basic.Server.UserManagement;
using SOLTADEX.Communication.Plus.Application.P2PSession;
using P2P.Sessions;
using PacketFactories;
using ChannelModels;
using Luq9Hp9P2JOwreQ0yvp;
using UQ3MwrPnN12MYDxrfeO;

namespace P2PSessionBridge
{
    /// <summary>
    /// Sends P2P session signalling over one channel. Set the channel, packet factory and
    /// message-type room before calling any member below, through the constructor or the setters,
    /// or the call throws NullReferenceException.
    /// </summary>
    internal class P2PSessionController : IP2PSessionManager
    {
        #region Private Members

        private bool m_IsFirstSend;
        private string m_LogonUserName;
        private IChannel m_Channel;
        private IPacketFactory m_PacketFactory;
        private P2PSessionMessageTypeRoom m_SessionMessageType;

        #endregion

        public P2PSessionController( )
        {
            m_IsFirstSend = false;

            m_LogonUserName = "";
            m_Channel = null;
            m_PacketFactory = null;
            m_SessionMessageType = null;
        }


        public P2PSessionController( IChannel channel , IPacketFactory packetFactory , P2PSessionMessageTypeRoom room)
        {
            m_IsFirstSend = false;

            m_LogonUserName = "";
            m_Channel = channel;
            m_PacketFactory = packetFactory;
            m_SessionMessageType = room;
        }

        public bool IsActive
        {
            get { return m_IsFirstSend; }
        }

        public IChannel Channel
        {
            set { m_Channel = value; }
        }

        public IPacketFactory Transport
        {
            set { m_PacketFactory = value; }
        }

        public P2PSessionMessageTypeRoom MessageTypes
        {
            set { m_SessionMessageType = value; }
        }

        /// <summary>
        /// Sets the sender name put on every later packet. IsActive becomes true only here, and
        /// nothing shown sets it back.
        /// </summary>
        public void BeginSession( string logonUserName )
        {
            m_LogonUserName = logonUserName;
            m_IsFirstSend = true;
        }


        #region Overrided Members

        /// <summary>
        /// The packet still goes out when the channel is busy, because of Continue. No reply is
        /// awaited.
        /// </summary>
        public void UpdateP2PAddress( P2PAddress address )
        {
            P2PLogonContract logonContract = new P2PLogonContract( address );
            IPacket packet = m_PacketFactory.Bind222<P2PLogonContract>( m_LogonUserName , m_SessionMessageType.P2PLogon , logonContract , Resources3.StringTable.GetString( 152308 ) );
            m_Channel.Send( packet , false , ActionTypeOnChannelIsBusy.Continue );
        }



        /// <summary>
        /// Blocks until the server replies. ReqUserData is both the request type and the response
        /// type it waits for.
        /// </summary>
        public UserAddressInfo GetUserAddressInfo( string userName )
        {
            UserAddressInfo addressInfo = null;

            ReqUserDataContract reqUserDataContract = new ReqUserDataContract( userName );
            IPacket request = m_PacketFactory.Resolve222<ReqUserDataContract>( m_LogonUserName , m_SessionMessageType.ReqUserData , reqUserDataContract );
            IPacket response = m_Channel.Request( request , m_SessionMessageType.ReqUserData );
            ResUserDataContract userDataContract = m_PacketFactory.Create<ResUserDataContract>( response );
            addressInfo = userDataContract;

            return addressInfo;
        }



        /// <summary>
        /// Sends an InviteTcpP2P message to userName and returns without waiting for a reply.
        /// </summary>
        public void RemoveUser( string userName )
        {
            IPacket message = m_PacketFactory.Bind222<DefaultPayload>( m_LogonUserName , m_SessionMessageType.InviteTcpP2P , null , userName );
            m_Channel.RequestInBackground( message , null );
        }

        /// <summary>
        /// Same as RemoveUser, except the message type is InviteUdpP2P.
        /// </summary>
        public void AddUser( string userName )
        {
            P2PSessionMessageTypeRoom room = m_SessionMessageType;

            IPacket message = m_PacketFactory.Bind222<DefaultPayload>( m_LogonUserName , room.InviteUdpP2P , null , userName );
            m_Channel.RequestInBackground( message , null );
        }

        /// <summary>
        /// Blocks for the server's reply. The endpoint pairs the returned IP with the public TCP
        /// port.
        /// </summary>
        public IPEndPoint GetLocalEndPoint()
        {
            P2PSessionMessageTypeRoom room = m_SessionMessageType;

            IPacket request = m_PacketFactory.Find( m_LogonUserName , room.GetMyPublicIPE );
            IPacket response = m_Channel.Request( request , room.GetMyPublicIPE );
            PublicIPEResponseContract ipeResponse = m_PacketFactory.Create<PublicIPEResponseContract>( response );

            // IPAddress.Parse throws FormatException if the returned IP text is not a valid
            // address.
            IPEndPoint publicIPE = new IPEndPoint(IPAddress.Parse(ipeResponse.IP) , ipeResponse.PublicTcpPort);
            return publicIPE;
        }

        /// <summary>
        /// Sends both local endpoints to targetUserName as a UDP probe notice, without waiting for
        /// a reply.
        /// </summary>
        public void UpdateUserEndPoints(string targetUserName , AgileIPEndPoint localPrivateIPE, AgileIPEndPoint  localPublicIPE)
        {
            P2PSessionMessageTypeRoom room = m_SessionMessageType;

            ReceiveP2PProbeNotifyContract notifyContract = new ReceiveP2PProbeNotifyContract(localPrivateIPE, localPublicIPE);
            IPacket packet = m_PacketFactory.Bind222<ReceiveP2PProbeNotifyContract>( m_LogonUserName , room.ReceiveUdpP2PProbe , notifyContract , targetUserName );
            m_Channel.RequestInBackground( packet , null );
        }


        #endregion
    }
}
