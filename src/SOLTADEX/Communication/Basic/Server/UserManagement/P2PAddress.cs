using System;

namespace SOLTADEX.Communication.Basic.Server.UserManagement
{
    // Own engine type, the renamed copy's name for ESFramework.Server.UserManagement.P2PAddress.
    [Serializable]
    public class P2PAddress : ESFramework.Server.UserManagement.P2PAddress
    {
        public P2PAddress()
        {
        }

        public P2PAddress(string publicIP, int publicTcpPort, int publicUdpPort, string privateIP, int privateTcpPort, int privateUdpPort)
            : base(publicIP, publicTcpPort, publicUdpPort, privateIP, privateTcpPort, privateUdpPort)
        {
        }
    }
}
