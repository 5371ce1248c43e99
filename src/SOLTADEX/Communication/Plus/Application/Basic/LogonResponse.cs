namespace SOLTADEX.Communication.Plus.Application.Basic
{
    /// <summary>
    /// A default instance reports success with every feature enabled and no failure cause.
    /// </summary>
    public class LogonResponse
    {
        private LogonResult result = LogonResult.Succeed;
        private string failureCause = null;
        private bool _P2P = true;
        private bool useAsP2PServer = true;
        private bool groupRelationEnabled = true;

        public LogonResponse()
        { }

        /// <summary>
        /// groupRelationEnabled comes before useAsP2PServer here, unlike the field order, so
        /// callers must pass them in this order.
        /// </summary>
        public LogonResponse(LogonResult result, string _failureCause, bool _P2P, bool _groupRelationEnabled, bool _useAsP2PServer)
        {
            this.result = result;
            this.failureCause = _failureCause;
            this._P2P = _P2P;
            this.useAsP2PServer = _useAsP2PServer;
            this.groupRelationEnabled = _groupRelationEnabled;
        }

        public LogonResult LogonResult
        {
            get { return this.result; }
            set { this.result = value; }
        }

        public string FailureCause
        {
            get { return this.failureCause; }
            set { this.failureCause = value; }
        }

        public bool P2PEnabled
        {
            get { return this._P2P; }
            set { this._P2P = value; }
        }

        public bool UseAsP2PServer
        {
            get { return this.useAsP2PServer; }
            set { this.useAsP2PServer = value; }
        }

        public bool GroupRelationEnabled
        {
            get { return this.groupRelationEnabled; }
            set { this.groupRelationEnabled = value; }
        }


    }
}
