// Stands in for the lost reliable-session layer a UDP channel can run over its socket (ordered,
// acknowledged and resent datagrams). Its wire format and state machine are lost with it, and a
// peer could not be talked to without them, so this stand-in refuses to start: a channel that
// asks for the session layer fails in Initialize instead of silently sending plain datagrams.
using System;
using System.Net;
using ESBasic;
using ESBasic.Loggers;
using DatagramTransport;
using UdpTransport;

namespace UdpNetwork
{
    internal sealed class UdpSessionEngine : IDatagramChannel
    {
        private IAgileLogger logger = new EmptyAgileLogger();

        public event CbGeneric<IPEndPoint, byte[]> DataReceived
        {
            add { }
            remove { }
        }

        public IAgileLogger EsfLogger
        {
            set { this.logger = value ?? new EmptyAgileLogger(); }
        }

        public void Initialize(UdpChannel channel, int maxMessageSize)
        {
            throw new NotSupportedException("The reliable UDP session layer is not available; use the channel without it.");
        }

        public void Send(byte[] buffer, IPEndPoint endPoint)
        {
            throw new NotSupportedException("The reliable UDP session layer is not available.");
        }

        public void Post(byte[] buffer, IPEndPoint endPoint)
        {
            throw new NotSupportedException("The reliable UDP session layer is not available.");
        }

        public void Close()
        {
        }
    }
}
