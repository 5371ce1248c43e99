using System;
using System.Net;
using System.Text;

using ESPlus.Rapid;

using ESBasic;
using System.Web;
using Transport3;

namespace PeerRelay
{
    class PeerRelayHost : IDisposable, IP2PServer
    {
        public void Initialize(int port)
        {
            _fileTransceiverServer = new UdpSocketWrapper(port);
            _fileTransceiverServer.DataReceived += _ReqRecieveDataFromClient;
            _fileTransceiverServer.Initialize();
        }
        private void _ReqRecieveDataFromClient(IPEndPoint remoteIP, byte[] data)
        {
            // The reply is the sender's source port as seen here, as 4 bytes in this machine's
            // byte order.
            byte[] buffer = BitConverter.GetBytes(remoteIP.Port);
            // Anything but an exact 4-byte probe whose value is 123456 is dropped without a reply.
            if (data.Length == 4)
            {
                int remotePort = BitConverter.ToInt32(data, 0);
                if (remotePort == 123456)
                {
                    _fileTransceiverServer.Send(buffer, remoteIP);
                }
            }
        }

        public void Dispose()
        {
            _fileTransceiverServer.Dispose();
        }

        public PeerRelayHost()
        {
        }

        private UdpSocketWrapper _fileTransceiverServer;
    }
}
