using System;
using System.Net;
using ESBasic;
using ESFramework;
using ESFramework.Server;
using Messaging5;
using Server.Nodes;

namespace JIS3ud5HZBuQCsj430w
{
    // Own engine type, written from its callers: the server's TCP listener and the connections it holds.
    internal interface PortListener : IPeerConnection, IServerNode, IDisposable
    {
        event CbGeneric<IPEndPoint> SomeOneConnected;
        event CbGeneric<IPEndPoint, DisconnectedType> SomeOneDisconnected;

        /// <summary>
        /// Raised by RegisterAddress: a connection identified itself as the user.
        /// </summary>
        event CbGeneric<IPEndPoint, string> UserRegistered;

        int ConnectionCount { get; }
        int MaxChannelCacheSize { get; set; }
        bool IdleFlag { get; set; }

        /// <summary>
        /// Raise the connection events on the thread pool instead of the network thread.
        /// </summary>
        bool AsynConnectionEvent { get; set; }

        void SetHost(IServerHost host);
        void SetServerHost(IServerHost host);
        void SetActive(bool active);
        void SetPeerId(string peerID);
        void SetWriteTimeout(int milliseconds);

        /// <summary>
        /// Marks the connection at the endpoint as logged on by the user.
        /// </summary>
        void SetUserID(IPEndPoint endPoint, string userID);

        void CloseConnection(IPEndPoint endPoint, string reason);

        /// <summary>
        /// Closes the connection, reporting the given cause.
        /// </summary>
        void NotifyDisconnected(IPEndPoint endPoint, DisconnectedType cause);

        /// <summary>
        /// Marks the connection as the user's and raises UserRegistered.
        /// </summary>
        void RegisterAddress(IPEndPoint endPoint, string userID);

        /// <summary>
        /// Stops accepting new connections.
        /// </summary>
        void Shutdown();
        PortListenerState GetPortListenerState();
    }
}
