namespace SOLTADEX.Communication.Plus.Application.P2PSession
{
    // Own engine type, written from its callers: the server's answer telling a client the public
    // UDP port it saw the client's request come from.
    public class ResPublicUdpPortContract
    {
        public ResPublicUdpPortContract()
        {
        }

        public ResPublicUdpPortContract(int publicUdpPort)
        {
            this.PublicUdpPort = publicUdpPort;
        }

        public int PublicUdpPort { get; set; }
    }
}
