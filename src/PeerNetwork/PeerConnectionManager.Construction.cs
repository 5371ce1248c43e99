using ESBasic.Loggers;
using SOLTADEX.Communication.Plus.Application.P2PSession;
using ESBasic.ObjectManagement.Managers;
using System.Net;
using SOLTADEX.Communication.Basic;
using SOLTADEX.Communication.Plus;
using SOLTADEX.Communication.Basic.Server.UserManagement;
using TdZt8FexoBF9h8IemTf;

namespace PeerNetwork
{
    internal partial class PeerConnectionManager
    {
        private event ESBasic.CbGeneric<string, IPEndPoint> ConnectionConnected_m;
        private event ESBasic.CbGeneric<string> ConnectionInterrupted_m;


        /// <summary>
        /// Keyed by user ID. Holding a key is what counts as connected.
        /// </summary>
        private ESBasic.ObjectManagement.Managers.ObjectManager<string, Connection2> tempChannelManager;

        private string natServerPublicIP;

        /// <summary>
        /// Template whose settings every new link copies. Configure must run before any connect.
        /// </summary>
        private object proxyPassive;
        private IAgileLogger logger;

        public PeerConnectionManager()
        {
            this.tempChannelManager = new ESBasic.ObjectManagement.Managers.ObjectManager<string, Connection2>();

            // Empty handlers keep both events non-null, so they are raised without a null check.
            this.ConnectionConnected_m += (a, b) => { };
            this.ConnectionInterrupted_m += (b) => { };
        }
    }
}
