using AgileChannels;
using ESBasic;
using ESFramework.Engine.Tcp.Passive;

namespace Messaging5
{
    // Own engine type, written from its callers: the client's TCP link to a server (or to a peer),
    // with reconnection.
    internal interface ClientConnection : IAgileChannel
    {
        event CbGeneric ConnectionInterrupted;
        event CbGeneric ConnectionRebuildStart;
        event CbGeneric ConnectionRebuildSucceed;
        event CbGeneric ConnectionRebuildFailure;

        bool Connected { get; }
        bool IsConnected();
        bool AutoReconnect { get; set; }
        Sock5ProxyInfo Sock5ProxyInfo { get; set; }
        void SetWriteTimeout(int milliseconds);

        /// <summary>
        /// Called after a rebuilt connection is up, before ConnectionRebuildSucceed is raised.
        /// </summary>
        void SetConnectionRebuildSucceedHandler(CbGeneric handler);

        /// <summary>
        /// Makes sure the connection is receiving; connects first when it is not connected.
        /// </summary>
        void Start();

        /// <summary>
        /// Marks the link as logged on: from now on a lost connection is rebuilt when AutoReconnect is set.
        /// </summary>
        void OnLogonSucceeded();

        void CloseConnection(bool attemptReconnect);

        /// <summary>
        /// The local endpoint of the link as text ("address:port"), null when not connected.
        /// </summary>
        string GetEndpointId();

        /// <summary>
        /// The local port this link is bound to (0 when not connected).
        /// </summary>
        int GetLocalPort();

        /// <summary>
        /// The local port the next connect binds to (0 lets the system choose).
        /// </summary>
        void SetLocalPort(int localPort);
    }
}
