using ESBasic.Loggers;

namespace PeerNetwork
{
    partial class PeerConnectionManager
    {
        /// <summary>
        /// Leaves tracked links and handlers untouched. DisposeAllConnections closes the links.
        /// </summary>
        public void Reset()
        {
        }
    }
}
