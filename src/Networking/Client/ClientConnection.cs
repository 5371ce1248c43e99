using System.Net;
using System.Net.Sockets;
using ESBasic;
using ChannelModels;
using ClientSession2;
using Networking.Base;

namespace Networking.Client
{
    /// <summary>
    /// Adds a receive buffer whose size is fixed at construction. GetBuffer returns that same array
    /// on every call, never a copy.
    /// </summary>
    internal sealed class ClientConnection : ConnectionBase
    {
        private byte[] buffer;

        public ClientConnection(NetworkStream ns, IPEndPoint remoteEndPoint, int bufferSize, CbGeneric<IUserSession, IPacket> onCommandArrive)
            : base(ns, remoteEndPoint, onCommandArrive)
        {
            this.buffer = new byte[bufferSize];
        }

        public byte[] GetBuffer()
        {
            return this.buffer;
        }
    }
}
