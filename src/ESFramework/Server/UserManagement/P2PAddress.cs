using System;

namespace ESFramework.Server.UserManagement
{
    // Own engine type, written from its callers: where a client can be reached for P2P: its
    // address as the server saw it (public) and as the client itself sees it (private).
    [Serializable]
    public class P2PAddress
    {
        public P2PAddress()
        {
        }

        public P2PAddress(string publicIP, int publicTcpPort, int publicUdpPort, string privateIP, int privateTcpPort, int privateUdpPort)
        {
            this.PublicIP = publicIP;
            this.PublicTcpPort = publicTcpPort;
            this.PublicUdpPort = publicUdpPort;
            this.PrivateIP = privateIP;
            this.PrivateTcpPort = privateTcpPort;
            this.PrivateUdpPort = privateUdpPort;
        }

        public string PublicIP { get; set; }
        public int PublicTcpPort { get; set; }
        public int PublicUdpPort { get; set; }
        public string PrivateIP { get; set; }
        public int PrivateTcpPort { get; set; }
        public int PrivateUdpPort { get; set; }
    }
}
