using System.Net;

namespace DatagramTransport
{
    internal interface IDatagramChannel
    {
        /// <summary>
        /// Each event pairs the remote endpoint with the bytes received from it.
        /// </summary>
        event ESBasic.CbGeneric<IPEndPoint, byte[]> DataReceived;

        /// <summary>
        /// Send and Post take identical arguments: a buffer and a target endpoint.
        /// </summary>
        void Send(byte[] buffer, IPEndPoint endPoint);

        void Post(byte[] buffer, IPEndPoint endPoint);

        void Close();
    }
}
