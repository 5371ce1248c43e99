// Stands in for the lost online licence client of the licensed TCP listener. The licence server
// and its protocol are not part of this program, so this client never logs in: it reports itself
// neither connected nor authorized, and a limited listener therefore accepts no connections.
using ESBasic;

namespace Authentication
{
    internal class AuthClient
    {
        private CbGeneric<bool, bool> statusChanged;

        public AuthClient(string productKey, bool challenge)
        {
        }

        /// <summary>The handler gets (connected, authorized).</summary>
        public void AddStatusChanged(CbGeneric<bool, bool> handler)
        {
            this.statusChanged = (CbGeneric<bool, bool>)System.Delegate.Combine(this.statusChanged, handler);
        }

        public void NotifyStatusChanged()
        {
            CbGeneric<bool, bool> h = this.statusChanged;
            if (h != null)
            {
                h(false, false);
            }
        }

        /// <summary>Whether another login attempt is allowed: never, as no login can succeed.</summary>
        public bool CanRetry()
        {
            return false;
        }

        public bool IsLoggedIn()
        {
            return false;
        }

        /// <summary>Ends the client; it holds no connection, so there is nothing to release.</summary>
        public void FMqlMgGa2ss()
        {
            this.statusChanged = null;
        }
    }
}
