namespace ESPlus.Rapid
{
    // Own engine type, written from its callers: the client engine's advanced settings, read once
    // by Initialize.
    public class AdvancedOptions
    {
        public AdvancedOptions()
        {
            this.WriteTimeoutInSecs = 10;
            this.SocketSendBuffSize = 8192;
            this.TempFile4ResumedTTL = 600;
        }

        /// <summary>
        /// How long a blocked write may take before the connection counts as broken.
        /// </summary>
        public int WriteTimeoutInSecs { get; set; }

        /// <summary>
        /// The socket's send buffer in bytes.
        /// </summary>
        public int SocketSendBuffSize { get; set; }

        /// <summary>
        /// How many seconds an interrupted file transfer can be resumed.
        /// </summary>
        public int TempFile4ResumedTTL { get; set; }
    }
}
