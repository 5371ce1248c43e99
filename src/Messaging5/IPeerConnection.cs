using System.Net;
using ESBasic;
using ESBasic.Loggers;
using ESFramework.Core;
using jWHKAXjAxZvRtEph3G9;
using LoggerBinding;
using NBEA0BjvPc38JjRTvkK;

namespace Messaging5
{
    // Own engine type, written from its callers: the settings every TCP transport shares, the
    // client connection as well as the server's listener.
    internal interface IPeerConnection
    {
        /// <summary>
        /// Raised when a peer sends bytes that are not a valid message.
        /// </summary>
        event CbGeneric<IPEndPoint, MessageInvalidType> InvalidMessageReceived;

        /// <summary>
        /// The handler is called once when the transport fails or is disposed.
        /// </summary>
        void AddMessageReceivedHandler(CbGeneric<IPeerConnection> handler);

        ChannelHandle GetEncoder();
        IAgileLogger GetLogger();
        void SetLogger(IAgileLogger logger);
        int GetReceiveBufferSize();
        void SetReceiveBufferSize(int size);
        int GetSendBufferSize();
        void SetSendBufferSize(int size);
        string GetRemoteHost();
        void SetRemoteHost(string host);
        ClientContext GetSettings();
        void SetSettings(ClientContext codec);
        ILoggerBinding GetState();
        void SetState(ILoggerBinding handler);
        int SocketSendBuffSize { get; set; }
        int Port { get; }
        void SetPort(int port);
        void Initialize();
    }
}
