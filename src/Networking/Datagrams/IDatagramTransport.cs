using System;
using System.Net;
using ESBasic;

namespace Networking.Datagrams
{
    // Own engine type, written from its callers: a UDP socket that raises what it receives.
    internal interface IDatagramTransport : IDisposable
    {
        event CbGeneric<IPEndPoint, byte[]> DataReceived;
        void Initialize();
        int GetLocalPort();
        void Send(byte[] data, IPEndPoint remotePoint);

        /// <summary>
        /// Sends the bytes as they are, without the transport's own framing.
        /// </summary>
        void SendRaw(byte[] data, IPEndPoint remotePoint);
    }
}
