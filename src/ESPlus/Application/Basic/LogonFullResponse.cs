namespace ESPlus.Application.Basic
{
    using ESPlus.Serialization;

    /// <summary>
    /// Sign-in answer extended with peer-to-peer and group-membership switches.
    /// </summary>
    public class LogonFullResponse : LogonResponse
    {
        private bool p2pEnabled;
        private bool useAsP2PServer;
        private bool groupRelationEnabled;

        public bool P2PEnabled
        {
            set
            {
                this.p2pEnabled = value;
            }
            get
            {
                return this.p2pEnabled;
            }
        }

        public bool UseAsP2PServer
        {
            set
            {
                this.useAsP2PServer = value;
            }
            get
            {
                return this.useAsP2PServer;
            }
        }

        public bool GroupRelationEnabled
        {
            set
            {
                this.groupRelationEnabled = value;
            }
            get
            {
                return this.groupRelationEnabled;
            }
        }

        public LogonFullResponse(LogonResult result, string failureCause, bool p2pEnabled, bool groupRelationEnabled, bool useAsP2PServer)
            : base(result, failureCause)
        {
            this.p2pEnabled = p2pEnabled;
            this.groupRelationEnabled = groupRelationEnabled;
            this.useAsP2PServer = useAsP2PServer;
        }

        public LogonFullResponse()
        {
            // Defaults: direct peer-to-peer links allowed, no relay role, group features off, so
            // an instance whose flags are never set still permits direct links.
            this.p2pEnabled = true;
            this.GroupRelationEnabled = false;
        }
    }
}
