// Stands in for the lost interface of the server TCP engine as the server parts configure it,
// with the member names its callers use.
using System.Net;
using B4MBKnY12hcwYT1d1ES;
using Closing;

namespace OP1MvbPXtT8S2keIwUZ
{
    internal interface IPeerConnection
    {
        /// <summary>A connection closed, and why.</summary>
        event ESBasic.CbGeneric<IPEndPoint, CloseReason> SomeOneDisconnected;

        /// <summary>The host asked before each received message is handed on.</summary>
        void SetMessageFilter(SessionBase host);

        /// <summary>Connections waiting to be accepted.</summary>
        int GetBacklog();

        /// <summary>Connections open now.</summary>
        int GetConnectionCount();

        /// <summary>Write timeout in milliseconds (-1: none).</summary>
        void SetWriteTimeout(int milliseconds);

        /// <summary>Receive buffer size per connection.</summary>
        void SetReceiveBufferSize(int size);

        void SetActive(bool enabled);

        /// <summary>Binds the connection at the endpoint to the user.</summary>
        void SetUserID(IPEndPoint endPoint, string userID);

        /// <summary>Closes the connection at the endpoint.</summary>
        void CloseConnection(IPEndPoint endPoint, CloseReason reason);

        /// <summary>Stops listening and closes every connection.</summary>
        void Close();
    }
}
