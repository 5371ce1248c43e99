using System.Net.Sockets;
using ClientTransport;
using Sockets.Callbacks;
using p1chRW01wkVWb232Mu0;

namespace Session2
{
    /// <summary>
    /// Holds the settings, retry count and result sink for one ping run.
    /// </summary>
    internal class PingSession
    {
        public bool IsRunning { get; set; }

        public int Retries { get; set; }

        public ConnectionContext2 Policy { get; set; }

        public IClientTransport Options { get; set; }

        public ReplyHandler ResultSink { get; set; }
    }
}
