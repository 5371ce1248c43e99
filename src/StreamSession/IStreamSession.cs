using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using p1chRW01wkVWb232Mu0;

namespace StreamSession
{
    /// <summary>
    /// Transports are found by user ID or by endpoint; ListAll returns every one.
    /// </summary>
    internal interface IStreamSession
    {
        void Flush();

        void Start();

        void Write(ClientTransport.IClientTransport signal);

        void Write(string userID);

        void Send(string userID, Cryptography.CipherTransform packageHead, bool sendWhenHelloSignalArrived);

        /// <summary>
        /// Accept and Connect2 take the same arguments and both return a client transport.
        /// </summary>
        ClientTransport.IClientTransport Accept(ConnectionContext2 expireTimeStampTicks, System.Net.EndPoint endPoint, bool passive);

        ClientTransport.IClientTransport Connect2(ConnectionContext2 expireTimeStampTicks, System.Net.EndPoint endPoint, bool passive);

        ClientTransport.IClientTransport Find(string userID);

        /// <summary>
        /// Reports the outcome through its bool result.
        /// </summary>
        bool TryRemove(ConnectionContext2 timeStampTicks, ClientTransport.IClientTransport signal);

        ClientTransport.IClientTransport Find(System.Net.EndPoint onlineEndPoint);

        void Dispose();

        bool Exists(string userID);

        List<ClientTransport.IClientTransport> ListAll();
    }
}
